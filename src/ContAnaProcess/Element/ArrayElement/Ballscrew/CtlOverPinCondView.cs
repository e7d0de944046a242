/*
 * Shows overpin conditions as an inclination check box above a circle-radius sub-view, and
 * forwards a change in either to one update call.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew {
    /*--- オーバーピン用コンディションビューコントロールクラス ---*/
    public partial class CtlOverPinCondView : ContAnaFrame.Conditionview.CtlConditionview {
        public CtlOverPinCondView() {
            this.InitializeComponent();
        }

        public void InitData(OverPinCond oOverPinCond, BSCircleRadiusCond oBSCircleRadiusCond) {
            this.chkInclinationExists.InitData(oOverPinCond.CheckInclinationFlag);
            this.ctlBSCircleRadiusCondview.InitData(oBSCircleRadiusCond);
        }

        /// <summary>
        /// Both events wired in the designer arrive here and are passed on to the parameterless
        /// overload.
        /// </summary>
        private void OnUpdateCondition(object sender, System.EventArgs e) { this.OnUpdateCondition(); }
    }
}
