/*
 * Holds an ordered list of analysis process types that makes up the custom page. Add and Insert
 * skip types already present, so the list stays free of duplicates when built through them; the
 * XML setter replaces the collection as loaded. MakeProcessList turns the stored types into
 * process objects by asking a ContAnaProcessPageList for each one, in list order.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
    using Brasanor.Selrazo.Tims.SerializationTools.Collections;

    /// <summary>
    /// カスタム処理機能のリスト
    /// </summary>
    [Serializable]
    public class CustomProcessList
        : ProcessPage
    {
        #region シリアライズ

        /// <summary>
        /// Listのシリアライズ用
        /// </summary>
        [XmlElement(ElementName = "List")]
        public SerializableCollection<E_ContAnaProcessType> SerializeOnly_List
        {
            get { return this.moList; }
            // Assigns the deserialized collection directly, without the duplicate check that Add
            // and Insert apply.
            set { this.moList = value; }
        }
        #endregion

        #region リスト

        /// <summary>
        /// 処理機能のリスト
        /// </summary>
        private SerializableCollection<E_ContAnaProcessType> moList = new SerializableCollection<E_ContAnaProcessType>();

        /// <summary>
        /// 処理機能のリスト
        /// </summary>
        [XmlIgnore]
        public SerializableCollection<E_ContAnaProcessType> List
        {
            get { return this.moList; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomProcessList()
            : base(E_ContAnaProcessType.None)
        {
        }
        #endregion

        #region 基幹処理
        #region チェックデータ

        /// <summary>
        /// チェックデータ
        /// </summary>
        public override void CheckData()
        {
            // そのまま
            base.CheckData();
        }
        #endregion

        #region データ反映

        /// <summary>
        /// データ反映
        /// </summary>
        /// <param name="obj">コピー元データ</param>
        public override void Copy(ProcessPage obj)
        {
            base.Copy(obj);

            // Throws InvalidCastException if obj is another ProcessPage type; by then the base
            // part has already been copied.
            var oCopy = (CustomProcessList)obj;

            // Clearing and refilling keeps this instance's own collection object while taking over
            // the source's order and content.
            this.List.Clear();
            foreach (var eProcess in oCopy.List)
            {
                this.List.Add(eProcess);
            }
        }
        #endregion
        #endregion

        #region インターフェイス実装

        #region FunctionTitle

        /// <summary>
        /// 機能名
        /// </summary>
        public override string ProcessTitle
        {
            get { return "Res_Favorite"; }
        }
        #endregion

        #region ProcessType

        /// <summary>
        /// 機能種別
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType
        {
            get { return E_FunctionProcessType.Custom; }
        }
        #endregion

        #region MakeProcessList

        /// <summary>
        /// プロセスリストを作成する
        /// </summary>
        /// <param name="oStateList">プロセスリスト</param>
        /// <returns>プロセスリスト</returns>
        public override List<IContAnaProcess> MakeProcessList(ContAnaProcessPageList oStateList)
        {
            var oList = new List<IContAnaProcess>();

            // Types that GetContAnaProcess cannot resolve, because no page holds them or none has
            // them visible, are dropped. For example, a stored list of A, B, C where B is hidden
            // everywhere gives A and C, in that order.
            foreach (var eProcess in this.moList)
            {
                var oProcess = oStateList.GetContAnaProcess(eProcess);
                if (!(oProcess is null))
                {
                    oList.Add(oProcess);
                }
            }

            return oList;
        }
        #endregion
        #endregion

        #region メソッド

        #region Add

        /// <summary>
        /// 解析処理機能を追加する
        /// </summary>
        /// <param name="eProcessType">解析処理機能</param>
        public void Add(E_ContAnaProcessType eProcessType)
        {
            // A type already in the list is ignored, so calling Add twice leaves a single entry in
            // its first position.
            if (!this.moList.Contains(eProcessType))
            {
                this.moList.Add(eProcessType);
            }
        }

        /// <summary>
        /// 解析処理機能を追加する
        /// </summary>
        /// <param name="eProcessType">解析処理機能</param>
        public void Insert(int index, E_ContAnaProcessType eProcessType)
        {
            // When the type is already present nothing is inserted, even if index differs from its
            // current position; the existing entry is not moved.
            if (!this.moList.Contains(eProcessType))
            {
                this.moList.Insert(index, eProcessType);
            }
        }
        #endregion

        #region Remove

        /// <summary>
        /// 解析処理機能を削除する
        /// </summary>
        /// <param name="eProcessType">解析処理機能</param>
        public void Remove(E_ContAnaProcessType eProcessType)
        {
            // Removing a type that is not in the list does nothing.
            if (this.moList.Contains(eProcessType))
            {
                this.moList.Remove(eProcessType);
            }
        }

        /// <summary>
        /// 全ての解析処理機能を削除する
        /// </summary>
        public void Clear()
        {
            this.moList.Clear();
        }
        #endregion
        #endregion
    }
}
