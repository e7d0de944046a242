using System;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
    partial class CtlCalcSurfConditionview
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>条件用コントロール</summary>
        private CtlCalcSurfDataCond ctlCalcSurfDataCond;

        /// <summary>
        /// 計算パラメータ設定処理です。
        /// </summary>
        /// <param name="oCalcSurfDataCond">計算用パラメータ</param>
        public void InitData(CalcSurfDataCond oCalcSurfDataCond)
        {
            this.ctlCalcSurfDataCond.InitData(oCalcSurfDataCond);
            this.Height = this.ctlCalcSurfDataCond.Height;
            this.Width = this.ctlCalcSurfDataCond.Width;
        }
        
        /// <summary>
        /// 円弧設定を利用した計算パラメータ設定処理です。
        /// </summary>
        /// <param name="oCalcSurfDataCond">計算用パラメータ</param>
        public void InitDataArc(CalcSurfDataCond oCalcSurfDataCond)
        {
            this.ctlCalcSurfDataCond.InitDataArc(oCalcSurfDataCond);
            this.Height = this.ctlCalcSurfDataCond.Height;
            this.Width = this.ctlCalcSurfDataCond.Width;
        }

        /// <summary>
        /// 計算条件変更発生時処理です。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            OnUpdateCondition();
        }
            
        /// <summary>
        /// 入力方式と移動量によるコントロールの表示方法処理
        /// </summary>
        /// <param name="oCalcPointInput">使用する入力方式</param>
        public override void SetCalcPointInputProcess(CalcPointInput.CalcPointInputType oCalcPointInput)
        {
            if (oCalcPointInput is CalcPointInput.CalcInputFormPoint.InputFormPoint)
            {
                this.ctlCalcSurfDataCond.CalcScopeVisibled(true);
            }
            else if ( oCalcPointInput is CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint.InputAngleFormPoint)
            {
                this.ctlCalcSurfDataCond.CalcScopeVisibled(true);
            }
            else
            {
                this.ctlCalcSurfDataCond.CalcScopeVisibled(false);
            }
        }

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
            this.ctlCalcSurfDataCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview.CtlCalcSurfDataCond();
            this.SuspendLayout();
            // 
            // ctlCalcSurfDataCond
            // 
            this.ctlCalcSurfDataCond.Location = new System.Drawing.Point(0, 0);
            this.ctlCalcSurfDataCond.Margin = new System.Windows.Forms.Padding(0);
            this.ctlCalcSurfDataCond.Name = "ctlCalcSurfDataCond";
            this.ctlCalcSurfDataCond.Size = new System.Drawing.Size(250, 120);
            this.ctlCalcSurfDataCond.TabIndex = 0;
            this.ctlCalcSurfDataCond.CondChangeEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlCalcSurfConditionview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCalcSurfDataCond);
            this.Name = "CtlCalcSurfConditionview";
            this.Size = new System.Drawing.Size(250, 120);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
