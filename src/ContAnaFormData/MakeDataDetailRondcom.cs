/*
 * Builds detail-list entries for Rondcom measurements from a form's MeasRondcomInfo. An entry is
 * added only when RondConnectStart is set.
 */
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// 計算条件
    /// </summary>
    public class MakeDataDetailRondcom : MakeDataDetailContAna
    {
        /// <summary>
        /// The whole list is built in the constructor, so each instance reflects the data as it was
        /// at construction.
        /// </summary>
        public MakeDataDetailRondcom( FormDataContAna oData )
        {
            // Built from the FormDataContAna passed in, which must have MeasureData and
            // MeasRondcomInfo to read.
            MakeDetailList( oData );
        }

        /// <summary>
        /// ヘッダの一覧を作成
        /// </summary>
        private void MakeDetailList( FormDataContAna oData )
        {
            // Rondcom列ディスプレイ設定
            if ( oData.MeasureData.MeasRondcomInfo.RondConnectStart == true )
            {
                // Adds one row: the RondcomAxisTCounter detail type, its localized label, and the
                // counter formatted in the system time unit.
                Add( DataDetailTypeCont.RondcomAxisTCounter, ResManager.GetString( "Res_RondcomAxisTCounter" ), oData.MeasureData.MeasRondcomInfo.RondcomAxisTCounter_ToSystem() );
            }
        }
    }
}
