/*
 * Shows one checkbox for displaying coordinate and polar-coordinate differences as absolute
 * values; InitData loads it from AbsoluteDisplayCond.CheckAbsoluteFlag, the same flag
 * CtlAbsoluteDisplayCond uses, so only the label and resource key differ.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay
{
    /// <summary>
    /// 絶対値表示設定 ( 座標系の差を絶対値で表示 )のクラス
    /// </summary>
    public partial class CtlCoordAbsoluteDisplayCond : System.Windows.Forms.UserControl
    {
        public CtlCoordAbsoluteDisplayCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データ初期化処理
        /// </summary>
        /// <param name="obj">絶対値表示設定クラス</param>
        public void InitData(AbsoluteDisplayCond obj)
        {
            this.chkDoParameterCoordAbsoluteDisplay.InitData(obj.CheckAbsoluteFlag);
        }
    }
}
