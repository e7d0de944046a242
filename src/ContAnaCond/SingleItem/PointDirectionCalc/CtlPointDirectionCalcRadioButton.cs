namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointDirectionCalc
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

    /// <summary>
    /// 点の偏差方向（自動判別・X・Z）の選択コントロールクラスです
    /// </summary>
    public class CtlPointDirectionCalcRadioButton : MLangRadioButtonListGroupBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlPointDirectionCalcRadioButton() : base(
            "方向",
            "Res_PointDirectionCalc",
            typeof(PointDirectionCalcCond.E_DirectionType))
        {
        }
    }
}
