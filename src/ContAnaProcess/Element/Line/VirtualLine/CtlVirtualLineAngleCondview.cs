/*
 * Shows a virtual-line angle condition: InitData loads the angle value and reference-axis choice
 * into two child controls, and edits in either are forwarded to the base view's OnUpdateCondition.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.VirtualLine
{
    /// <summary>
    /// 仮想ラインエッジ検出角度条件画面
    /// </summary>
    public partial class CtlVirtualLineAngleCondview : CtlConditionview
    {
        /// <summary>
        /// 仮想ラインエッジ検出角度条件画面のデフォルトコンストラクタです。
        /// </summary>
        public CtlVirtualLineAngleCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 条件データから初期化する
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(VirtualLineAngleCond obj)
        {
            // obj and its LineReferenceAxisCond must be non-null, or a NullReferenceException is
            // thrown.
            this.ctlAngleValue.InitData(obj.CheckAngleValue);
            this.ctlLineReferenceAxisRadioButton.InitData(obj.LineReferenceAxisCond.CheckType);
        }

        /// <summary>
        /// The angle input's TextChange and the axis radio buttons' SelectedChanged both use this
        /// one handler.
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            OnUpdateCondition();
        }

    }
}
