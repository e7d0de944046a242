/*
 * A condition panel for distance-and-ratio calculation that hosts one line-geometric radio button
 * control and loads that control's selection from the condition object's line-geometric check
 * type, converted to the check-enum interface.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio
{
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric;

    public partial class CtlDistanceAndRatioCalcCond : CondPanelBase
    {
        /// <summary>
        ///  初期化
        /// </summary>
        public CtlDistanceAndRatioCalcCond()
        {
            // This creates the radio button child, so it must run before InitData is called, which
            // uses that child.
            InitializeComponent();
        }

        /// <summary>
        /// 条件の初期化
        /// </summary>
        /// <param name="obj">条件値</param>
        public void InitData(DistanceAndRatioCalcCond obj)
        {
            // 補正有無
            this.ctlLineGeometricRadioButton.InitData((ICheckEnum)obj.LineGeometricCond.CheckType);
        }

        /// <summary>
        /// 条件の適用
        /// </summary>
        public override void ApplyData()
        {
        }
    }
}
