/*
 * Edit view for a circle point's angle condition, holding one labelled numeric input built in the
 * designer. InitData binds that input to the condition's CheckAngleValue, and each text change in
 * it is forwarded to the parameterless OnUpdateCondition.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CirclePoint
{
    /// <summary>
    /// 円上の点条件設定ビュー（角度）
    /// </summary>
    public partial class CtlCirclePointAngleCondview 
        : ContAna.ContAnaFrame.Conditionview.CtlConditionview
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCirclePointAngleCondview()
        {
            // Must run before InitData, which reads the ctlAngleValue field this creates.
            InitializeComponent();
        }

        /// <summary>
        /// 設備データ初期化
        /// </summary>
        /// <param name="obj">円上の点条件（角度）</param>
        public void InitData(CirclePointAngleCond obj)
        {
            // 角度
            ctlAngleValue.InitData(obj.CheckAngleValue);
        }

        /// <summary>
        /// 条件パラメータ更新時イベント処理
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Wired to ctlAngleValue.TextChange; sender and arguments are dropped.
            OnUpdateCondition();
        }
    }
}
