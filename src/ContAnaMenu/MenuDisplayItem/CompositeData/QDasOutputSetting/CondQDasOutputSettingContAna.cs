/*
 * Holds the QDas output setting for a contour analysis form; its only state is a reference to the
 * ContAnaManager to output. The reference is excluded from binary and XML serialization. It is
 * persisted instead as the form's position in the document. DocSave writes that index to a file
 * under the save path, and DocLoad reads it back and looks the form up in the document's
 * FormDataList. Clone, CopyAll and CloneAll build copies through the interface.
 */
using System;
using System.IO;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CompositeData.QDasOutputSetting
{
    /// <summary>
    /// QDas条件
    /// </summary>
    [Serializable]
    public class CondQDasOutputSettingContAna : IQDasOutputSetting
    {
        /// <summary>
        /// 帳票データ
        /// </summary>
        [NonSerialized]
        private ContAnaManager moFormData;

        /// <summary>
        /// データの種類
        /// </summary>
        public E_DataType DataType
        {
            get
            {
                // A fixed value that does not depend on any state of the setting.
                return E_DataType.ONLY_CONTOUR_ANALY;
            }
        }

        /// <summary>
        /// QDAS出力を行う帳票取得設定
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IAnalysisResultData FormData
        {
            get { return moFormData; }
            // The cast accepts null but throws InvalidCastException for any non-null value that is
            // not a ContAnaManager.
            set { moFormData = (ContAnaManager)value; }
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oCond">比較条件</param>
        public void Copy(IQDasOutputSetting oCond)
        {
        }

        /// <summary>
        /// 全コピー
        /// </summary>
        /// <param name="oCond">比較条件</param>
        public void CopyAll(IQDasOutputSetting oCond)
        {
            // Copies only the reference, so both settings then point to the same form.
            FormData = oCond.FormData;
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製データ</returns>
        public IQDasOutputSetting Clone()
        {
            CondQDasOutputSettingContAna oData = new CondQDasOutputSettingContAna();
            // Copy copies nothing, so the clone starts with FormData unset; CloneAll is the
            // variant that carries the form across.
            oData.Copy(this);
            return oData;
        }

        /// <summary>
        /// 条件複製(全条件)
        /// </summary>
        /// <returns>複製データ</returns>
        public IQDasOutputSetting CloneAll()
        {
            CondQDasOutputSettingContAna oData = new CondQDasOutputSettingContAna();
            oData.CopyAll(this);
            return oData;
        }

        /// <summary>
        /// 条件コピー(パラメータ条件のみ)
        /// </summary>
        /// <param name="oCond">条件</param>
        public void CopyParamCond(IQDasOutputSetting oCond)
        {
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="oStreamCont">Streamコントローラ</param>
        /// <param name="sSavePath">格納先パス</param>
        /// <param name="oDocument">ドキュメント</param>
        public void DocLoad(DocStreamController oStreamCont, string sSavePath, Document.Elements.Document oDocument)
        {
            int iLoadIndex;
            // The file name comes from SystemFileName.FormDataIndexFileName and is joined with a
            // backslash, matching the path that DocSave writes.
            using (Stream oReader = oStreamCont.GetReader(sSavePath + "\\" + SystemFileName.FormDataIndexFileName()))
            {
                iLoadIndex = (int)TimsXmlSerializer.DeserializeObject(oReader, typeof(int));
            }

            // The stored index must fall inside FormDataList as loaded. A form at that index that
            // is not an IAnalysisResultData gives null, and the setter keeps that null.
            FormData = oDocument.FormDataList[iLoadIndex] as IAnalysisResultData;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="oStreamCont">Streamコントローラ</param>
        /// <param name="sSavePath">格納先パス</param>
        /// <param name="oDocument">ドキュメント</param>
        public void DocSave(DocStreamController oStreamCont, string sSavePath, Document.Elements.Document oDocument)
        {
            // FormData must be set before saving. For example, if GetDataIndex returns 3, DocLoad
            // later reads 3 and takes FormDataList[3].
            int iIndex = FormData.GetDataIndex(oDocument);

            using (Stream oWriter = oStreamCont.GetWriter(sSavePath + "\\" + SystemFileName.FormDataIndexFileName()))
            {
                TimsXmlSerializer.SerializeObject(oWriter, iIndex);
            }
        }

        #region ISelrazoFrame メンバ

        /// <summary>
        /// フレーム情報更新
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public void UpdateFrame(VersionInfo oVersionInfo)
        {
        }

        #endregion
    }
}
