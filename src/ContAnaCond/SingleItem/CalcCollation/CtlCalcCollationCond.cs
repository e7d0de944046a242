/*
 * Shows and edits one calculation-collation condition, held in a ParameterValue, as a single row
 * of labels, a check box and number boxes. InitData stores the parameter and binds the controls.
 * DisplayValue copies stored values into the controls, and DisplaySettings picks which columns are
 * visible and enabled from the output's summarized collation type. Edits to the check box and the
 * nominal, upper and lower boxes all end in OverQuantityTextChanged, which refreshes the deviation
 * and pass/fail labels. The parameter is shared state that the check box handler writes back into.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    /// <summary>
    /// 算術(単体)の画面
    /// </summary>
    public partial class CtlCalcCollationCond : CtlCalcCollationBase
    {
        /// <summary>
        /// ParameterValue
        /// </summary>
        private ParameterValue moParameter;

        /// <summary>
        /// CheckDoubleCalculator2
        /// </summary>
        private CheckDoubleCalculator2 moCheckDoubleUpperLower = new CheckDoubleCalculator2();
#region 生成・破棄処理
        /// <summary>
        /// Initializes a new instance of the CtlCalcCollationCond class. 
        /// </summary>
        public CtlCalcCollationCond()
            : base()
        {
            // このメソッド呼び出しはデザイナで必要です。
            InitializeComponent();
        }
        #endregion 生成・破棄処理
#region 初期化処理
        /// <summary>
        /// InitData
        /// </summary>
        /// <param name="oParameter">ICheckParameter</param>
        public override void InitData(ParameterValue oParameter)
        {
            // Must be stored first: DisplayValue, DisplaySettings and every event handler read
            // moParameter, so InitData has to run before any of them.
            this.moParameter = oParameter;
            lblSymbol.ResKey = oParameter.ResKey;

            //実測値
            lblActual.Text = oParameter.ActualToSystemStringUnit;
            //設計値
            txtNominal.InitData((ICheckDouble)oParameter.CalcCollationCond.CheckNominal);
            //偏差
            lblDeviation.Text = oParameter.DeviationToSystemStringUnit;

            //上下限
            moCheckDoubleUpperLower.InitData(
                txtUpper, oParameter.CalcCollationCond.CheckUpper,
                txtLower, oParameter.CalcCollationCond.CheckLower,
                CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                "Res_UpperLower", "Res_Upper", "Res_Lower");
            //合否
            lblOverQuantity.Text = oParameter.OverQuantityUnit;

            // DisplayValue runs before DisplaySettings so the values are in place before
            // visibility and enabling are decided.
            this.DisplayValue();
            this.DisplaySettings();
        }

        /// <summary>
        /// DataGridItemから画面を設定する場所
        /// </summary>
        private void DisplaySettings()
        {
            // Resets every control to visible and enabled, so each switch branch below only has to
            // hide or disable what differs from that baseline.
            DisplayAllVisbled();
            DisplayAllEnabled();
            //偏差
            lblDeviation.Text = moParameter.DeviationToSystemStringUnit;

            // 集約方式によって
            switch (moParameter.OutputCond.SummarizedCollationType)
            {
                // Deviation-only output hides the limit boxes and the pass/fail label, but keeps
                // the nominal and deviation columns.
                case E_CollationType.OnlyDeviationOutput:
                    // 設計値ON(偏差を出力)       
                    txtUpper.Visible = false;
                    txtLower.Visible = false;
                    lblOverQuantity.Visible = false;         
                    break;

                // For general tolerance the limits are not typed by the user, so both boxes are
                // disabled and rebound after the parameter's InitUpperLowerLimit call. This way
                // they show whatever limits the parameter then holds.
                case E_CollationType.GeneralTolerance:
                    // 設計値ON(一般公差)
                    // 設計値が変更されたなら、上限下限は取りなおさなければならない
                    txtUpper.Enabled = false;
                    txtLower.Enabled = false;

                    // 設定値をとる直す
                    moParameter.InitUpperLowerLimit();//初期化

                    moCheckDoubleUpperLower.InitData(
                        txtUpper, moParameter.CalcCollationCond.CheckUpper,
                        txtLower, moParameter.CalcCollationCond.CheckLower,
                        CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                        "Res_UpperLower", "Res_Upper", "Res_Lower");
                    break;

                // Upper/lower mode keeps the baseline from DisplayAllVisbled and
                // DisplayAllEnabled, so every column shows and can be edited.
                case E_CollationType.UpperLower:
                    break;

                // Any other collation type hides everything except the symbol and actual-value
                // labels.
                default:
                    // 設計値ON(外部出力値)
                    chkNominal.Visible = false;
                    txtNominal.Visible = false;
                    lblDeviation.Visible = false;
                    txtUpper.Visible = false;
                    txtLower.Visible = false;
                    lblOverQuantity.Visible = false;
                    break;
            }
            //OK/NG
            lblOverQuantity.Text = moParameter.OverQuantityUnit;

        }

        /// <summary>
        /// 表示項目の表示非表示を設定する
        /// </summary>
        private void DisplayAllVisbled()
        {
            // The actual-value label is the only control whose visibility follows a parameter flag
            // (CalcFlg) rather than a fixed true.
            lblActual.Visible = moParameter.CalcFlg;
            chkNominal.Visible = true;
            txtNominal.Visible = true;
            lblDeviation.Visible = true;
            txtUpper.Visible = true;
            txtLower.Visible = true;
            lblOverQuantity.Visible = true;
            

        }
        /// <summary>
        /// 表示項目の有効無効を設定する
        /// </summary>
        private void DisplayAllEnabled()
        {
            lblActual.Enabled = true;
            chkNominal.Enabled = true;
            txtNominal.Enabled = true;
            lblDeviation.Enabled = true;
            txtUpper.Enabled = true;
            txtLower.Enabled = true;
            lblOverQuantity.Enabled = true;
        }

        /// <summary>
        /// [設定]画面に関連するパラメータオブジェクトを、画面表示する
        /// <para>データグリッドから変更した時を考慮して</para>
        /// <para>[○○]画面のDisplaySettingsメソッドも呼び出す</para>
        /// </summary>
        public override void DisplayValue()
        {
            // Setting Checked to the value it already holds raises no CheckedChanged, so this line
            // does not loop back into chkNominal_CheckedChanged.
            chkNominal.Checked = moParameter.CalcCollationCond.IsAbs;
            txtNominal.DisplayValue();            
            // The upper/lower pair is rebound on every refresh with a greater-or-equal comparison,
            // so the boxes always reflect the parameter's current CheckUpper and CheckLower
            // objects.
            moCheckDoubleUpperLower.InitData(
                        txtUpper, moParameter.CalcCollationCond.CheckUpper,
                        txtLower, moParameter.CalcCollationCond.CheckLower,
                        CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                        "Res_UpperLower", "Res_Upper", "Res_Lower");
        }         

    /// <summary>
    /// BeforeREDisplay
    /// </summary>
        public override void BeforeREDisplay()
        {
            // Before the control is shown again, visibility and enabling are recomputed, since the
            // collation type may have changed elsewhere.
            DisplaySettings();
        }

#endregion 初期化処理
#region イベントハンドラー・非同期実行されるメソッド
        /// <summary>
        /// 絶対値チェックの変更イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkNominal_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the check box state into the shared parameter first, so the DisplayValue and
            // label refresh that follow see the new IsAbs value.
            moParameter.CalcCollationCond.IsAbs = chkNominal.Checked;
            this.DisplayValue();
			// Called directly because changing IsAbs can alter the deviation and pass/fail
			// results, just as a text edit would.
			OverQuantityTextChanged(sender, e);
        }
		
        /// <summary>
        /// Upper 値をクリックした時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">引数</param>
		private void txtUpper_Click(object sender, EventArgs e)
		{
		    // Opens the calculator for the upper box. The lower box's handler does the same with
		    // E_Down.
		    moCheckDoubleUpperLower.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Up);
		}
		
        /// <summary>
        /// Lower 値をクリックした時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">引数</param>
		private void txtLower_Click(object sender, EventArgs e)
		{
		    moCheckDoubleUpperLower.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Down);
		}

        /// <summary>
        /// 数値入力コントロールのテキストの変更イベント
        /// </summary>
        /// <param name="sender">NumControl</param>
        /// <param name="e">EventArgs</param>
        private void OverQuantityTextChanged(object sender, EventArgs e)
        {
            // Only general tolerance derives the limits from other values, so only that mode
            // reruns DisplaySettings on every edit.
            if (moParameter.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance)
            {
                //一般公差 上下限を取り直す 
                this.DisplaySettings();
            }
            //OK/NG
            lblDeviation.Text = moParameter.DeviationToSystemStringUnit;
            // Both labels are read back from the parameter after each edit, so they follow its
            // current state rather than the raw text in the boxes.
            lblOverQuantity.Text = moParameter.OverQuantityUnit;
        }
#endregion イベントハンドラー・非同期実行されるメソッド

    }
}
