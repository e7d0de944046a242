/*
 * Dialog that edits a collation display condition through the hosted control. InitData clones the
 * caller's condition and hands the clone to the control; GetData copies that clone into an object
 * the caller supplies, so GetData needs InitData to have run first. ApplyData does nothing here.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    /// <summary>
    /// 表示設定(照合図)条件入力画面
    /// </summary>
    public partial class FrmFormDisplayCollationCond : FormCondSetButtonBase
    {
        /// <summary>表示設定(照合図)条件</summary>
        private FormDisplayCollationCond moFormDisplayCollationCond;

        /// <summary>コンストラクタ</summary>
        public FrmFormDisplayCollationCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj">表示設定(照合図)条件</param>
        /// <param name="iNominalDataPoint">指定点数（設計値すべての表示）</param>
        /// <param name="tRecalcManual">再計算設定判定</param>
        public void InitData(FormDisplayCollationCond obj, int iNominalDataPoint, bool tRecalcManual)
        {
            // The control is given the clone, not the caller's object, and GetData later copies
            // from this same clone.
            this.moFormDisplayCollationCond = obj.Clone();

            this.ctlFormDisplayCollationCond.InitData(this.moFormDisplayCollationCond, iNominalDataPoint, tRecalcManual);
        }

        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="obj">表示設定(照合図)条件</param>
        public void GetData(FormDisplayCollationCond obj)
        {
            // Copies the clone's contents into obj instead of returning a new object.
            obj.Copy(this.moFormDisplayCollationCond);
        }

        /// <summary>
        /// 適用
        /// </summary>
        protected override void ApplyData()
        {
        }
    }
}
