/*
 * Holds two radii, each stored in a dimension check wrapper constructed with 1000 and 2000
 * respectively, and exposes them as XML-serialized doubles. A private static Default instance acts
 * as a process-wide template. SaveDefault copies the current values into it, and NewDefault hands
 * out a clone of it, so new instances start from the last saved values rather than from the
 * wrapper defaults.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSConstCircle
{
    /// <summary>基準円と弧の基準円の半径
    /// </summary>
    [Serializable()]
    public class BSConstCircleArcRadiusCond
    { 
        /// <summary>基準円の半径
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckSampleCircleRadius = new CheckDoubleDimensionGreater0ToPlusLimit(1000);
        /// <summary>基準円の半径チェック用
        /// </summary>
        public CheckDoubleContAna CheckSampleCircleRadius
        {
            get { return moCheckSampleCircleRadius; }
        }
        /// <summary>基準円の半径
        /// </summary>
        [XmlElement("SampleCircleRadius")]
        public double SampleCircleRadius
        {
            get { return moCheckSampleCircleRadius.Data; }
            // Stores into the wrapper's Data, so both Copy and XML loading write into the same
            // CheckSampleCircleRadius object.
            set { moCheckSampleCircleRadius.Data = value; }
        }

        /// <summary>弧の基準円の半径
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckArcRadius = new CheckDoubleDimensionGreater0ToPlusLimit(2000);
        /// <summary>弧の基準円の半径チェック用
        /// </summary>
        public CheckDoubleContAna CheckArcRadius
        {
            get { return moCheckArcRadius; }
        }
        /// <summary>弧の基準円の半径
        /// </summary>
        [XmlElement("ArcRadius")]
        public double ArcRadius
        {
            get { return moCheckArcRadius.Data; }
            set { moCheckArcRadius.Data = value; }
        }

        #region CheckData
        /// <summary>基準円と弧の半径の条件データチェック
        /// </summary>
        public void CheckData()
        {
        }
        #endregion

        #region Copy
        public void Copy(BSConstCircleArcRadiusCond obj)
        {
            // Copies values through the setters, so each object keeps its own check wrappers and
            // only the doubles move across.
            this.SampleCircleRadius = obj.SampleCircleRadius;
            this.ArcRadius = obj.ArcRadius;
        }
        #endregion
    
        #region Clone
        public BSConstCircleArcRadiusCond Clone()
        {
            BSConstCircleArcRadiusCond oNewObject = new BSConstCircleArcRadiusCond();
            // The new instance starts with its own wrapper defaults and then takes both radii from
            // this one, so the clone shares no wrappers with the source.
            oNewObject.Copy(this);
            return oNewObject;
        }
        #endregion

        #region デフォルト
        #region NewDefault
        /// <summary>デフォルト設定で新規インスタンス生成
        /// </summary>
        /// <returns>新規インスタンス</returns>
        public static BSConstCircleArcRadiusCond NewDefault()
        {
            // Returns a copy, so changing the new instance never alters Default; only SaveDefault
            // does that.
            return Default.Clone();
        }
        #endregion

        #region SaveDefault
        /// <summary>現在の設定をデフォルトに保存
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared Default for every later NewDefault call in the process. For
            // example, after saving with SampleCircleRadius 5.0, the next NewDefault returns an
            // instance with 5.0.
            Default.Copy(this);
        }
        #endregion

        #region 変数
        /// <summary>デフォルト値
        /// </summary>
        private static readonly BSConstCircleArcRadiusCond Default = new BSConstCircleArcRadiusCond();
        #endregion
        #endregion
    }
}
