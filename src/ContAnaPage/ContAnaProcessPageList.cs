/*
 * Keeps one ProcessPage per function type in List, together with the selected function type held
 * in a CheckEnum. Concrete subclasses fill List in their constructors, and everything else here
 * works on those fixed entries. XML loading and Copy write into the existing pages by key instead
 * of adding or replacing them, and Clone rebuilds through the parameterless constructor before
 * copying. The lookup methods scan only pages that are ContAnaProcessPage and search each one's
 * own process list by analysis process type.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage
{
    using System;
    using System.Xml.Serialization;
    using Brasanor.Selrazo.Tims.SerializationTools.Collections;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

    /// <summary>
    /// プロセス機能リスト
    /// </summary>
    [Serializable]
    public abstract class ContAnaProcessPageList
    {
        #region 機能種別

        #region 選択中機能

        /// <summary>
        /// 選択中機能種別
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_FunctionProcessType> moCheckSelectFunctionType = null;

        /// <summary>
        /// 選択中機能種別
        /// </summary>
        public CheckEnum<E_FunctionProcessType> CheckSelectFunctionType
        {
            get { return this.moCheckSelectFunctionType; }
        }

        /// <summary>
        /// 選択中機能種別
        /// </summary>
        [XmlElement(ElementName = "SelectFunctionType")]
        public E_FunctionProcessType SelectFunctionType
        {
            // Serialized through this property because the CheckEnum field is marked
            // NonSerialized; reads and writes go straight to the wrapper's Data.
            get { return this.moCheckSelectFunctionType.Data; }
            set { this.moCheckSelectFunctionType.Data = value; }
        }
        #endregion
        #endregion

        #region アクセス
        #region シリアライズ

        /// <summary>
        /// Listのシリアライズ用
        /// </summary>
        [XmlElement(ElementName = "List")]
        public SerializableDictionary<E_FunctionProcessType, ProcessPage> SerializeOnly_List
        {
            get { return this.moList; }
            set
            {
                // Each loaded key must already exist in List, since the indexer is used instead of
                // Add. Loaded pages are copied into the ones the constructor created, so the page
                // instances themselves never change.
                foreach (var eType in value.Keys)
                {
                    this.List[eType].Copy(value[eType]);
                }
            }
        }
        #endregion

        #region List

        /// <summary>
        /// 機能リスト
        /// </summary>
        private SerializableDictionary<E_FunctionProcessType, ProcessPage> moList = new SerializableDictionary<E_FunctionProcessType, ProcessPage>();

        /// <summary>
        /// 機能リスト
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<E_FunctionProcessType, ProcessPage> List
        {
            get { return this.moList; }
        }
        #endregion
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eFunctionType">機能種別</param>
        protected ContAnaProcessPageList(E_FunctionProcessType eFunctionType)
        {
            // The wrapper is created here and the field is readonly, so SelectFunctionType can be
            // read or set at any later time.
            this.moCheckSelectFunctionType = new CheckEnum<E_FunctionProcessType>(eFunctionType);
        }
        #endregion

        #region インスタンス作成

        /// <summary>
        /// インスタンスを作成する
        /// </summary>
        /// <returns>インスタンス</returns>
        public ContAnaProcessPageList Clone()
        {
            var oType = this.GetType();
            // Clone needs the concrete subclass to have a public parameterless constructor;
            // GetConstructor returns null otherwise and the Invoke call fails.
            var oConstructor = oType.GetConstructor(Type.EmptyTypes);
            var oInstance = (ContAnaProcessPageList)oConstructor.Invoke(null);
            // The new instance already holds the pages its constructor created, so Copy only has
            // to transfer their contents.
            oInstance.Copy(this);

            return oInstance;
        }
        #endregion

        #region 基幹処理
        #region チェックデータ

        /// <summary>
        /// チェックデータ
        /// </summary>
        public virtual void CheckData()
        {
            // 全ての機能のチェックデータを行う
            foreach (var item in this.List)
            {
                item.Value.CheckData();
            }
        }
        #endregion

        #region データ反映

        /// <summary>
        /// データ反映
        /// </summary>
        /// <param name="obj">コピー元データ</param>
        public virtual void Copy(ContAnaProcessPageList obj)
        {
            // 全ての機能のデータ反映を行う
            foreach (var key in this.List.Keys)
            {
                // Walks this instance's keys and indexes the source with them, so the source must
                // contain every function type this list has; extra keys in the source are ignored.
                this.List[key].Copy(obj.List[key]);
            }
        }
        #endregion
        #endregion

        #region 問い合わせ
        #region GetContAnaProcess

        /// <summary>
        /// 解析処理取得
        /// </summary>
        /// <param name="eProcessType">解析処理機能種別</param>
        /// <returns>解析処理</returns>
        public IContAnaProcess GetContAnaProcess(E_ContAnaProcessType eProcessType)
        {
            // 全ての機能で確認を行う
            foreach (var eKey in this.List.Keys)
            {

                var oList7Element = this.List[eKey] as ContAnaProcessPage;
                // Pages that are not ContAnaProcessPage have no process dictionary to search and
                // are passed over.
                if (oList7Element is null)
                {
                    continue;
                }
                
                // 機能にプロセスが存在するか
                if (oList7Element.List.ContainsKey(eProcessType))
                {
                    // 目的のプロセスを取得条件を満たしていれば返す
                    if (oList7Element.List[eProcessType].VisibleOption)
                    {
                        return oList7Element.List[eProcessType].ContAnaProcess;
                    }
                }
            }

            // Reached only when no page holds the process type with VisibleOption on; a page that
            // holds it hidden does not end the search, and later pages are still checked.
            return null;
        }
        #endregion

        #region GetContAnaProcessTitle

        /// <summary>
        /// 解析処理タイトル取得
        /// </summary>
        /// <param name="eProcessType">解析処理機能種別</param>
        /// <returns>解析処理タイトル</returns>
        public string GetContAnaProcessTitle(E_ContAnaProcessType eProcessType)
        {
            // 全ての機能で確認を行う
            foreach (var eKey in this.List.Keys)
            {
                var oList7Element = this.List[eKey] as ContAnaProcessPage;
                if (oList7Element is null)
                {
                    continue;
                }

                // 機能にプロセスが存在するか
                if (oList7Element.List.ContainsKey(eProcessType))
                {
                    // Unlike GetContAnaProcess, visibility is not checked here: the title of the
                    // first page that contains the process type is returned, and an empty string
                    // comes back when none does.
                    return oList7Element.ProcessTitle;
                }
            }

            return string.Empty;
        }
        #endregion

        #region SetContAnaVisibleOption

        /// <summary>
        /// 表示オプションを変更する
        /// </summary>
        /// <param name="eFunctionType">機能種別</param>
        /// <param name="eProcessType">処理機能種別</param>
        /// <param name="tVisible">表示状態</param>
        public void SetContAnaVisibleOption(E_FunctionProcessType eFunctionType, E_ContAnaProcessType eProcessType, bool tVisible)
        {
            // A missing function type, a page of another kind or an absent process type each make
            // the call return without any change or error.
            if (this.List.ContainsKey(eFunctionType))
            {
                var oList7Element = this.List[eFunctionType] as ContAnaProcessPage;
                if (oList7Element is null)
                {
                    return;
                }

                if (oList7Element.List.ContainsKey(eProcessType))
                {
                    oList7Element.List[eProcessType].VisibleOption = tVisible;
                }
            }
        }
        #endregion
        #endregion
    }
}
