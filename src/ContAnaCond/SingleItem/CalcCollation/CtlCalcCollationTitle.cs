// 日本語対応 2010/06/22
//*****************************************************************************
//	Class Name		: CtlCalcCollationTitle
//	Outline			: CALC照合条件動的入力コントロール クラス 
//*****************************************************************************
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation
{
    /// <summary>
    /// CALC照合条件 動的入力コントロール タイトル クラス
    /// </summary>
    public class CtlCalcCollationTitle : UserControl
    {
        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCalcCollationTitle()
        {
            // The designer builds a single-cell table holding only the symbol label, which shows
            // its designer caption until InitData runs.
            InitializeComponent();
        }

        /// <summary>
        /// CALC照合条件 初期化
        /// </summary>
        /// <param name="oParameter">パラメータ</param>
        public  void InitData( ParameterValue oParameter )
        {
            // Only the label's resource key is taken from the parameter, replacing the empty key
            // set by the designer; the parameter is not kept, so showing another parameter needs
            // another call.
            lblSymbol.ResKey = oParameter.ResKey;
        }
        #endregion


        #region Designer
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent and stays null, so disposal goes
            // straight to the base class, which also disposes the child controls.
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
        this.tlpCollationTitileSingle = new System.Windows.Forms.TableLayoutPanel();
        this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
        this.tlpCollationTitileSingle.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpCollationTitileSingle
        // 
        this.tlpCollationTitileSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
        this.tlpCollationTitileSingle.ColumnCount = 1;
        this.tlpCollationTitileSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpCollationTitileSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpCollationTitileSingle.Controls.Add(this.lblSymbol, 0, 0);
        this.tlpCollationTitileSingle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpCollationTitileSingle.Location = new System.Drawing.Point(0, 0);
        this.tlpCollationTitileSingle.Name = "tlpCollationTitileSingle";
        this.tlpCollationTitileSingle.RowCount = 1;
        this.tlpCollationTitileSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpCollationTitileSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpCollationTitileSingle.Size = new System.Drawing.Size(172, 28);
        this.tlpCollationTitileSingle.TabIndex = 0;
        // 
        // lblSymbol
        // 
        this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblSymbol.Location = new System.Drawing.Point(4, 1);
        this.lblSymbol.Name = "lblSymbol";
        this.lblSymbol.ResKey = "";
        this.lblSymbol.Size = new System.Drawing.Size(164, 26);
        this.lblSymbol.TabIndex = 0;
        this.lblSymbol.Text = "シンボル";
        this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // CtlCalcCollationTitle
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.tlpCollationTitileSingle);
        this.Name = "CtlCalcCollationTitle";
        this.Size = new System.Drawing.Size(172, 28);
        this.tlpCollationTitileSingle.ResumeLayout(false);
        this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This table hosts the symbol label and fills the whole control.
        /// </summary>
        private TableLayoutPanel tlpCollationTitileSingle;
        private MLangLabel lblSymbol;
        #endregion
    }
}
