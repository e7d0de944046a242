/*
 * Edits a polar grid condition together with its grid standard type. InitData fills both child
 * controls from a PolarGridCond, starting the grid editor on WorkStandard; after that, each radio
 * selection change passes the selected value on to the grid editor.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid
{
    public partial class CtlPolarGridCond : System.Windows.Forms.UserControl
    {
        // 初期化
        public CtlPolarGridCond()
        {
            // Creates both child controls and hooks the radio buttons' SelectedChanged event to
            // rdbGridStandard_Changed.
            InitializeComponent();
        }

        // 初期化
        public void InitData(PolarGridCond obj)
        {
            // 極座標グリッド情報
            ctlPolarTypeGridCond.InitData(
                obj.PolarTypeGridCond,
                GridStandardCond.E_GridType.WorkStandard);

            // グリッド規格種別ラジオボタン
            ctlGridStandardTypeRadioButton.InitData(obj.GridStandardCond.CheckType);
        }

        /// <summary>
        /// グリッド規格種別ラジオボタン変更時イベントハンドラ
        /// </summary>
        private void rdbGridStandard_Changed(object sender, System.EventArgs e)
        {
            // Passes the current radio selection on so the grid editor follows the chosen
            // standard.
            ctlPolarTypeGridCond.SetGridStandardType(ctlGridStandardTypeRadioButton.SelectValue);
        }
    }
}
