/*
 * Shows a DisplayCondArray of five display settings as five CtlDisplayCond rows under a header,
 * and ties the leader row to the element-label row. InitData must come first, because LeaderEnable
 * reads the array stored there. EnabledSettings then sets each row's enabled state and records
 * whether the leader row came out enabled. After that, each element-label check change, through
 * the handler wired in the designer, enables the leader row only while the element label flag is
 * set; otherwise it disables the leader row and clears its flag.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray
{
    /// <summary>
    /// 表示
    /// </summary>
    public partial class CtlDisplayCondArray : UserControl
    {
        /// <summary>コンストラクタ</summary>
        public CtlDisplayCondArray()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kept from InitData; LeaderEnable reads its ElementLabel flag and writes false into its
        /// Leader flag.
        /// </summary>
        private DisplayCondArray moDisplayCondArray;    //!< 押当検査ツール部表示色設定
        /// <summary>
        /// False until EnabledSettings runs, so LeaderEnable does nothing before then, even if no
        /// array has been stored yet.
        /// </summary>
        private bool mtLeaderFlag;  //!< 引き出し線色設定有効フラグ

        /// <summary>初期化処理</summary>
        /// <param name="oDisplayCondArray">押当検査ツール部表示色設定</param>
        public void InitData(DisplayCondArray oDisplayCondArray)
        {
            // Stored before the rows are filled so that a later LeaderEnable call can reach the
            // same objects.
            moDisplayCondArray = oDisplayCondArray;

            this.ctlElementLabel.InitData(oDisplayCondArray.ElementLabel);
            this.ctlLeader.InitData(oDisplayCondArray.Leader);
            this.ctlGeometricElementPoint.InitData(oDisplayCondArray.GeometricElementPoint);
            this.ctlGeometricFigure.InitData(oDisplayCondArray.GeometricFigure);
            this.ctlCalcPoint.InitData(oDisplayCondArray.CalcPoint);

            //押当検査ツール配色表示の場合
            if (oDisplayCondArray.DisplayMode)
            {
                // DisplayMode true shows the header and all five rows.
                this.tlpDisplayCondTitle.Visible = true;
                this.ctlElementLabel.Visible = true;
                this.ctlLeader.Visible = true;
                this.ctlGeometricElementPoint.Visible = true;
                this.ctlGeometricFigure.Visible = true;
                this.ctlCalcPoint.Visible = true;
            }
            //色見本表示の場合
            else
            {
                // DisplayMode false hides the header and all five rows; their data is still loaded
                // above.
                this.tlpDisplayCondTitle.Visible = false;
                this.ctlElementLabel.Visible = false;
                this.ctlLeader.Visible = false;
                this.ctlGeometricElementPoint.Visible = false;
                this.ctlGeometricFigure.Visible = false;
                this.ctlCalcPoint.Visible = false;
            }
        }

        /// <summary>表示コントロールの有効／無効の設定</summary>
        /// <param name="oEnableCondArray">表示色のフラグ配列</param>
        public void EnabledSettings(DisplayCondArray oEnableCondArray)
        {
            ctlElementLabel.EnabledSettings(oEnableCondArray.ElementLabel.DisplayFlag);
            ctlLeader.EnabledSettings(oEnableCondArray.Leader.DisplayFlag);
            ctlGeometricElementPoint.EnabledSettings(oEnableCondArray.GeometricElementPoint.DisplayFlag);
            ctlGeometricFigure.EnabledSettings(oEnableCondArray.GeometricFigure.DisplayFlag);
            ctlCalcPoint.EnabledSettings(oEnableCondArray.CalcPoint.DisplayFlag);

            // Read before LeaderEnable runs, so the leader row being disabled there does not
            // change this snapshot. The leader row can then be enabled again when the element
            // label is checked later.
            mtLeaderFlag = this.ctlLeader.Enabled;
            this.LeaderEnable();
        }

        /// <summary>引き出し線の有効／無効取得</summary>
        private void LeaderEnable()
        {
            //有効／無効フラグがTrue場合
            if (this.mtLeaderFlag == true)
            {
                //要素ラベルにチェックがある場合
                if (this.moDisplayCondArray.ElementLabel.DisplayFlag == true)
                {
                    //引き出し線を有効
                    this.ctlLeader.Enabled = true;
                }
                else
                {
                    //引き出し線を無効
                    this.ctlLeader.Enabled = false;
                    //引き出し線のチェックをはずす
                    this.moDisplayCondArray.Leader.DisplayFlag = false;
                    // Reloads the leader row from the cleared flag so that its display matches the
                    // new value.
                    this.ctlLeader.InitData(this.moDisplayCondArray.Leader);
                }
            }
        }

        /// <summary>
        /// チェックボックスのチェックが変わった時に呼び出されます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlElementLabel_CheckedChangedEvent(object sender, EventArgs e)
        {
            // Checks the leader row again each time the element-label check changes.
            this.LeaderEnable();
        }
    }
}
