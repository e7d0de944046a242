/*
 * Rectangular grid dialog. InitData keeps a Clone of the caller's RectGridCond and passes it to
 * ctlRectGridCond, ApplyData rejects a zero polar angle pitch, and GetData copies the held object
 * back. InitData has to run first, as it alone sets moRectGridCond.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid
{
    /// <summary>
    /// 直交座標系グリッド条件
    /// </summary>
    public partial class FrmRectGridCond : FormCondSetButtonBase
    {

        /// <summary>
        /// グリッドの条件
        /// </summary>
        RectGridCond moRectGridCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmRectGridCond()
        {
            //コンポーネント初期化
            InitializeComponent();
            // Set after InitializeComponent so it replaces the designer's true and hides the help
            // button.
            HelpButtonVisible = false;
        }

        #region パブリック関数
        /// <summary>
        /// 条件画面表示初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(RectGridCond obj)
        {
            moRectGridCond = obj.Clone();
            ctlRectGridCond.InitData(moRectGridCond);

        }
        /// <summary>
        /// 条件取得
        /// </summary>
        /// <param name="obj"></param>
        public void GetData(RectGridCond obj)
        {
            obj.Copy(moRectGridCond);
        }
        #endregion

        #region プロテクテッド関数

        /// <summary>
        /// OK押下時の値反映
        /// </summary>
        protected override void ApplyData()
        {
            // 放射グリッドの角度ピッチが0判定
            if (JudgeConstant.IsAngleZero(moRectGridCond.PolarTypeGridCond.AnglePitch))
            {
                // Uses code E0106200, unlike the polar-only dialog's E0106201, and the rectangular
                // grid settings are not checked here.
                throw new TimsErrorException("E0106200");
            }
          
        }
        #endregion
    }
}
