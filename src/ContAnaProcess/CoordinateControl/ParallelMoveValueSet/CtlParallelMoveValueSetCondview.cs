/*
 * Hosts two double-input fields for the X and Z move values, filled from a
 * ParallelMoveValueSetCond by InitData; both fields' TextChange events reach one handler that
 * calls the base view's parameterless OnUpdateCondition.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet
{
    /// <summary>
    /// 座標移動処理の条件ビュー用の座標移動値設定条件ビュークラス
    /// </summary>
    public partial class CtlParallelMoveValueSetCondview : CtlConditionview
    {
        /// <summary>
        /// 生成します
        /// </summary>
        public CtlParallelMoveValueSetCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化パラメータを設定
        /// </summary>
        public void InitData(ParallelMoveValueSetCond obj)
        {
            // The fields exist only after the constructor's InitializeComponent, so InitData must
            // follow construction.
            ctlXMoveValue.InitData(obj.CheckXValue);
            ctlZMoveValue.InitData(obj.CheckZValue);
        }

        /// <summary>
        /// 入力値が変更されたときに条件の更新を通知します
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            OnUpdateCondition();
        }
    }
}
