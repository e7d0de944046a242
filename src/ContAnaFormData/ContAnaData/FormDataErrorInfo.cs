/*
 * Holds one error record for form data: a form data number, which form data it refers to, and that
 * data's condition. Each value lives in a check wrapper field marked NonSerialized. The plain int
 * and enum properties read and write through those wrappers and carry XmlElement names, so XML
 * output sees only the plain values. The full constructor and Copy both set values through the
 * plain properties. After binary deserialization, OnDeserialized rebuilds the wrappers with their
 * default values, because binary deserialization neither serializes these fields nor runs their
 * initializers.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>
    /// フォームデータのエラー情報クラスです。
    /// </summary>
    [Serializable]
    public class FormDataErrorInfo
    {
        #region 】プロパティ
        #region 】プロパティ:表示するフォームデータ番号
        // メンバ変数
        [NonSerialized]
        private CheckInt moCheckFormDataNumber = new CheckInt(0, 0, 10, "");

        /// <summary>
        /// 表示するフォームデータ番号のプロパティです。
        /// </summary>
        public CheckInt CheckFormDataNumber
        {
            get
            {
                return this.moCheckFormDataNumber;
            }
        }

        /// <summary>
        /// 表示するフォームデータ番号を設定、取得するプロパティです。
        /// </summary>
        [XmlElement(ElementName = "FormDataNumber")]
        public int FormDataNumber
        {
            // Reads and writes go straight through the wrapper, so the wrapper field must not be
            // null when this is used.
            get { return this.CheckFormDataNumber.Data; }
            set { this.CheckFormDataNumber.Data = value; }
        }
        #endregion
        #region 】プロパティ:表示するフォームデータ
        // メンバ変数
        [NonSerialized]
        private CheckEnum<E_FormData> moCheckFormData = new CheckEnum<E_FormData>(E_FormData.None);

        /// <summary>
        /// 表示するフォームデータのプロパティです
        /// </summary>
        public CheckEnum<E_FormData> CheckFormData
        {
            get
            {
                return this.moCheckFormData;
            }
        }

        /// <summary>
        /// 表示するフォームデータを設定、取得するプロパティです。
        /// </summary>
        [XmlElement(ElementName = "FormData")]
        public E_FormData FormData
        {
            get { return this.CheckFormData.Data; }
            set { this.CheckFormData.Data = value; }
        }
        #endregion
        #region 】プロパティ:フォームデータの状態
        // メンバ変数
        [NonSerialized]
        private CheckEnum<E_DataCondition> moCheckDataCondition = new CheckEnum<E_DataCondition>(E_DataCondition.Error);

        /// <summary>
        /// フォームデータの状態を設定、取得するプロパティです。
        /// </summary>
        /// <returns></returns>
        public CheckEnum<E_DataCondition> CheckDataCondition
        {
            get
            {
                return this.moCheckDataCondition;
            }
        }

        /// <summary>
        /// フォームデータの状態を設定、取得するプロパティです。
        /// </summary>
        [XmlElement(ElementName = "DataCondition")]
        public E_DataCondition DataCondition
        {
            get { return this.CheckDataCondition.Data; }
            set { this.CheckDataCondition.Data = value; }
        }
        #endregion
        #endregion

        #region 】コンストラクタ
        /// <summary>
        /// Field initializers still run here, so an instance made through this constructor holds
        /// the default wrappers: None for the form data and Error for the condition.
        /// </summary>
        private FormDataErrorInfo()
            : base()
        {
        }

        /// <summary>
        /// フルコンストラクタです。
        /// </summary>
        /// <param name="iFormNumber"></param>
        /// <param name="eFormData"></param>
        /// <param name="eDataCondition"></param>
        public FormDataErrorInfo(int iFormNumber, E_FormData eFormData, E_DataCondition eDataCondition)
        {
            // Values go through the properties, so they land in the wrappers that the field
            // initializers have already created.
            this.FormDataNumber = iFormNumber;
            this.FormData = eFormData;
            this.DataCondition = eDataCondition;
        }
        #endregion

        #region 】メソッド
        #region 】パラメータの正当性チェック
        /// <summary>
        /// パラメータの正当性チェックを行います。
        /// </summary>
        public void CheckData()
        {
        }
        #endregion
        #region 】Copy
        /// <summary>
        /// 自クラスを自クラスにコピーします。（ディープコピー）
        /// </summary>
        /// <param name="oFormDataErrorInfo">oFormDataErrorInfo</param>
        public void Copy(FormDataErrorInfo oFormDataErrorInfo)
        {
            // Only the plain values are copied; each instance keeps its own wrapper objects, so a
            // later change to one does not show in the other.
            this.FormDataNumber = oFormDataErrorInfo.FormDataNumber;
            this.FormData = oFormDataErrorInfo.FormData;
            this.DataCondition = oFormDataErrorInfo.DataCondition;
        }
        #endregion
        #region 】バイナリシリアライズ
        /// <summary>
        /// Binary deserialization skips NonSerialized fields and does not run field initializers,
        /// so without this step the wrappers would be null and every property access would throw.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // The wrappers are recreated with the same defaults as the field initializers; because
            // the values were never serialized, they come back as these defaults.
            this.moCheckFormDataNumber = new CheckInt(0, 0, 10, "");
            this.moCheckFormData = new CheckEnum<E_FormData>(E_FormData.None);
            this.moCheckDataCondition = new CheckEnum<E_DataCondition>(E_DataCondition.Error);
        }
        #endregion
        #endregion

    }
}
