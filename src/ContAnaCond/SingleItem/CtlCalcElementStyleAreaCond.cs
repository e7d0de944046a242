/*
 * Shows one settings row for a filled area: a label in the first table column, a color input in
 * the second and a hatch-style drop-down in the third, with the fourth column left empty. The host
 * sets LabelResKey to pick the label's resource key, then calls InitData with an area-style object
 * whose display color and style are handed to the two inputs.
 */
using System;
using System.ComponentModel;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem
                 .CalcElementStyle
{
    public class CtlCalcElementStyleAreaCond : UserControl
    {

        public CtlCalcElementStyleAreaCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ラベルのリソースキー
        /// </summary>
        [Description("ラベルのリソースキーを指定します")]
        [Category("MultiLanguage")]
        public string LabelResKey { 
            get { return lblShapeName.ResKey; }
            // The key lives only on the label, so reading it returns what the label holds; the
            // designer starts it as an empty string.
            set { lblShapeName.ResKey = value; }
        }


        public void InitData(ContAnaAreaStyle obj)
        {
            // A null obj throws here, before either input is set up.
            txtLineStyleColor.InitData(obj.CheckDisplayColor);
            cboHatchStyle.InitData(obj.CheckStyle);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose then releases the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpCalcElementStyleSingle = new System.Windows.Forms.TableLayoutPanel();
            this.lblShapeName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtLineStyleColor = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor();
            this.cboHatchStyle = new Brasanor.Selrazo.Tims.ContAna.DrawItem.CtlHatchStyleComboBox();
            this.tlpCalcElementStyleSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCalcElementStyleSingle
            // 
            this.tlpCalcElementStyleSingle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpCalcElementStyleSingle.ColumnCount = 4;
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpCalcElementStyleSingle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tlpCalcElementStyleSingle.Controls.Add(this.lblShapeName, 0, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.txtLineStyleColor, 1, 0);
            this.tlpCalcElementStyleSingle.Controls.Add(this.cboHatchStyle, 2, 0);
            this.tlpCalcElementStyleSingle.Location = new System.Drawing.Point(0, 0);
            this.tlpCalcElementStyleSingle.Name = "tlpCalcElementStyleSingle";
            this.tlpCalcElementStyleSingle.RowCount = 1;
            this.tlpCalcElementStyleSingle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCalcElementStyleSingle.Size = new System.Drawing.Size(586, 28);
            this.tlpCalcElementStyleSingle.TabIndex = 0;
            // 
            // lblShapeName
            // 
            this.lblShapeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShapeName.Location = new System.Drawing.Point(4, 1);
            this.lblShapeName.Name = "lblShapeName";
            this.lblShapeName.ResKey = "";
            this.lblShapeName.Size = new System.Drawing.Size(214, 26);
            this.lblShapeName.TabIndex = 0;
            this.lblShapeName.Text = "LabelResKey";
            this.lblShapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLineStyleColor
            // 
            this.txtLineStyleColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtLineStyleColor.Location = new System.Drawing.Point(225, 4);
            this.txtLineStyleColor.Name = "txtLineStyleColor";
            this.txtLineStyleColor.Size = new System.Drawing.Size(74, 19);
            this.txtLineStyleColor.TabIndex = 1;
            this.txtLineStyleColor.TabStop = false;
            this.txtLineStyleColor.UseVisualStyleBackColor = false;
            // 
            // cboHatchStyle
            // 
            this.cboHatchStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboHatchStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHatchStyle.FormattingEnabled = true;
            this.cboHatchStyle.Location = new System.Drawing.Point(306, 4);
            this.cboHatchStyle.Name = "cboHatchStyle";
            this.cboHatchStyle.Size = new System.Drawing.Size(124, 23);
            this.cboHatchStyle.TabIndex = 2;
            // 
            // CtlCalcElementStyleAreaCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpCalcElementStyleSingle);
            this.Name = "CtlCalcElementStyleAreaCond";
            this.Size = new System.Drawing.Size(531, 28);
            this.tlpCalcElementStyleSingle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.TableLayoutPanel tlpCalcElementStyleSingle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblShapeName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputColor txtLineStyleColor;
        private CtlHatchStyleComboBox cboHatchStyle;
        #endregion
    }
}
