/*
 * Holds a composition form count, kept in a CheckInt, together with a FormDataCollectionList of
 * form data. CheckData validates only the list, and Copy takes the count and then the list
 * contents from another instance.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber
{
    /// <summary>
    /// 合成形状データ条件
    /// </summary>
    public class FormDataNumberCond
    {
        #region プロパティ

        /// <summary>
        /// 合成形状数チェック値
        /// </summary>
        public CheckInt CheckCompositionFormNumber
        {
            get { return moCheckCompositionFormNumber; }
        }

        /// <summary>
        /// 合成形状数
        /// </summary>
        public int CompositionFormNumber
        {
            // Reads and writes go through the CheckInt's Data, so this property and
            // CheckCompositionFormNumber always show the same value.
            get { return moCheckCompositionFormNumber.Data; }
            set { moCheckCompositionFormNumber.Data = value; }
        }

        public FormDataCollectionList FormDataCollectionList
        {
            get { return moFormDataCollectionList; }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// 合成形状数
        /// </summary>
        private readonly CheckInt moCheckCompositionFormNumber = new CheckInt(1, 0, 10, "");

        /// <summary>
        /// 形状データ収集リスト
        /// </summary>
        private FormDataCollectionList moFormDataCollectionList = new FormDataCollectionList();

        #endregion

        #region コンストラクタ

        public FormDataNumberCond()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            // Only the collection list is checked here; the composition count itself is not
            // validated by this method.
            FormDataCollectionList.CheckData();
        }

        public void Copy(FormDataNumberCond obj)
        {
            // The count is assigned first, then this instance's own list object receives the other
            // list through its Copy, so the list reference held here is kept.
            CompositionFormNumber = obj.CompositionFormNumber;
            FormDataCollectionList.Copy(obj.FormDataCollectionList);
        }

        #endregion
    }
}
