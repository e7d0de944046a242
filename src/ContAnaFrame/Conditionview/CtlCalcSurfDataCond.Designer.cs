using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
    partial class CtlCalcSurfDataCond
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>X軸方向の計算範囲</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlXAxisDirCalcRange;
        /// <summary>円弧の長さ</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlArc;
        /// <summary>粗さ計算範囲を円弧の長さで設定する</summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkCalcRangeSetLengthArc;

        /// <summary>
        /// 条件が変更されたときに発生するイベントです。
        /// </summary>
        [Category("TimsEvent"), 
        Description("条件が変更されたときに発生するイベントです。")] 
        public event EventHandler<EventArgs> CondChangeEvent;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナにより生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlXAxisDirCalcRange = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlArc = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.chkCalcRangeSetLengthArc = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.SuspendLayout();
            // 
            // ctlXAxisDirCalcRange
            // 
            this.ctlXAxisDirCalcRange.CalculatorResKey = "Res_XAxisDirCalcRange";
            this.ctlXAxisDirCalcRange.LabelResKey = "Res_XAxisDirCalcRange";
            this.ctlXAxisDirCalcRange.LabelText = "X軸方向の計算範囲";
            this.ctlXAxisDirCalcRange.Location = new System.Drawing.Point(4, 3);
            this.ctlXAxisDirCalcRange.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlXAxisDirCalcRange.Name = "ctlXAxisDirCalcRange";
            this.ctlXAxisDirCalcRange.Size = new System.Drawing.Size(191, 34);
            this.ctlXAxisDirCalcRange.TabIndex = 5;
            this.ctlXAxisDirCalcRange.TabStop = false;
            this.ctlXAxisDirCalcRange.TextChange += new System.EventHandler<System.EventArgs>(this.CondChange);
            // 
            // ctlArc
            // 
            this.ctlArc.CalculatorResKey = "Res_LengthArc";
            this.ctlArc.LabelResKey = "Res_LengthArc";
            this.ctlArc.LabelText = "円弧の長さ";
            this.ctlArc.Location = new System.Drawing.Point(21, 76);
            this.ctlArc.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlArc.Name = "ctlArc";
            this.ctlArc.Size = new System.Drawing.Size(191, 34);
            this.ctlArc.TabIndex = 1;
            this.ctlArc.TabStop = false;
            this.ctlArc.TextChange += new System.EventHandler<System.EventArgs>(this.CondChange);
            // 
            // chkCalcRangeSetLengthArc
            // 
            this.chkCalcRangeSetLengthArc.Location = new System.Drawing.Point(4, 54);
            this.chkCalcRangeSetLengthArc.Name = "chkCalcRangeSetLengthArc";
            this.chkCalcRangeSetLengthArc.ResKey = "Res_CalcRangeSetLengthArc";
            this.chkCalcRangeSetLengthArc.Size = new System.Drawing.Size(250, 16);
            this.chkCalcRangeSetLengthArc.TabIndex = 0;
            this.chkCalcRangeSetLengthArc.Text = "粗さ計算範囲を円弧の長さで設定する";
            this.chkCalcRangeSetLengthArc.UseVisualStyleBackColor = true;
            this.chkCalcRangeSetLengthArc.CheckStateChanged += new System.EventHandler(this.CondChange);
            // 
            // CtlCalcSurfDataCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkCalcRangeSetLengthArc);
            this.Controls.Add(this.ctlArc);
            this.Controls.Add(this.ctlXAxisDirCalcRange);
            this.Name = "CtlCalcSurfDataCond";
            this.Size = new System.Drawing.Size(250, 120);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
