/*
 * Hosts one double-input field for the angle, fills it from a CoordinateAngleCond in InitData, and
 * forwards each change of that field to the base view's parameterless OnUpdateCondition.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    /// <summary>
    /// 座標移動処理の条件ビュー用の座標角度条件ビュークラス
    /// </summary>
    public partial class CtlCoordinateAngleCondview : ContAnaFrame.Conditionview.CtlConditionview
    {
        /// <summary>
        /// 生成します
        /// </summary>
        public CtlCoordinateAngleCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化パラメータを設定
        /// </summary>
        public void InitData(CoordinateAngleCond obj)
        {
            ctlAngleValue.InitData(obj.CheckAngleValue);
        }

        /// <summary>
        /// 入力値が変更されたときに条件の更新を通知します
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // The designer wires this handler to the angle field's TextChange event.
            OnUpdateCondition();
        }
    }
}
