/*
 * Holds a 2D coordinate frame, made of an origin point and an x-axis direction, as
 * XML-serializable members and converts it to a Coord2dInfo for calculation. CheckData and Copy
 * each pass the call on to the point and then the vector.
 */
using System;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    [Serializable]
    public class SerializableCoord2dInfo
    {
        private SerializablePoint2d moOriginPoint = new SerializablePoint2d();
        [System.Xml.Serialization.XmlElement(ElementName = "Coord2OriginPoint")]
        public SerializablePoint2d OriginPoint
        {
            get { return moOriginPoint; }
            set { moOriginPoint = value; }
        }

        /// <summary>
        /// Defaults to the vector (1, 0), so a new instance has its x axis along plain X until it
        /// is set or copied.
        /// </summary>
        private SerializableVector2d moXAxisCosine = new SerializableVector2d(1.0, 0.0);
        [System.Xml.Serialization.XmlElement(ElementName = "Coord2XAxisCosine")]
        public SerializableVector2d XAxisCosine
        {
            get { return moXAxisCosine; }
            set { moXAxisCosine = value; }
        }

        public SerializableCoord2dInfo()
        { 
        }

        /// <summary>
        /// ボタンのデータが決められた範囲か
        /// </summary>
        public void CheckData()
        {           
            OriginPoint.CheckData();
            XAxisCosine.CheckData();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oCoordinateInfo"></param>
        public void Copy(SerializableCoord2dInfo oCoordinateInfo)
        {
            // Calls Copy on the current point and vector instead of assigning the source's
            // objects, so this instance keeps its own member objects.
            OriginPoint.Copy(oCoordinateInfo.OriginPoint);
            XAxisCosine.Copy(oCoordinateInfo.XAxisCosine);
        }

        /// <summary>
        /// Coord2dInfoに変換
        /// </summary>
        /// <returns>Coord2dInfo</returns>
        public Coord2dInfo Coord2dInfo()
        {
            // Builds a new Coord2dInfo on each call, casting the converted point and vector to the
            // interfaces its constructor takes.
            return new Coord2dInfo((IRPoint2d)OriginPoint.Point2d(), (IRVector2d)XAxisCosine.Vector2d());
        }
    }
}
