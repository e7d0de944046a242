/*
 * Dialog that hosts one CtlToleranceTable control with OK, Cancel and Help buttons. The
 * constructor only builds the controls. Callers then call InitData, which sets the help map id and
 * passes the ToleranceGradeCond on to the embedded table, so InitData must follow construction.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor
{
    /// <summary>
    /// 照合・許容値の内部クラスです。
    /// </summary>
    public partial class FrmToleranceTableSelecter : FormCondSetButtonBase
    {
        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmToleranceTableSelecter()
        {
            // Creates ctlCollationTolerance, which InitData uses, so this must run before
            // InitData.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oToleranceGradeCond">元データ</param>
        internal void InitData(ToleranceGradeCond oToleranceGradeCond)
        {
            // Help
            this.MapId = 1613090000;

            // CtlToleranceTable初期化
            this.ctlCollationTolerance.InitData(oToleranceGradeCond);
        }
        #endregion
    }
}
