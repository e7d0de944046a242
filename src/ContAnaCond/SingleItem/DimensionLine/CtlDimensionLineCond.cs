// 日本語対応 2010/06/22
//*****************************************************************************
//	Class Name		: CtlDimensionLineCond
//	Outline			: 寸法線条件動的入力コントロール クラス 
//*****************************************************************************
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue; 

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLine
{
    /// <summary>
    /// 寸法線条件 動的入力コントロール クラス
    /// </summary>
    public class CtlDimensionLineCond : UserControl
    {
        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlDimensionLineCond()
        {
            // The designer lays out one row: the symbol label in column 0 and the two string
            // inputs in columns 1 and 2, sharing the width 40/30/30 percent.
            InitializeComponent();            
        }
 
        /// <summary>
        /// 寸法線条件 初期化
        /// </summary>
        /// <param name="oParameter">パラメータ</param>
        public  void InitData( ParameterValue oParameter )
        {
            // This is the same resource-key handoff as in the title control; the parameter is not
            // stored and no change handlers are wired here, so the inputs refresh only when
            // InitData is called again.
            lblSymbol.ResKey = oParameter.ResKey;

            // Each input gets the check-value object for its own text from the parameter's
            // dimension-line condition: the front string goes to the middle column and the back
            // string to the right.
            txtAdditionFront.InitData(    oParameter.DimensionLineCond.CheckAdditionFront );     //寸法線追加文字列１
            txtAdditionBack.InitData(     oParameter.DimensionLineCond.CheckAdditionBack );      //寸法線追加文字列２
        }
        #endregion

        #region Designer
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing is assigned to components, so only the base dispose runs, and it disposes
            // the table and the inputs along with the control.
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
        this.tlpDimensionLineCondSingle = new System.Windows.Forms.TableLayoutPanel();
        this.txtAdditionFront = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
        this.txtAdditionBack = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
        this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
        this.tlpDimensionLineCondSingle.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpDimensionLineCondSingle
        // 
        this.tlpDimensionLineCondSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
        this.tlpDimensionLineCondSingle.ColumnCount = 3;
        this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
        this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        this.tlpDimensionLineCondSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpDimensionLineCondSingle.Controls.Add(this.txtAdditionFront, 1, 0);
        this.tlpDimensionLineCondSingle.Controls.Add(this.txtAdditionBack, 2, 0);
        this.tlpDimensionLineCondSingle.Controls.Add(this.lblSymbol, 0, 0);
        this.tlpDimensionLineCondSingle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpDimensionLineCondSingle.Location = new System.Drawing.Point(0, 0);
        this.tlpDimensionLineCondSingle.Name = "tlpDimensionLineCondSingle";
        this.tlpDimensionLineCondSingle.RowCount = 1;
        this.tlpDimensionLineCondSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpDimensionLineCondSingle.Size = new System.Drawing.Size(568, 28);
        this.tlpDimensionLineCondSingle.TabIndex = 0;
        // 
        // txtAdditionFront
        // 
        this.txtAdditionFront.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtAdditionFront.Location = new System.Drawing.Point(230, 4);
        this.txtAdditionFront.Name = "txtAdditionFront";
        this.txtAdditionFront.Size = new System.Drawing.Size(163, 19);
        this.txtAdditionFront.TabIndex = 1;
        // 
        // txtAdditionBack
        // 
        this.txtAdditionBack.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtAdditionBack.Location = new System.Drawing.Point(400, 4);
        this.txtAdditionBack.Name = "txtAdditionBack";
        this.txtAdditionBack.Size = new System.Drawing.Size(164, 19);
        this.txtAdditionBack.TabIndex = 2;
        // 
        // lblSymbol
        // 
        this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblSymbol.Location = new System.Drawing.Point(4, 1);
        this.lblSymbol.Name = "lblSymbol";
        this.lblSymbol.ResKey = "";
        this.lblSymbol.Size = new System.Drawing.Size(219, 26);
        this.lblSymbol.TabIndex = 0;
        this.lblSymbol.Text = "シンボル";
        this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // CtlDimensionLineCond
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.tlpDimensionLineCondSingle);
        this.Name = "CtlDimensionLineCond";
        this.Size = new System.Drawing.Size(568, 28);
        this.tlpDimensionLineCondSingle.ResumeLayout(false);
        this.tlpDimensionLineCondSingle.PerformLayout();
        this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpDimensionLineCondSingle;
        private MLangLabel lblSymbol;
        private MLangInputString txtAdditionFront;
        private MLangInputString txtAdditionBack;
        #endregion
    }
}
