/*
 * Shows error band settings in two side-by-side groups: four rectangular (XY absolute) limits and
 * six polar limits. All ten inputs are bound to one condition object. InitData always loads both
 * groups, then enables only the group that matches the error band mode.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand
{
    using System.Windows.Forms;

    /// <summary>
    /// 誤差帯条件コントロールクラスです
    /// </summary>
    public partial class CtlErrorBandCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlErrorBandCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化処理。誤差帯モードが XY/照合 の時は XY 絶対誤差、それ以外は極座標の値を使う
        /// </summary>
        /// <param name="obj">誤差帯条件</param>
        public void InitData(ErrorBandCond obj)
        {
            // Both groups are loaded even though only one is enabled, so the disabled group still
            // shows its stored values.
            this.ctlRectVerticalWidth.InitData(obj.CheckRectVerticalWidth);
            this.ctlRectVerticalHeight.InitData(obj.CheckRectVerticalHeight);
            this.ctlRectHorizontalWidth.InitData(obj.CheckRectHorizontalWidth);
            this.ctlRectHorizontalHeight.InitData(obj.CheckRectHorizontalHeight);
            this.ctlAngleRadius.InitData(obj.CheckAngleRadius);
            this.ctlAngleTheta.InitData(obj.CheckAngleTheta);
            this.ctlPolarVerticalWidth.InitData(obj.CheckPolarVerticalWidth);
            this.ctlPolarVerticalHeight.InitData(obj.CheckPolarVerticalHeight);
            this.ctlPolarHorizontalWidth.InitData(obj.CheckPolarHorizontalWidth);
            this.ctlPolarHorizontalHeight.InitData(obj.CheckPolarHorizontalHeight);
            // Rect and Collation choose the rectangular group, and every other mode chooses polar.
            // For example, Collation enables grbRect and disables grbPolar.
            bool tRect = obj.ErrorBandMode == E_ErrorBandMode.Rect || obj.ErrorBandMode == E_ErrorBandMode.Collation;
            this.grbRect.Enabled = tRect;
            this.grbPolar.Enabled = !tRect;
        }
    }
}
