/*
 * Adds two rows, the measurement date and the time with seconds, both formatted by DateTimeManager
 * from the single MeasDate of the form data during construction.
 */
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.DateTime;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// 測定日時
    /// </summary>
    public class MakeDataDetailDate : MakeDataDetailContAna
    {
        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oData">data</param>
        public MakeDataDetailDate(FormDataContAna oData)
        {
            // Both rows exist once the constructor returns.
            this.MakeDetailList(oData);
        }

        #endregion Constractor

        #region PrivateMethod

        /// <summary>
        /// 詳細一覧作成
        /// </summary>
        /// <param name="oData">データ</param>
        private void MakeDetailList(FormDataContAna oData)
        {
            // 測定日
            this.Add(DataDetailTypeCont.MeasureDate, ResManager.GetString("Res_MeasureDate"), DateTimeManager.ToDateSystem(oData.MeasDate));
            // 測定時刻
            this.Add(DataDetailTypeCont.MeasureTime, ResManager.GetString("Res_MeasureTime"), DateTimeManager.ToTimeStringWithSecond(oData.MeasDate));
        }

        #endregion PrivateMethod


    }
}
