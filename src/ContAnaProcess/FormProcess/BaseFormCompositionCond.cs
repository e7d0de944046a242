/*
 * Holds the form data number condition that controls composition of form analysis, with validation
 * and copying passed straight to it. The constructor is protected, so only subclasses create
 * instances. Subclasses can extend CheckData and Copy.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess
{
    /// <summary>
    /// フォーム解析節の合成を制御する編集条件
    /// </summary>
    [Serializable]
    public class BaseFormCompositionCond
    {
        #region プロパティ
        /// <summary>フォームデータ番号編集条件を取得または設定する。</summary>
        [XmlElement(ElementName = "FormDataNumberCond")]
        public FormDataNumberCond FormDataNumberCond
        {
            // XML serialization goes through this property under FormDataNumberCond. The
            // [NonSerialized] attribute on the field only concerns binary serialization.
            get { return moFormDataNumberCond; }
            set { moFormDataNumberCond = value; }
        }
        #endregion プロパティ

        #region フィールド
        /// <summary>フォーム番号編集条件のチェック値</summary>
        [NonSerialized]
        private FormDataNumberCond moFormDataNumberCond = new FormDataNumberCond(); 
        #endregion フィールド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BaseFormCompositionCond()
        {
        }
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// 妥当性チェックを行う
        /// </summary>
        public virtual void CheckData()
        {
            // Validation is delegated entirely to the form data number condition, so overriding
            // subclasses must call this to keep that check.
            FormDataNumberCond.CheckData();
        }

        /// <summary>
        /// この解析条件を解析条件にコピーする
        /// </summary>
        /// <param name="obj">コピー先</param>
        public virtual void Copy(BaseFormCompositionCond obj)
        {
            // This passes the argument's condition to FormDataNumberCond.Copy, and this object's
            // FormDataNumberCond reference is never reassigned.
            FormDataNumberCond.Copy(obj.FormDataNumberCond);
        }
        #endregion メソッド
    }
}
