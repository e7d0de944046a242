/*
 * Abstract base for all process pages. It holds which process type is selected, so a reloaded page
 * can return to that process, and declares the title, function category and process list each page
 * supplies. The selection lives in a CheckEnum wrapper set by the protected constructor.
 * SelectProcessType is its XML form, Copy transfers only that value, and CheckData is an empty
 * hook for subclasses.
 */
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage
{
    /// <summary>
    /// 処理ページの定義
    /// </summary>
    [System.Serializable]
    public abstract class ProcessPage
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタは使用不可
        /// </summary>
        private ProcessPage()
        {
        }

        /// <summary>
        /// クラスの初期化を行います。
        /// </summary>
        /// <param name="eProcessType">E_ContAnaProcessType</param>
        protected ProcessPage(E_ContAnaProcessType eProcessType)
        {
            // The type passed in is the initial selection. Subclasses can reach only this
            // constructor, because the parameterless one is private, so every page starts with a
            // selection.
            this.moCheckSelectProcessType = new CheckEnum<E_ContAnaProcessType>(eProcessType);
        }

        #endregion


        #region 抽象メソッド

        /// <summary>
        /// 処理ページの名称を設定
        /// </summary>
        public abstract string ProcessTitle { get; }

        /// <summary>
        /// 処理分類
        /// </summary>
        public abstract E_FunctionProcessType FunctionProcessType { get; }

        /// <summary>
        /// リストの作成
        /// </summary>
        /// <param name="oStateList"></param>
        /// <returns></returns>
        public abstract System.Collections.Generic.List<IContAnaProcess> MakeProcessList(ContAnaProcessPageList oStateList);

        #endregion

        #region 外部アクセス プロパティー

        /// <summary>
        /// 処理ページの再読み込みの際、選択されていた処理へ戻す
        /// </summary>
        public CheckEnum<E_ContAnaProcessType> CheckSelectProcessType
        {
            // Exposes the wrapper itself; SelectProcessType below reads and writes the same value.
            get { return this.moCheckSelectProcessType; }
        }

        /// <summary>
        /// 選択中の新規取込規格対象を保持する
        /// </summary>
        [XmlElement(ElementName = "SelectProcessType")]
        public E_ContAnaProcessType SelectProcessType
        {
            // Serialized under SelectProcessType; setting it during deserialization replaces the
            // constructor's initial type.
            get { return this.moCheckSelectProcessType.Data; }
            set { this.moCheckSelectProcessType.Data = value; }
        }

        #endregion 外部アクセス プロパティー

        #region 外部メソッド

        /// <summary>
        /// チェックデータの呼び出し
        /// </summary>
        public virtual void CheckData()
        {
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        /// <param name="obj">ProcessPage</param>
        public virtual void Copy(ProcessPage obj)
        {
            // Only the selected type is copied; subclasses such as ContAnaProcessPage call this
            // and then copy their own items.
            this.SelectProcessType = obj.SelectProcessType;
        }

        #endregion 外部メソッド

        #region private メンバ変数

        /// <summary>
        /// Marked NonSerialized; the value reaches XML through SelectProcessType instead.
        /// </summary>
        [System.NonSerialized]
        private readonly CheckEnum<E_ContAnaProcessType> moCheckSelectProcessType;

        #endregion private メンバ変数
    }
}
