/*
 * Shows a line pitch condition in three stacked designer controls: line calculation method,
 * abnormal point removal, and absolute display. InitData fills each control from the matching
 * sub-condition.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 直線ピッチの条件画面
    /// </summary>
    public partial class CtlLinePitchCalcCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLinePitchCalcCond()
        {
            // Creates the controls used by InitData; it must run first.
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(LinePitchCalcCond obj)
        {
            // The radio control gets only the CheckType; the other two controls get whole
            // sub-conditions.
            this.ctlLineCalcMethodRadioButton.InitData(obj.LineCalcMethodCond.CheckType);
            this.ctlAbnormalRemoveCond.InitData(obj.AbnormalRemoveCond);
            this.ctlAbsoluteDisplayCond.InitData(obj.AbsoluteDisplayCond);
        }
    }
}
