/*
 * Shows and edits the single distance threshold of a distance-based inflection point condition in
 * one double input field. InitData fills the field from an InflectionPointDistanceCond, and each
 * text change in it is passed on to the base class's parameterless OnUpdateCondition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.Log;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointDistance
{
    /// <summary>
    /// 変曲点（距離）解析要素条件ビュークラス
    /// </summary>
    public class CtlInflectionPointDistanceCondview : Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview.CtlConditionview
    {
        /// <summary>
        /// コンポーネント デザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 距離の入力欄
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlDistanceValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInflectionPointDistanceCondview()
        {
            // Creates the distance field, which InitData needs; before this call it is null.
            InitializeComponent();
        }

        /// <summary>
        /// 距離変化の閾値クラスの内容をコントロールに表示する
        /// </summary>
        /// <param name="obj">距離変化の閾値クラス</param>
        public void InitData(InflectionPointDistanceCond obj)
        {
            //入力欄の初期値設定
            ctlDistanceValue.InitData(obj.CheckDistanceValue);
        }

        /// <summary>
        /// 条件更新を行う
        /// </summary>
        /// <param name="sender">操作対象</param>
        /// <param name="e"></param>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // The distance field's TextChange event arrives here and is forwarded without using
            // its sender or arguments.
            OnUpdateCondition();
        }

        #region コンポーネント デザイナで生成されたコード


        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose and only if it
            // exists. The base control is disposed on every path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Places the one field at (4, 4) in a fixed 153 by 47 view with AutoScaleMode None, so
        /// sizes stay in pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlDistanceValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.SuspendLayout();
            // 
            // ctlDistanceValue
            // 
            this.ctlDistanceValue.CalculatorResKey = "Res_DistanceValue";
            this.ctlDistanceValue.LabelResKey = "Res_DistanceValue";
            this.ctlDistanceValue.LabelText = "**[1]Res_DistanceValue**";
            this.ctlDistanceValue.Location = new System.Drawing.Point(4, 4);
            this.ctlDistanceValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlDistanceValue.Name = "ctlDistanceValue";
            this.ctlDistanceValue.Size = new System.Drawing.Size(146, 34);
            this.ctlDistanceValue.TabIndex = 0;
            this.ctlDistanceValue.TextChange += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // CtlInflectionPointDistanceCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlDistanceValue);
            this.Name = "CtlInflectionPointDistanceCondview";
            this.Size = new System.Drawing.Size(153, 47);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
