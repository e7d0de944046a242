/*
 * Adds measurement date and time rows for nominal data. The Date and Time texts are joined with a
 * space and parsed, and DateTimeManager formats the result the same way as for measured form data.
 * If parsing fails, both rows are still added with empty values.
 */
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.DateTime;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// MakeDataDetailDateforNominal
    /// </summary>
    public class MakeDataDetailDateNominal : MakeDataDetailContAna
    {
        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oData">data</param>
        public MakeDataDetailDateNominal(AbstractNominalData oData)
        {
            this.MakeDetailList(oData);
        }

        #endregion Constractor

        #region PrivateMethod

        /// <summary>
        /// 詳細一覧作成
        /// </summary>
        /// <param name="oData">データ</param>
        private void MakeDetailList(AbstractNominalData oData)
        {
            // The empty defaults are what the rows show when parsing below fails, so the two rows
            // are always present.
            var sMeasureDate = string.Empty;
            var sMeasureTime = string.Empty;

            // 指令書登録情報の測定日時を格納
            DateTime d;
            // TryParse never throws here; on failure it leaves both strings empty. The parse
            // depends on the combined text matching a date-time format that DateTime.TryParse
            // accepts.
            if (DateTime.TryParse(oData.Date + " " + oData.Time, out d))
            {
                sMeasureDate = DateTimeManager.ToDateSystem(d);
                sMeasureTime = DateTimeManager.ToTimeStringWithSecond(d);
            }

            // 測定日
            this.Add(DataDetailTypeCont.MeasureDate, ResManager.GetString("Res_MeasureDate"), sMeasureDate);

            // 測定時刻
            this.Add(DataDetailTypeCont.MeasureTime, ResManager.GetString("Res_MeasureTime"), sMeasureTime);
        }

        #endregion PrivateMethod


    }
}
