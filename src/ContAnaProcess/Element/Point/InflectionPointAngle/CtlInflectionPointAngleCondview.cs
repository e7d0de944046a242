/*
 * Shows and edits the two thresholds of an angle-based inflection point condition, a pitch value
 * and an angle value, in two double input fields. InitData fills them from an
 * InflectionPointAngleCond, and a text change in either field is passed on to the base class's
 * parameterless OnUpdateCondition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.Log;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngle
{
    /// <summary>
    /// 変曲点（角度）解析要素条件ビュークラス
    /// </summary>
    public class CtlInflectionPointAngleCondview : Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview.CtlConditionview
    {
        /// <summary>
        /// コンポーネント デザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 変曲点間隔の入力欄
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlPitchValue;

        /// <summary>
        /// 角度の入力欄
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlAngleValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInflectionPointAngleCondview()
        {
            // Must run before InitData, which uses both input fields; until this call they are
            // null.
            InitializeComponent();
        }

        /// <summary>
        /// 角度変化の閾値クラスの内容をコントロールに表示する
        /// </summary>
        /// <param name="obj">角度変化の閾値クラス</param>
        public void InitData(InflectionPointAngleCond obj)
        {
            //入力欄の初期値設定          
            ctlPitchValue.InitData(obj.CheckPitchValue);
            ctlAngleValue.InitData(obj.CheckAngleValue);
        }

        /// <summary>
        /// 条件更新を行う
        /// </summary>
        /// <param name="sender">操作対象</param>
        /// <param name="e"></param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Both fields' TextChange events are wired to this handler, so an edit in either one
            // triggers the same condition update.
            OnUpdateCondition();
        }

        #region コンポーネント デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Stacks the fields in a fixed 164 by 92 view, pitch at y 4 and angle at y 45, each 34
        /// pixels high. Layout stays suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlPitchValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlAngleValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlPitchValue
            // 
            this.ctlPitchValue.CalculatorResKey = "Res_InflectionPointInterval";
            this.ctlPitchValue.LabelResKey = "Res_InflectionPointInterval";
            this.ctlPitchValue.LabelText = "**[1]Res_InflectionPointInterval**";
            this.ctlPitchValue.Location = new System.Drawing.Point(4, 4);
            this.ctlPitchValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlPitchValue.Name = "ctlPitchValue";
            this.ctlPitchValue.Size = new System.Drawing.Size(157, 34);
            this.ctlPitchValue.TabIndex = 0;
            this.ctlPitchValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlAngleValue
            // 
            this.ctlAngleValue.CalculatorResKey = "Res_AngleValue";
            this.ctlAngleValue.LabelResKey = "Res_AngleValue";
            this.ctlAngleValue.LabelText = "**[1]Res_AngleValue**";
            this.ctlAngleValue.Location = new System.Drawing.Point(4, 45);
            this.ctlAngleValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlAngleValue.Name = "ctlAngleValue";
            this.ctlAngleValue.Size = new System.Drawing.Size(157, 34);
            this.ctlAngleValue.TabIndex = 1;
            this.ctlAngleValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlInflectionPointAngleCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlAngleValue);
            this.Controls.Add(this.ctlPitchValue);
            this.Name = "CtlInflectionPointAngleCondview";
            this.Size = new System.Drawing.Size(164, 92);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
