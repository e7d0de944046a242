// 日本語対応 2010/06/22
//*****************************************************************************
//	Class Name		: CtlCalcCollationCond0Fixed
//	Outline			: CALC照合条件動的入力コントロール クラス 
//*****************************************************************************
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    /// <summary>
    /// ＣＡＬＣ照合条件 (仕様固定、上下限固定以外の場合)
    /// </summary>
    public class CtlCalcCollationCond0Fixed : CtlCalcCollationBase
    {
        /// <summary>パラメータ</summary>
        private ParameterValue moParameter = null;

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCalcCollationCond0Fixed()
        {
            // The designer setup wires chkNominal to chkNominal_CheckedChanged, and the
            // TextChanged of all three numeric inputs to OverQuantityTextChanged, so those
            // handlers can run once values start being set.
            InitializeComponent();
        }

        /// <summary>
        /// ＣＡＬＣ照合条件 初期化
        /// </summary>
        /// <param name="oParameter">パラメータ</param>
        public override void InitData( ParameterValue oParameter )
        {
            // The parameter is stored first because DisplayValue, DisplaySettings and both event
            // handlers read moParameter; if an input's InitData raised TextChanged, its handler
            // would otherwise find the field null.
            moParameter = oParameter;

            //シンボル
            lblSymbol.ResKey = oParameter.ResKey;

            //実測値
            lblActual.Text = oParameter.ActualToSystemStringUnit;

            //ノミナル
            txtNominal.InitData( oParameter.CalcCollationCond.CheckNominal );

            //公差
            lblDeviation.Text = oParameter.DeviationToSystemStringUnit;

            //上限
            txtUpper.InitData( oParameter.CalcCollationCond.CheckUpper );

            //下限            
            txtLower.InitData(oParameter.CalcCollationCond.CheckLower);

            //超過量
            lblOverQuantity.Text = oParameter.OverQuantityUnit;
            
            //初期表示
            DisplayValue();

            //表示条件変更
            DisplaySettings();
        }
        #endregion

        #region 内部制御処理
        /// <summary>
        /// 表示条件設定
        /// </summary>
        private void DisplaySettings()
        {
            // Every control is first put back to its base visibility and enablement, so hiding
            // done for an earlier collation type does not carry over when BeforeREDisplay runs
            // this again under a different type.
            DisplayAllVisbled();
            DisplayAllEnabled();

            lblDeviation.Text = moParameter.DeviationToSystemStringUnit;

            // The summarized collation type decides which spec columns remain: only-deviation
            // hides the limit inputs and over quantity, general tolerance shows recomputed limits
            // read-only, upper/lower keeps the base state, and any other type hides the whole spec
            // part.
            switch (moParameter.OutputCond.SummarizedCollationType)
            {
                case E_CollationType.OnlyDeviationOutput:                                                //公差のみ出力

                    txtUpper.Visible = false;
                    txtLower.Visible = false;
                    lblOverQuantity.Visible = false;                 
                    break;

                case E_CollationType.GeneralTolerance:                                                   //普通公差を使用
                    txtUpper.Enabled = false;
                    txtLower.Enabled = false;
                    // The limits are recomputed on the parameter and then loaded back into both
                    // inputs, so the disabled boxes show the general-tolerance values rather than
                    // earlier entries.
                    moParameter.InitUpperLowerLimit();
                    txtUpper.InitData( moParameter.CalcCollationCond.CheckUpper );
                    txtLower.InitData( moParameter.CalcCollationCond.CheckLower );
                    break;

                case E_CollationType.UpperLower:
                    //何もしない

                    break;

                // The symbol label and the actual-value label stay as the base state left them.
                default:
                    //仕様部表示を見えなくする
                    chkNominal.Visible = false;
                    txtNominal.Visible = false;
                    lblDeviation.Visible = false;
                    txtUpper.Visible = false;
                    txtLower.Visible = false;
                    lblOverQuantity.Visible = false;

                    break;
            }
             
            // This label is read again after the switch so it matches the parameter after any
            // limit recomputation above.
            lblOverQuantity.Text = moParameter.OverQuantityUnit;
        }

        private void DisplayAllVisbled()
        {
            // The actual-value label is the only control whose base visibility depends on data: it
            // shows only when CalcFlg is set.
            lblActual.Visible = moParameter.CalcFlg;			//可視化
            chkNominal.Visible = true;
            txtNominal.Visible = true;
            lblDeviation.Visible = true;
            txtUpper.Visible = true;
            txtLower.Visible = true;
            lblOverQuantity.Visible = true;
        }
        private void DisplayAllEnabled()
        {
            lblActual.Enabled = true;
            // In the base state the nominal checkbox, the nominal input and the lower-limit input
            // are read-only, while the upper-limit input is editable.
            chkNominal.Enabled = false;
            txtNominal.Enabled = false;
            lblDeviation.Enabled = true;
            txtUpper.Enabled = true;
            txtLower.Enabled = false;
            lblOverQuantity.Enabled = true;
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        public override void DisplayValue()
        {
            // Setting Checked to a different value raises CheckedChanged, whose handler writes the
            // same value back to IsAbs and calls this method again; on that second pass Checked is
            // unchanged, so the event does not repeat.
            chkNominal.Checked = moParameter.CalcCollationCond.IsAbs;

            txtNominal.DisplayValue();
        }

        /// <summary>
        /// オプション表示再作成前処理
        /// </summary>
        public override void BeforeREDisplay()
        {
            // This reapplies the collation-type layout, which resets every control first, so the
            // display can follow a changed SummarizedCollationType.
            DisplaySettings();
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Toggling the checkbox updates IsAbs on the shared parameter, redraws the nominal value,
        /// then refreshes the deviation and over-quantity labels through the same path the input
        /// boxes use.
        /// </summary>
        private void chkNominal_CheckedChanged(object sender, EventArgs e)
        {
            // 仕様値固定判断
            moParameter.CalcCollationCond.IsAbs = chkNominal.Checked;

            //画面表示
            DisplayValue();

            OverQuantityTextChanged( sender, e );
        }

        /// <summary>
        /// 超過量表示 制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverQuantityTextChanged(object sender, EventArgs e)
        {
            // Under general tolerance, every text change reruns DisplaySettings, which recomputes
            // the limits from the parameter and reloads both limit inputs.
            if (moParameter.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance)
            {
                //普通公差を使用：DisplaySettings
                DisplaySettings();
            }

            //公差
            lblDeviation.Text = moParameter.DeviationToSystemStringUnit;

            //超過量
            lblOverQuantity.Text = moParameter.OverQuantityUnit;
        }
        #endregion

        #region Designer
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never creates it, so only the base
            // dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        this.tlpCalcCollationCondSingle = new System.Windows.Forms.TableLayoutPanel();
        this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
        this.lblActual = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
        this.chkNominal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalCheckBox();
        this.txtNominal = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
        this.lblDeviation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
        this.txtUpper = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
        this.txtLower = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
        this.lblOverQuantity = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
        this.tlpCalcCollationCondSingle.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpCalcCollationCondSingle
        // 
        this.tlpCalcCollationCondSingle.AutoSize = true;
        this.tlpCalcCollationCondSingle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tlpCalcCollationCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
        this.tlpCalcCollationCondSingle.ColumnCount = 8;
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.84211F));
        this.tlpCalcCollationCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.78947F));
        this.tlpCalcCollationCondSingle.Controls.Add(this.lblSymbol, 0, 0);
        this.tlpCalcCollationCondSingle.Controls.Add(this.lblActual, 1, 0);
        this.tlpCalcCollationCondSingle.Controls.Add(this.chkNominal, 2, 0);
        this.tlpCalcCollationCondSingle.Controls.Add(this.txtNominal, 3, 0);
        this.tlpCalcCollationCondSingle.Controls.Add(this.lblDeviation, 4, 0);
        this.tlpCalcCollationCondSingle.Controls.Add(this.txtUpper, 5, 0);
        this.tlpCalcCollationCondSingle.Controls.Add(this.txtLower, 6, 0);
        this.tlpCalcCollationCondSingle.Controls.Add(this.lblOverQuantity, 7, 0);
        this.tlpCalcCollationCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpCalcCollationCondSingle.Location = new System.Drawing.Point(0, 0);
        this.tlpCalcCollationCondSingle.Name = "tlpCalcCollationCondSingle";
        this.tlpCalcCollationCondSingle.RowCount = 1;
        this.tlpCalcCollationCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpCalcCollationCondSingle.Size = new System.Drawing.Size(910, 29);
        this.tlpCalcCollationCondSingle.TabIndex = 0;
        this.tlpCalcCollationCondSingle.TabStop = true;
        // 
        // lblSymbol
        // 
        this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblSymbol.Location = new System.Drawing.Point(4, 1);
        this.lblSymbol.Name = "lblSymbol";
        this.lblSymbol.ResKey = "Res_Symbol";
        this.lblSymbol.Size = new System.Drawing.Size(105, 27);
        this.lblSymbol.TabIndex = 0;
        this.lblSymbol.Text = "シンボル";
        this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblActual
        // 
        this.lblActual.BackColor = System.Drawing.Color.White;
        this.lblActual.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblActual.Location = new System.Drawing.Point(116, 4);
        this.lblActual.Margin = new System.Windows.Forms.Padding(3);
        this.lblActual.Name = "lblActual";
        this.lblActual.Size = new System.Drawing.Size(122, 21);
        this.lblActual.TabIndex = 0;
        this.lblActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // chkNominal
        // 
        this.chkNominal.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.chkNominal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chkNominal.Location = new System.Drawing.Point(245, 4);
        this.chkNominal.Name = "chkNominal";
        this.chkNominal.Size = new System.Drawing.Size(24, 21);
        this.chkNominal.TabIndex = 1;
        this.chkNominal.UseVisualStyleBackColor = true;
        this.chkNominal.CheckedChanged += new System.EventHandler(this.chkNominal_CheckedChanged);
        // 
        // txtNominal
        // 
        this.txtNominal.CalculatorResKey = "Res_DesignCollation";
        this.txtNominal.CalculatorString = null;
        this.txtNominal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtNominal.Location = new System.Drawing.Point(276, 4);
        this.txtNominal.Name = "txtNominal";
        this.txtNominal.Size = new System.Drawing.Size(122, 21);
        this.txtNominal.TabIndex = 2;
        this.txtNominal.TabStop = false;
        this.txtNominal.TextChanged += new System.EventHandler(this.OverQuantityTextChanged);
        // 
        // lblDeviation
        // 
        this.lblDeviation.BackColor = System.Drawing.Color.White;
        this.lblDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDeviation.Location = new System.Drawing.Point(405, 4);
        this.lblDeviation.Margin = new System.Windows.Forms.Padding(3);
        this.lblDeviation.Name = "lblDeviation";
        this.lblDeviation.Size = new System.Drawing.Size(122, 21);
        this.lblDeviation.TabIndex = 3;
        this.lblDeviation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtUpper
        // 
        this.txtUpper.CalculatorResKey = "Res_Upper";
        this.txtUpper.CalculatorString = null;
        this.txtUpper.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtUpper.Location = new System.Drawing.Point(534, 4);
        this.txtUpper.Name = "txtUpper";
        this.txtUpper.Size = new System.Drawing.Size(122, 21);
        this.txtUpper.TabIndex = 4;
        this.txtUpper.TabStop = false;
        this.txtUpper.TextChanged += new System.EventHandler(this.OverQuantityTextChanged);
        // 
        // txtLower
        // 
        this.txtLower.CalculatorResKey = "Res_Lower";
        this.txtLower.CalculatorString = null;
        this.txtLower.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtLower.Location = new System.Drawing.Point(663, 4);
        this.txtLower.Name = "txtLower";
        this.txtLower.Size = new System.Drawing.Size(122, 21);
        this.txtLower.TabIndex = 5;
        this.txtLower.TabStop = false;
        this.txtLower.TextChanged += new System.EventHandler(this.OverQuantityTextChanged);
        // 
        // lblOverQuantity
        // 
        this.lblOverQuantity.BackColor = System.Drawing.Color.White;
        this.lblOverQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblOverQuantity.Location = new System.Drawing.Point(792, 4);
        this.lblOverQuantity.Margin = new System.Windows.Forms.Padding(3);
        this.lblOverQuantity.Name = "lblOverQuantity";
        this.lblOverQuantity.Size = new System.Drawing.Size(114, 21);
        this.lblOverQuantity.TabIndex = 6;
        this.lblOverQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // CtlCalcCollationCond0Fixed
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.tlpCalcCollationCondSingle);
        this.MinimumSize = new System.Drawing.Size(0, 29);
        this.Name = "CtlCalcCollationCond0Fixed";
        this.Size = new System.Drawing.Size(910, 29);
        this.tlpCalcCollationCondSingle.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpCalcCollationCondSingle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblActual;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalCheckBox chkNominal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtNominal;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblDeviation;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblOverQuantity;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtUpper;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtLower;
        private SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        #endregion
    }
}
