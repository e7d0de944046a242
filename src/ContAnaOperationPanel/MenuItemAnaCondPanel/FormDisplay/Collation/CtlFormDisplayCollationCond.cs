/*
 * Loads one collation display condition into five line-style rows and the design-value pitch combo
 * box. InitData gives each row the style condition for its collation line through
 * SetFormDataCollationCond, then passes the same condition and point count to the combo. The child
 * controls exist only after the constructor's InitializeComponent call, so InitData must come
 * after construction.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    using System.Windows.Forms;

    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using Brasanor.Selrazo.Attributes;

    /// <summary>
    /// 表示設定(照合図)データ取得のコントロール
    /// </summary>
    public partial class CtlFormDisplayCollationCond : UserControl
    {
        /// <summary>コンストラクタ</summary>
        public CtlFormDisplayCollationCond()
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
            // Each row is paired here with one line value, and that value picks both its caption
            // and its style; pairing a row with another value would load that line's style into
            // it.
            this.SetFormDataCollationCond(obj, this.ctlFormDataCollationDiffCurb, E_CollationLine.DiffCurb);
            this.SetFormDataCollationCond(obj, this.ctlFormDataCollationDiffDesign, E_CollationLine.DiffDesign);
            this.SetFormDataCollationCond(obj, this.ctlFormDataCollationUpper, E_CollationLine.DiffMaxBand);
            this.SetFormDataCollationCond(obj, this.ctlFormDataCollationLower, E_CollationLine.DiffMinBand);
            this.SetFormDataCollationCond(obj, this.ctlFormDataCollationDiffLine, E_CollationLine.DiffLine);
            this.cboDispPitch.InitData(obj, iNominalDataPoint);
            // With manual recalculation the combo keeps the value InitData gave it but stays
            // disabled; nothing in this control enables it again.
            if (tRecalcManual)
            {
                // 再計算設定が手動の場合はコンボ固定
                this.cboDispPitch.Enabled = false;
            }
        }

        /// <summary>
        /// 表示･スタイル設定情報セット
        /// </summary>
        /// <param name="oCollation">表示設定(照合図)条件</param>
        /// <param name="oCtl">表示設定(照合図）条件コントロール</param>
        /// <param name="eCollationLine">表示設定(照合図)ライン</param>
        private void SetFormDataCollationCond(
            FormDisplayCollationCond oCollation, 
            CtlFormDataCollationCond oCtl, 
            E_CollationLine eCollationLine)
        {
            // The label key comes from the enum value's attribute and replaces the LabelResKey set
            // in the designer, so the caption follows the line being loaded.
            oCtl.LabelResKey = EnumResKeyAttribute.GetResKeyAttribute(eCollationLine).ResKey;
            oCtl.InitData(oCollation.StyleCond(eCollationLine));
        }
    }
}
