/*
 * Hosts the dual surface data condition control inside the shared condition view frame. It passes
 * InitData on to the inner control and then grows or shrinks itself by the same amount the inner
 * control changed. It enables the X-direction calculation range only for the point-input types
 * that use it. It forwards every inner condition change to the base class update routine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor.CalcInputAngleFormPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual
{
    /// <summary>
    /// デュアル面形状データ解析条件コントロールクラス
    /// </summary>
    internal class CtlDualSurfDataConditionview : CtlConditionview
    {
        #region フィールド
        private IContainer components;
        private CtlDualSurfDataCond ctlDualSurfDataCond;
        #endregion

        #region 公開メソッド
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlDualSurfDataConditionview()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="oDualSurfDataCond">デュアル面形状データ条件</param>
        /// <param name="oSurfMeasData">デュアル面形状測定データ</param>
        ///  <param name="tArcVisible">円弧を表示するかどうかの指定</param>
        internal void InitData(DualSurfDataCond oDualSurfDataCond, IChildFormData oSurfMeasData, bool tArcVisible)
        {
            // The size is captured before the calls below, because SetArcVisible(false) can shrink
            // the inner control.
            Size tBefore = new Size(this.ctlDualSurfDataCond.Width, this.ctlDualSurfDataCond.Height);

            this.ctlDualSurfDataCond.InitData(oDualSurfDataCond, oSurfMeasData);
            this.ctlDualSurfDataCond.SetArcVisible(tArcVisible);

            // The inner size change is applied to this view. For example, hiding the arc turns the
            // inner 254x228 into 194x162, so this view goes from 257x232 to 197x166. With the arc
            // shown, the change is zero.
            this.Size = new Size(this.Width + (this.ctlDualSurfDataCond.Width - tBefore.Width),
                                 this.Height + (this.ctlDualSurfDataCond.Height - tBefore.Height));            
        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 指定された変位データ形式処理に対して条件を変更する。
        /// </summary>
        /// <param name="oCalcPointInput">変位データ形式処理クラス（CalcPointInputType）</param>
        public override void SetCalcPointInputProcess(CalcPointInputType oCalcPointInput)
        {
            // Only InputFormPoint and InputAngleFormPoint enable the calculation range. Any other
            // type, or null (for which is returns false), disables it.
            if (oCalcPointInput is InputFormPoint)
            {
                this.ctlDualSurfDataCond.SetCalcScopeEnabled(true);
            }
            else if (oCalcPointInput is InputAngleFormPoint)
            {
                this.ctlDualSurfDataCond.SetCalcScopeEnabled(true);
            }
            else
            {
                this.ctlDualSurfDataCond.SetCalcScopeEnabled(false);
            }
        }
        /// <summary>
        /// 面形状データ解析条件が変更された場合のイベントを発行する。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Adapts the inner control's event signature to the base class's parameterless
            // OnUpdateCondition.
            this.OnUpdateCondition();
        }

        #endregion

        #region コンポーネント
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // The inner control is disposed by the base Dispose as one of this control's children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The inner control starts at 254x228 with a 3-pixel offset inside a 257x232 view.
        /// InitData keeps that margin when it resizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlDualSurfDataCond = new CtlDualSurfDataCond();
            this.SuspendLayout();
            // 
            // ctlDualSurfDataCond
            // 
            this.ctlDualSurfDataCond.Location = new Point(3, 3);
            this.ctlDualSurfDataCond.Name = "ctlDualSurfDataCond";
            this.ctlDualSurfDataCond.Size = new Size(254, 228);
            this.ctlDualSurfDataCond.TabIndex = 0;
            this.ctlDualSurfDataCond.CondChangeEvent += new EventHandler<EventArgs>(this.OnUpdateCondition);
            // 
            // CtlDualSurfDataConditionview
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ctlDualSurfDataCond);
            this.Name = "CtlDualSurfDataConditionview";
            this.Size = new Size(257, 232);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
