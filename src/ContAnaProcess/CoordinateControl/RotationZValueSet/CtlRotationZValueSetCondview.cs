/*
 * Shows and edits one Z-direction offset value for a rotation-correction condition, using a single
 * numeric input control built in the designer partial. InitData copies the condition's CheckZValue
 * into that control. Each TextChange from the control goes through the private handler to the
 * parameterless OnUpdateCondition. The constructor must run before InitData, because the input
 * control only exists once InitializeComponent has run.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZValueSet {
    /// <summary>
    /// 回転補正位置設定の条件ビュークラス。
    /// </summary>
    public partial class CtlRotationZValueSetCondview : CtlConditionview {
        //================================================================================
        // コンストラクタ
        //================================================================================
        /// <summary>
        /// 回転補正位置設定の条件ビュークラスのデフォルトコンストラクタ。
        /// </summary>
        public CtlRotationZValueSetCondview() {
            // Creates ctlZValue and subscribes its TextChange to the handler below; until this
            // runs the field is null, so an InitData call would throw.
            this.InitializeComponent();
        }

        //================================================================================
        // パブリックメソッド
        //================================================================================
        /// <summary>
        /// ビューデータをセットする。
        /// </summary>
        /// <param name="obj">回転補正位置設定の条件インスタンス。</param>
        public void InitData(RotationZValueSetCond obj) {
            // Only CheckZValue is passed on; a null obj throws NullReferenceException here before
            // the control is touched.
            this.ctlZValue.InitData(obj.CheckZValue);
        }

        //================================================================================
        // プライベートメソッド
        //================================================================================
        /// <summary>
        /// Z方向オフセット値変更時に発生。
        /// </summary>
        /// <param name="sender">イベントソース。</param>
        /// <param name="e">イベントデータ。</param>
        private void OnUpdateCondition(object sender, EventArgs e) {
            // Discards sender and event data and calls the parameterless overload, so each text
            // change in the offset field leads to a condition update call with no arguments.
            this.OnUpdateCondition();
        }
    }
}
