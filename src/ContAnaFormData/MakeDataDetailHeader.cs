/*
 * Builds the title/value rows shown in a header detail area for one form data object. The
 * constructor stores an import file name and then fills the rows from the data. Every data kind
 * gets a name row and a label row. Minute data adds its reference data and pitch count, imported
 * data adds the file name, and process data adds its target name plus one pitch row when it
 * reports exactly one header detail.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// ヘッダ詳細ボタン表示管理クラス
    /// </summary>
    public class MakeDataDetailHeader : MakeDataDetailContAna
    {
        /// <summary>
        /// Read only by the import file name row, so it must be set before MakeDetailList runs; the
        /// one-argument constructor passes an empty string, so that row still appears with an empty
        /// value.
        /// </summary>
        private string msImportFileName = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oData">FormDataElement</param>
        public MakeDataDetailHeader(AbstractFormData oData) :
            this(oData, string.Empty)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oData">FormDataElement</param>
        /// <param name="sImportFileName">ファイル名</param>
        public MakeDataDetailHeader(AbstractFormData oData, string sImportFileName)
        {
            msImportFileName = sImportFileName;

            MakeDetailList(oData);
        }

        /// <summary>
        /// 詳細リスト作成
        /// </summary>
        /// <param name="oData">対象データ</param>
        private void MakeDetailList(AbstractFormData oData)
        {
            Add(DataDetailTypeCont.DataName, ResManager.GetString("Res_DataName"), oData.DisplayNameForDetailArea);
            Add(DataDetailTypeCont.Label, ResManager.GetString("Res_Label"), oData.UserLabel);

            //微細段差データだったら、参照データとピッチ数追加
            if (oData.FormData == E_FormData.MinuteFormData)
            {
                // The cast assumes minute data objects are ContAnaManager; any other type throws
                // InvalidCastException.
                ContAnaManager oContAnaMgr = (ContAnaManager)oData;
                // RectSelectFormNumber both selects the reference data here and is shown as the
                // pitch count on the next row.
                Add(DataDetailTypeCont.ReferenceDataName, ResManager.GetString("Res_ReferenceDataName"), oContAnaMgr.ConnectData(oContAnaMgr.FormDataManager.RectSelectFormNumber).DisplayNameForError);
                Add(DataDetailTypeCont.MinutePitch      , ResManager.GetString("Res_CalculationNumber"    ), oContAnaMgr.FormDataManager.RectSelectFormNumber.ToString());
            }

            //インポートファイル名追加
            if (oData.FormData == E_FormData.ImportData)
            {
                Add(DataDetailTypeCont.ImportFileName, ResManager.GetString("Res_FileName"), msImportFileName);
            }

            if (oData.FormData == E_FormData.ProcessFormData)
            {
                // as yields null for other types, which skips both the reference row and the pitch
                // row below.
                IFormProcessDataCont oProcessData = oData as IFormProcessDataCont;
                DataDetailListCollection oDetailList = null;

                if (oProcessData != null)
                {
                    Add(DataDetailTypeCont.ReferenceDataName, ResManager.GetString("Res_ReferenceDataName"), oProcessData.TargetDataName);
                    oDetailList = oProcessData.ProcessHeaderDetail();
                }

                // A null list or one with several entries adds nothing; only a single entry is
                // copied, under the LinePitch type with its own title.
                if (oDetailList != null && oDetailList.Count == 1)
                {
                    Add(DataDetailTypeCont.LinePitch, oDetailList[0].Title, oDetailList[0].Value);
                }
            }
        }
    }
}
