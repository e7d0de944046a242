/*
 * Collects detail entries, each a title and value pair, for form data, keeping every entry both in
 * a dictionary keyed by DataDetailTypeCont and in an ordered DataDetailListCollection. The
 * abstract base supplies Add, getters over the live collections, and MakeAddDictionary for merging
 * into a caller's dictionary. MakeDataDetailProcess fills the entries in its constructor from a
 * process form data object.
 */
#region using
using System.Collections.Generic;
using System.ComponentModel.Design;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// DataDetail作成クラス
    /// 基底クラス
    /// </summary>
    public abstract class MakeDataDetailContAna
    {
        /// <summary>
        /// Dictionary作成関数
        /// </summary>
        /// <param name="eDetailKey">キー</param>
        /// <param name="sTitle">詳細情報名称</param>
        /// <param name="sValue">データ文字列</param>
        public void Add(DataDetailTypeCont eDetailKey, string sTitle, string sValue)
        {
            DataDetail o_DataDetail = new DataDetail(sTitle,sValue);
            // The dictionary add runs first, so a key already present throws ArgumentException
            // before the list is touched, leaving both collections unchanged.
            m_DetailDictionary.Add(eDetailKey, o_DataDetail);
            m_DetailList.Add(o_DataDetail);
        }
        /// <summary>
        /// Dictionaryのgetterプロパティ
        /// </summary>
        public Dictionary<DataDetailTypeCont, DataDetail> GetDetailDictionary
        {
            get
            {
                // Returns the live dictionary, not a copy; changes the caller makes show up in
                // this object.
                return m_DetailDictionary;
            }
        }
        /// <summary>
        /// getterプロパティ 
        /// </summary>
        public DataDetailListCollection GetDetailList
        {
            get
            {
                return this.m_DetailList;
            }
        }
        /// <summary>
        /// Dictionary追加用
        /// </summary>
        /// <param name="oDataDetailDictionary">追加先Dictionary</param>
        public void MakeAddDictionary(Dictionary<DataDetailTypeCont, DataDetail> oDataDetailDictionary)
        {
            foreach (DataDetailTypeCont eDetailKey in m_DetailDictionary.Keys)
            {
                // Uses Add, so a key already in the target throws ArgumentException; entries
                // merged before that key stay in the target.
                oDataDetailDictionary.Add(eDetailKey, m_DetailDictionary[eDetailKey]);
            }
        }

        #region メンバ
        /// <summary>
        /// 詳細情報管理ディクショナリ
        /// </summary>
        private Dictionary<DataDetailTypeCont, DataDetail> m_DetailDictionary
                                        = new Dictionary<DataDetailTypeCont, DataDetail>();
        /// <summary>
        /// 詳細情報Collection
        /// </summary>
        private DataDetailListCollection m_DetailList
                                        = new DataDetailListCollection();
        #endregion
    }

    /// <summary>
    /// DataDetail作成クラス
    /// ProcessFormData用生成クラス
    /// </summary>
    public class MakeDataDetailProcess : MakeDataDetailContAna
    {
        public MakeDataDetailProcess(FormDataContAna oData)
        {
            // The base class field initializers have already run when this body executes, so both
            // collections exist before MakeDetailList calls Add.
            MakeDetailList(oData);
        }

        /// <summary>
        /// 詳細情報Dictionary作成関数
        /// 保存するデータを詳細情報に登録する
        /// </summary>
        private void MakeDetailList(FormDataContAna oData)
        {
            // Any other FormDataContAna type, or null, makes the cast yield null and leaves the
            // detail list empty.
            ProcessDataNoPool oProcessFormData = oData as ProcessDataNoPool;  //ProcessDataにキャストして処理
            if (oProcessFormData != null)
            {
                // At most one entry is added, under key vName: a localized lead-angle projection
                // title, with the value text looked up from the resource key attached to the
                // groove algorithm enum value; None adds nothing.
                if (oProcessFormData.GrooveCalcType != E_GrooveCalcAlgorithm.None)
                {
                    // 角度方向溝まで描く(変換)
                    Add(DataDetailTypeCont.vName,
                        ResManager.GetString("Res_LeadAngleProjection"),
                        ResManager.GetString(EnumResKeyAttribute.GetResKeyAttribute(oProcessFormData.GrooveCalcType).ResKey));
                }
            }
        }
    }
}
