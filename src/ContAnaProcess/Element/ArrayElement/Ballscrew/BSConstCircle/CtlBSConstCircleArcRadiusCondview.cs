/*
 * A Windows Forms control that shows a sample circle radius and an arc radius from a
 * BSConstCircleArcRadiusCond in one paired double input. The constructor builds the input,
 * InitData then fills it from the condition object, and any edit to either value reaches the base
 * class's parameterless OnUpdateCondition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSConstCircle
{
    using Point = System.Drawing.Point;
    /// <summary>
    /// 円弧半径条件表示
    /// </summary>
    public class CtlBSConstCircleArcRadiusCondview : CtlConditionview
    {
        private IContainer components;
        private MLangInputDouble2 ctlCheckDoubleArcSampleRadius;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlBSConstCircleArcRadiusCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 条件データの設定
        /// </summary>
        /// <param name="obj">設定する条件データ</param>
        public void InitData(BSConstCircleArcRadiusCond obj)
        {
            // The argument order matches the labels set in InitializeComponent: the first value is
            // the sample circle radius and the second is the arc radius.
            ctlCheckDoubleArcSampleRadius.InitData(
                obj.CheckSampleCircleRadius,
                obj.CheckArcRadius,
                MLangInputDouble2.E_Compare.CORRECT
                );
        }

        /// <summary>
        /// 条件発行イベント
        /// </summary>
        /// <param name="sender">イベントオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Both text-change events of the paired input are wired here, so editing either radius
            // raises the same update.
            OnUpdateCondition();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base disposal runs even when disposing is false.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctlCheckDoubleArcSampleRadius = new MLangInputDouble2();
            this.SuspendLayout();
            // 
            // ctlCheckDoubleArcSampleRadius
            // 
            this.ctlCheckDoubleArcSampleRadius.CalculatorResKey = "Res_RadiusValue";
            this.ctlCheckDoubleArcSampleRadius.Label1ResKey = "Res_SampleCircleRadius";
            this.ctlCheckDoubleArcSampleRadius.Label1Text = "サンプル円半径";
            this.ctlCheckDoubleArcSampleRadius.Label2ResKey = "Res_ContactCircleRadius";
            this.ctlCheckDoubleArcSampleRadius.Label2Text = "部分円半径";
            this.ctlCheckDoubleArcSampleRadius.Location = new Point(3, 3);
            this.ctlCheckDoubleArcSampleRadius.MinimumSize = new Size(0, 71);
            this.ctlCheckDoubleArcSampleRadius.Name = "ctlCheckDoubleArcSampleRadius";
            this.ctlCheckDoubleArcSampleRadius.Size = new Size(130, 77);
            this.ctlCheckDoubleArcSampleRadius.TabIndex = 0;
            this.ctlCheckDoubleArcSampleRadius.TabStop = false;
            this.ctlCheckDoubleArcSampleRadius.OnChangeDoubleText1 += new EventHandler(this.OnUpdateCondition);
            this.ctlCheckDoubleArcSampleRadius.OnChangeDoubleText2 += new EventHandler(this.OnUpdateCondition);
            // 
            // CtlBSConstCircleArcRadiusCondview
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ctlCheckDoubleArcSampleRadius);
            this.Name = "CtlBSConstCircleArcRadiusCondview";
            this.Size = new Size(140, 86);
            this.ResumeLayout(false);
        }
    }
}
