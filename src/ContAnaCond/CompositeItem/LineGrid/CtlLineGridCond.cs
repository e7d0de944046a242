/*
 * Combines a line-type grid editor with a grid-standard radio selector: InitData loads both from
 * one LineGridCond, and each radio change resends the chosen standard to the grid editor.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid
{
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;

    /// <summary>
    /// 直線グリッド条件入力コンポーネント
    /// </summary>
    public partial class CtlLineGridCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLineGridCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">グリッド条件</param>
        public void InitData(LineGridCond obj)
        {
            // The grid editor gets WorkStandard as its grid type here, while the stored CheckType
            // goes to the radio control.
            ctlRectTypeGridCond.InitData(obj.LineTypeGridCond, GridStandardCond.E_GridType.WorkStandard);
            ctlGridStandardTypeRadioButton.InitData(obj.GridStandardCond.CheckType);
        }

        /// <summary>
        /// Hooked to SelectedChanged in the designer.
        /// </summary>
        private void rdbGridStandard_Changed(object sender, System.EventArgs e)
        {
            ctlRectTypeGridCond.SetGridStandardType(ctlGridStandardTypeRadioButton.SelectValue);
        }
    }
}
