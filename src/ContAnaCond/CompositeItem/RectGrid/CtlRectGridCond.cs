using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid
{
    /// <summary>
    /// グリッド条件入力欄
    /// </summary>
    public partial class CtlRectGridCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlRectGridCond()
        {
            //コンポーネント初期化
            InitializeComponent();
        }

        #region パブリック関数
        /// <summary>
        /// 条件画面表示初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(RectGridCond obj)
        {
            // 格子グリッド設定初期化
            ctlRectTypeGridCond.InitData(obj.RectTypeGridCond, GridStandardCond.E_GridType.WorkStandard);
            // 放射グリッド設定初期化
            ctlPolarTypeGridCond.InitData(obj.PolarTypeGridCond, GridStandardCond.E_GridType.WorkStandard);
            // グリッド基準初期化
            ctlGridStandardTypeRadioButton.InitData(obj.GridStandardCond.CheckType);
        }
        #endregion
        #region プライベート関数

        /// <summary>
        /// グリッド基準ラジオボタンの値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbGridStandard_Changed(object sender, EventArgs e)
        {
            // Both the rectangular and the polar grid controls follow the selected standard.
            ctlRectTypeGridCond.SetGridStandardType(ctlGridStandardTypeRadioButton.SelectValue);
            ctlPolarTypeGridCond.SetGridStandardType(ctlGridStandardTypeRadioButton.SelectValue);
        }

        #endregion
    }
}
