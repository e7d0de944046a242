/*
 * Shows a circle center pitch condition in three stacked designer controls: circle geometry,
 * circle calculation method, and abnormal point removal. InitData fills each control from the
 * matching sub-condition.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch
{
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>
    /// 円中心ピッチの条件画面
    /// </summary>
    public partial class CtlCircleCenterPitchCalcCond : CondPanelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCircleCenterPitchCalcCond()
        {
            // Creates the three controls that InitData fills.
            this.InitializeComponent();
        }

        /// <summary>
        /// 指定データを画面上に表示します。
        /// </summary>
        public void InitData(CircleCenterPitchCalcCond obj)
        {
            // The radio controls receive the CheckType of their sub-condition, not the whole
            // sub-condition.
            this.ctlCircleGeometricRadioButton.InitData(obj.CircleGeometricCond.CheckType);
            this.ctlCircleCalcMethodRadioButton.InitData(obj.CircleCalcMethodCond.CheckType);
            // Abnormal point removal takes the whole sub-condition.
            this.ctlAbnormalRemoveCond.InitData(obj.AbnormalRemoveCond);
        }
    }
}
