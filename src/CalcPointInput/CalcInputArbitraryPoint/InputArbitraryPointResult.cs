/*
 * Serializable result of an arbitrary-point input that keeps two points. CalcArbitraryPoint holds
 * the entered point and is what the calculation receives through CalcPointBitArrayInfo.
 * ArbitraryPoint holds the display position in the first coordinate system. Coord2ArbitraryPoint
 * converts between the two systems, in RectCoord mode only, using the shape's coordinate info.
 * UpdataDrawCalcPoint writes CalcArbitraryPoint through that converter into ArbitraryPoint.
 * Drawing reads it back through the converter.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using PointArrayData = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint
{
    [Serializable]
    public class InputArbitraryPointResult : CalcPointInputTypeResult
    {

        /// <summary>
        /// Binary serialization skips this field, so after deserialization it can be null; XML
        /// serialization goes through the ArbitraryPoint property instead.
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moArbitraryPoint = new SerializablePoint2d();

        /// <summary>
        /// (基本計算物、実削除物座標系を考慮した)任意点
        /// </summary>
        [XmlElement(ElementName = "ArbitaryPoint")]
        public SerializablePoint2d ArbitraryPoint
        {
            // Recreates the point on first access when the field was left null, for example after
            // binary deserialization.
            get { return moArbitraryPoint ?? (moArbitraryPoint = new SerializablePoint2d()); }
            set { moArbitraryPoint = value; }
        }

        [XmlIgnore]
        private IRPoint2d Coord1ArbitraryPoint
        {
            get { return ArbitraryPoint.Point2d(); }
            // The setter copies into the existing SerializablePoint2d instead of replacing it.
            set { ArbitraryPoint.Copy(value); }
        }

        [XmlIgnore]
        private IRPoint2d Coord2ArbitraryPoint
        {
            get
            {
                // Only RectCoord mode converts between the two systems using the shape's coordinate info;
                // other modes use the point unchanged.
                if (this.BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    // FormNumber of the owning process selects the shape whose coordinate info
                    // drives the first-to-second system conversion.
                    return PointArrayData
                        .PointArray_PointArray
                            .CalcCreateC1toC2(
                            ContAnaManager
                            .FormDataManager
                            .FormDataInfoList[
                                this.BaseContAnaProcess.FormNumber]
                            .CoordinateInfo
                            .Coord2dInfo(),
                            Coord1ArbitraryPoint);
                }
                else
                {
                    return Coord1ArbitraryPoint;
                }
            }

            set
            {
                if (this.BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    // This is the inverse of the getter. The value is converted from the second
                    // system back to the first and then copied into ArbitraryPoint.
                    Coord1ArbitraryPoint
                        = PointArrayData
                            .PointArray_PointArray
                                .CalcCreateC2toC1(
                                ContAnaManager
                                .FormDataManager
                                .FormDataInfoList[
                                    this.BaseContAnaProcess.FormNumber]
                                .CoordinateInfo
                                .Coord2dInfo(),
                                value);
                }
                else
                {
                    Coord1ArbitraryPoint = value;
                }
            }
        }

        /// <summary>
        /// Unlike moArbitraryPoint, this field is not marked NonSerialized, so it survives binary
        /// serialization.
        /// </summary>
        private SerializablePoint2d moCalcArbitraryPoint = new SerializablePoint2d();


        [XmlElement(ElementName = "CalcArbitraryPoint")]
        public SerializablePoint2d CalcArbitraryPoint
        {
            get { return moCalcArbitraryPoint; }
            set { moCalcArbitraryPoint = value; }
        }

        /// <summary>
        /// Parameterless constructor, as XmlSerializer requires, for creating instances during
        /// deserialization.
        /// </summary>
        public InputArbitraryPointResult()
        {
        }

        public InputArbitraryPointResult(FrameContAna oFrameContAna, IRPoint2d oArbitraryPoint)
            : base(oFrameContAna)
        {
            // Only the calculation point is filled here; ArbitraryPoint keeps its default until
            // UpdateCalcPoint or UpdataDrawCalcPoint runs.
            this.CalcArbitraryPoint.Copy(oArbitraryPoint);
        }

        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);

            // The cast throws InvalidCastException if obj is a different result type.
            InputArbitraryPointResult oData = (InputArbitraryPointResult)obj;

            this.ArbitraryPoint.Copy(oData.ArbitraryPoint);
            this.CalcArbitraryPoint.Copy(oData.CalcArbitraryPoint);
        }

        public override void CheckData()
        {
            base.CheckData();
            this.ArbitraryPoint.CheckData();
            this.CalcArbitraryPoint.CheckData();
        }

        #region "Property Info"

        public override bool IsMove
        {
            get { return false; }
        }

        public override bool IsAutoExpand
        {
            get { return false; }
        }

        /// <summary>
        /// Normal drawing uses the ShowCalcPoint dot with the caller's color; selection and active
        /// drawing use SelectMark instead.
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            Draw(obj, eLayer, oColor, E_DotType.ShowCalcPoint);
        }

        private void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, E_DotType eDotType)
        {
            // Every drawing path plots the second-system position, which in RectCoord mode is
            // converted from the stored first-system point.
            obj.DrawCalcPoint(eLayer, Coord2ArbitraryPoint, eDotType, oColor);
        }

        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            Draw(obj, eLayer, SelectNoneColor, SelectMark);
        }

        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Differs from SelectDraw only in color: SelectColor here, SelectNoneColor there.
            Draw(obj, eLayer, SelectColor, SelectMark);
        }
        #endregion

        #region "Action Method"
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            // The point goes into the manual list, where an equal point already present is not
            // added twice.
            oObj.AddManualPoint(CalcArbitraryPoint.X, CalcArbitraryPoint.Z);
        }

        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // The point is dropped from the manual list only when the sigma check judges it out of
            // range.
            if (!oSigmaObj.IsInJudge(CalcArbitraryPoint.X, CalcArbitraryPoint.Z))
            {
                oObj.RemoveManualPoint(CalcArbitraryPoint.X, CalcArbitraryPoint.Z);
            }
        }

        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            // 任意点の場合はNothing
        }

        public override void UpdateCalcPoint()
        {
            UpdataDrawCalcPoint();
        }

        public override void UpdataDrawCalcPoint()
        {
            // Assigning through the setter converts the calculation point to the first system in
            // RectCoord mode and copies it into ArbitraryPoint.
            Coord2ArbitraryPoint = CalcArbitraryPoint.Point2d();
        }

        internal override Point2d GetActivePoint
        {
            get { return new Point2d(Coord2ArbitraryPoint); }
        }

        #endregion


    }
}
