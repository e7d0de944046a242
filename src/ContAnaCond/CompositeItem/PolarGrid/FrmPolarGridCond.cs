/*
 * Edits a polar grid condition in a dialog. InitData keeps a Clone of the caller's PolarGridCond
 * and hands that same object to ctlPolarGridCond, ApplyData rejects a zero angle pitch, and
 * GetData copies the held object back into a caller's instance. InitData must run before ApplyData
 * or GetData, since only it sets moPolarGridCond.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid
{
    /// <summary>
    /// グリッド条件設定(極座標グリッドのみ)
    /// </summary>
    public partial class FrmPolarGridCond : FormCondSetButtonBase
    {
        /// <summary>
        /// グリッドの条件
        /// </summary>
        PolarGridCond moPolarGridCond;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPolarGridCond()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the true set by the designer and the
            // help button stays hidden.
            HelpButtonVisible = false;
        }
        #region パブリック関数
        /// <summary>
        /// 条件画面表示初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(PolarGridCond obj)
        {
            moPolarGridCond = obj.Clone();
            ctlPolarGridCond.InitData(moPolarGridCond);
        }
        /// <summary>
        /// 条件取得
        /// </summary>
        /// <param name="obj"></param>
        public void GetData(PolarGridCond obj)
        {
            obj.Copy(moPolarGridCond);
        }
        #endregion
        #region プロテクテッド関数
        /// <summary>
        /// OK押下時の値反映
        /// </summary>
        protected override void ApplyData()
        {
            if (JudgeConstant.IsAngleZero(moPolarGridCond.PolarTypeGridCond.AnglePitch))
            {
                throw new TimsErrorException("E0106201");
            }
        }
        #endregion
    }
}
