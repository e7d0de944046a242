using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// FormProcessFormData.cs
    /// 測定データ取込みフォームのユーザ条件クラスです。
    /// </summary>
    [Serializable()]
    public class DisplayCondFrmElementCond
    {
        #region "フィールド"
        /// <summary>表示条件の次の行へ移るフラグを保持するクラス</summary>
        [NonSerialized()]
        private CheckBool moCheckDisplayCondFlag = new CheckBool(true);
        #endregion

        #region "プロパティ"
        /// <summary>表示条件の次の行へ移るフラグを保持するクラス</summary>
        public CheckBool CheckDisplayCondFlag
        {
            // The CheckBool wrapper is NonSerialized; its value is persisted only through
            // DisplayCondFlag for XML. After binary deserialization this field is re-created
            // with its default.
            get { return this.moCheckDisplayCondFlag; }
        }

        /// <summary>
        /// 表示条件読込みフラグ
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            ElementName = "DisplayCondFlag")]
        public bool DisplayCondFlag
        {
            get { return this.moCheckDisplayCondFlag.Data; }
            set { this.moCheckDisplayCondFlag.Data = value; }
        }
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DisplayCondFrmElementCond()
        {
        }
        #endregion

        #region "パブリック関数"

        /// <summary>
        /// インスタンスのデータをチェックします。
        /// 不当な値はデフォルト値に設定されます。
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// インスタンスのデータを取得したインスタンスのデータと置き換えます。
        /// </summary>
        /// <param name="obj">値を取得する対象のインスタンス</param>
        public void Copy(DisplayCondFrmElementCond obj)
        {
            // Only the flag value is copied; the CheckBool instance itself stays the one created
            // with this object.
            this.DisplayCondFlag = obj.DisplayCondFlag;
        }

        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            this.moCheckDisplayCondFlag = new CheckBool(true);
        }
        #endregion
    }
}
