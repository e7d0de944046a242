/*
 * Wraps one LineGeometricCond as the calculation condition of the distance-ratio method, passing
 * data checks, copying and recentering checks straight through to it.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio
{
    /// <summary>
    /// 距離比算出法計算条件クラス
    /// </summary>
    [Serializable]
    public class DistanceAndRatioCalcCond
    {
        /// <summary>距離比算出法の線分幾何条件</summary>
        [NonSerialized]
        private LineGeometricCond moLineGeometricCond = new LineGeometricCond();

        #region "Attribute"
        /// <summary>XML格納用 距離算出法の線分幾何条件</summary>
        [XmlElement(ElementName = "LineGeometricCond")]
        public LineGeometricCond LineGeometricCond
        {
            // The backing field is [NonSerialized], so binary serialization skips it, while XML
            // reads and writes it through this property.
            get { return moLineGeometricCond; }
            set { this.moLineGeometricCond = value; }
        }
        #endregion

        #region "Method"
        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            LineGeometricCond.CheckData();
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <param name="obj">複製元</param>
        public void Copy(DistanceAndRatioCalcCond obj)
        {
            // Copies into the existing condition object rather than taking obj's instance; a null
            // obj fails on the property access.
            LineGeometricCond.Copy(obj.LineGeometricCond);
        }

        /// <summary>
        /// 再求心時にこの「算出計算条件」を算出しなおさないといけないかチェックする
        /// </summary>
        /// <param name="obj">チェック対象</param>
        /// <returns>true:再求心時にこの「算出計算条件」を算出しなおす必要がある</returns>
        public bool RecalcCondCheck(DistanceAndRatioCalcCond obj)
        {
            // The recentering verdict is entirely that of the line geometry condition.
            return LineGeometricCond.RecalcCondCheck(obj.LineGeometricCond);
        }
        #endregion
    }
}
