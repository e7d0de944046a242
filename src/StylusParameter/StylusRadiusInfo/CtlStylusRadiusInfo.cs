/*
 * Shows a stylus picture next to input boxes for arm length, arm height, Z coefficient, average
 * width and tip radius R1. InitData binds each box to a check object of MeasStylusRadiusInfo,
 * remembers the detector type and picks the picture. GetData later finishes the object using that
 * remembered type and the R1 visibility flag, so InitData must run before GetData. DisableItem
 * locks only the arm length, arm height and Z coefficient groups.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusRadiusInfo
{
    /// <summary>
    /// 測定子の半径関連設定コントロール
    /// </summary>
    public partial class CtlStylusRadiusInfo : UserControl
    {
        /// <summary>
        /// R1を有効にするか 表示上の問題で、不要な情報を非表示とする
        /// </summary>
        private bool mtStylusRadiusRVisible;

        /// <summary>
        /// 検出器の種類
        /// </summary>
        private E_DetectorContAna meDetectorContAna;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlStylusRadiusInfo()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 半径R1 表示フラグ
        /// </summary>
        public bool StylusRadiusRVisible
        {
            get
            {
                return mtStylusRadiusRVisible;
            }
            set
            {
                // The setter also shows or hides the R1 group, so the flag and the group stay in
                // step; GetData reads the same flag.
                mtStylusRadiusRVisible = value;
                this.grbStylusRadiusR.Visible = mtStylusRadiusRVisible;
            }
        }

        /// <summary>
        /// データをセットする
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(
            MeasStylusRadiusInfo obj,
            E_DetectorContAna eDetectorContAna,
            bool tStylusStylusDirection)
        {
            // Kept so that GetData can tell whether the average width was edited through the
            // surface-detector check object.
            meDetectorContAna = eDetectorContAna;

            txtArmLength.InitData(obj.CheckArmLength);
            txtArmHeight.InitData(obj.CheckArmHeigh);
            txtZCoefficient.InitData(obj.CheckZCoefficient);

            // The surface detector edits its own average width, CheckAvgWidthSurf; every other
            // detector edits CheckAvgWidth directly.
            if (meDetectorContAna == E_DetectorContAna.MeasDetectorSurf)
            {
                txtAvgWidth.InitData(obj.CheckAvgWidthSurf);
            }
            else
            {
                txtAvgWidth.InitData(obj.CheckAvgWidth);
            }

            txtRadiusR.InitData(obj.CheckStylusRadiusR1);

            SetImage(tStylusStylusDirection);
            // Set after the boxes are bound, so a later InitData can enable the Z coefficient
            // group again even after DisableItem turned it off.
            this.grbZCoefficient.Enabled = obj.IsZCoefficientAvailable;
        }


        /// <summary>
        /// コントロールを利用不可状態にする
        /// </summary>
        public void DisableItem()
        {
            this.grbArmLength.Enabled = false;
            this.grbArmHeight.Enabled = false;
            this.grbZCoefficient.Enabled = false;
        }

        /// <summary>
        /// SettingFormでデータチェックを行った後、呼ばれる。最後にオブジェクトに値をセットする
        /// </summary>
        /// <param name="obj"></param>
        public void GetData(MeasStylusRadiusInfo obj)
        {
            // For the surface detector the edited value sits in CheckAvgWidthSurf, so it is passed
            // into CheckAvgWidth, which other detectors bound directly in InitData.
            if (meDetectorContAna == E_DetectorContAna.MeasDetectorSurf)
            {
                obj.CheckAvgWidth.CopyCheckDouble(obj.CheckAvgWidthSurf);
            }

            // With the R1 box shown, one radius stands for all eleven: R2 to R11 each take R1's
            // value, e.g. R1 = 0.002 gives 0.002 in all ten.
            if (mtStylusRadiusRVisible)
            {
                obj.StylusRadiusR2 = obj.StylusRadiusR1;
                obj.StylusRadiusR3 = obj.StylusRadiusR1;
                obj.StylusRadiusR4 = obj.StylusRadiusR1;
                obj.StylusRadiusR5 = obj.StylusRadiusR1;
                obj.StylusRadiusR6 = obj.StylusRadiusR1;
                obj.StylusRadiusR7 = obj.StylusRadiusR1;
                obj.StylusRadiusR8 = obj.StylusRadiusR1;
                obj.StylusRadiusR9 = obj.StylusRadiusR1;
                obj.StylusRadiusR10 = obj.StylusRadiusR1;
                obj.StylusRadiusR11 = obj.StylusRadiusR1;
            }
        }


        /// <summary>
        /// 測定子の半径情報に表示する画像をセットする
        /// </summary>
        /// <param name="tStylusStylusDirection"></param>
        private void SetImage(bool tStylusStylusDirection)
        {
            // true selects the lower-facing picture, false the upper one.
            if (tStylusStylusDirection)
            {
                this.picStylusRadius.Image = Properties.Resources.DetectorLhLv_Lower;
            }
            else
            {
                this.picStylusRadius.Image = Properties.Resources.DetectorLhLv_Upper;
            }
        }


    }
}
