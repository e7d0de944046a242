/*
 * Maps an index to a resource key string. Index 0 gives the design-value key, and indexes 1
 * through 10 give the measure-data keys whose number equals the index.
 */
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// フォームデータのリソースキー一覧
    /// </summary>
    public class FormDataResKeyArray
    {
        /// <summary>
        /// Filled once in the constructor with 11 entries and never changed afterwards, so the
        /// valid indexes are 0 to 10. Each instance builds its own list.
        /// </summary>
        private List<string> moFormResKeyList = new List<string>();
        public FormDataResKeyArray()
        {
            this.moFormResKeyList.Add("Res_DesignValueData");
            this.moFormResKeyList.Add("Res_MeasureData1");
            this.moFormResKeyList.Add("Res_MeasureData2");
            this.moFormResKeyList.Add("Res_MeasureData3");
            this.moFormResKeyList.Add("Res_MeasureData4");
            this.moFormResKeyList.Add("Res_MeasureData5");
            this.moFormResKeyList.Add("Res_MeasureData6");
            this.moFormResKeyList.Add("Res_MeasureData7");
            this.moFormResKeyList.Add("Res_MeasureData8");
            this.moFormResKeyList.Add("Res_MeasureData9");
            this.moFormResKeyList.Add("Res_MeasureData10");
        }

        /// <summary>
        /// リソースキーを取得します
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>リソースキー</returns>
        public string GetResKey(int index)
        {
            // List indexing throws ArgumentOutOfRangeException for an index below 0 or above 10.
            // For example, index 3 returns Res_MeasureData3 and index 0 returns
            // Res_DesignValueData.
            return this.moFormResKeyList[index];
        }
    }
}
