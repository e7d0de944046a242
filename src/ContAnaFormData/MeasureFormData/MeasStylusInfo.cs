/*
 * Groups a stylus's general settings and radius settings into one object, serialized as two XML
 * child elements. Both parts are created when the object is built, and CheckData runs the general
 * check first and then the radius check.
 */
using System;

using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// スタイラス情報
    /// </summary>
    [Serializable]
    public class MeasStylusInfo
    {
        #region メンバ変数宣言

        /// <summary>
        /// 汎用情報
        /// </summary>
        private MeasStylusGeneralInfo moMeasStylusGeneralInfo = new MeasStylusGeneralInfo();

        /// <summary>
        /// 半径情報
        /// </summary>
        private MeasStylusRadiusInfo moMeasStylusRadiusInfo = new MeasStylusRadiusInfo();

        #endregion メンバ変数宣言

        #region プロパティ

        /// <summary>
        /// 汎用情報
        /// </summary>
        [XmlElement(ElementName = "MeasStylusGeneralInfo")]
        public MeasStylusGeneralInfo MeasStylusGeneralInfo
        {
            get
            {
                return this.moMeasStylusGeneralInfo;
            }
            set
            {
                // Both setters accept any value, including null. CheckData would then throw a
                // NullReferenceException on the missing part, and so would callers that read
                // through it, such as the upgrade step in ImportData.
                this.moMeasStylusGeneralInfo = value;
            }
        }

        /// <summary>
        /// 半径情報
        /// </summary>
        [XmlElement(ElementName = "MeasStylusRadiusInfo")]
        public MeasStylusRadiusInfo MeasStylusRadiusInfo
        {
            get
            {
                return this.moMeasStylusRadiusInfo;
            }
            set
            {
                // Replacing the radius info swaps in the whole object with its own checkers.
                // References obtained earlier from the old object's checker properties no longer
                // affect this stylus.
                this.moMeasStylusRadiusInfo = value;
            }
        }
        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            this.MeasStylusGeneralInfo.CheckData();
            this.MeasStylusRadiusInfo.CheckData();
        }
        #endregion メソッド

    }
}
