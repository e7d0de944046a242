/*
 * Binds a λs filter condition to three editors for filter type, cut-off value and robust spline
 * condition, and keeps the robust spline editor's visibility in step with the condition's filter
 * type. The handler does nothing until InitData has stored a condition.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter
{
    using System;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// λsフィルタ条件コントロールクラスです
    /// </summary>
    public partial class CtlLambdaSFilterCond : CondPanelBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlLambdaSFilterCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// λsフィルタ条件
        /// </summary>
        private LambdaSFilterCond moLambdaSFilterCond;

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">λsフィルタ条件</param>
        public void InitData(LambdaSFilterCond obj)
        {
            this.moLambdaSFilterCond = obj;
            this.ctlFilterType.InitData(obj.TypeCond.CheckType);
            this.ctlCutOffValue.InitData(obj.CutOffCond.CheckCoutOffValue);
            this.ctlRobustSplineCond.InitData(obj.RobustSplineCond);
            // Runs the handler once so the robust spline visibility matches the loaded type
            // without waiting for a user change.
            this.ctlFilterType_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// フィルタ種別に合わせてロバストスプラインの入力を切り替えます。
        /// </summary>
        private void ctlFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.moLambdaSFilterCond != null)
            {
                this.ctlRobustSplineCond.SetVisible(this.moLambdaSFilterCond.TypeCond.Type);
            }
        }
    }
}
