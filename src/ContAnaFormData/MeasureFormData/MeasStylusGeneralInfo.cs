/*
 * Holds the general stylus settings: a name, a comment and a stylus type, each exposed as an XML
 * element. The name is stored inside a CheckStringRestrictSpace checker rather than a plain
 * string. StylusName reads and writes that checker's Data, and CheckStylusName hands out the same
 * checker, so both always see one value. The comment and type are plain strings with no checker.
 */
using System;

using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// スタイラス汎用情報
    /// </summary>
    [Serializable]
    public class MeasStylusGeneralInfo
    {
        #region メンバ変数宣言
        
        /// <summary>
        /// スタイラス名称
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private CheckString moCheckStylusName = new CheckStringRestrictSpace("Stylus", 1, 32);

        /// <summary>
        /// コメント
        /// </summary>
        private string moComment;

        /// <summary>
        /// スタイラスタイプ
        /// </summary>
        private string moStylusType;

        #endregion

        #region プロパティ
        
        /// <summary>
        /// スタイラス名称 チェッククラス
        /// </summary>
        public CheckString CheckStylusName 
        { 
            get
            {
                // Returns the live checker, not a copy, so a change made through it appears in
                // StylusName at once.
                return this.moCheckStylusName;
            } 
        }

        /// <summary>
        /// スタイラス名称
        /// </summary>
        [XmlElement(ElementName = "StylusName")]
        public string StylusName
        {
            get
            {
                // The name reaches XML through this property. NonSerialized on the checker field
                // only keeps it out of runtime binary serialization.
                return this.moCheckStylusName.Data;
            }
            set
            {
                // Setting the name changes only the checker's Data and keeps the same checker
                // instance. References obtained earlier from CheckStylusName therefore stay valid.
                this.moCheckStylusName.Data = value;
            }
        }

        /// <summary>
        /// コメント
        /// </summary>
        [XmlElement(ElementName = "Comment")]
        public string Comment
        {
            get
            {
                // The field has no initializer, so the comment is null until it is set or loaded.
                return this.moComment;
            }
            set
            {
                this.moComment = value;
            }
        }

        /// <summary>
        /// スタイラスタイプ
        /// </summary>
        [XmlElement(ElementName = "StylusType")]
        public string StylusType
        {
            get
            {
                // Like the comment, the type is null until it is set or loaded, and nothing in
                // this class validates it.
                return this.moStylusType;
            }
            set
            {
                this.moStylusType = value;
            }
        }

        #endregion

        #region メソッド


        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
        }

        #endregion
    }
}
