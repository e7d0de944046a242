/*
 * Holds a single measurement point for a dimension line and places its label anchor at a fixed 45°
 * offset from that point. InitDimensionLinePosition computes the inherited CardinalPoint in three
 * steps: it moves the point into the drawing element's C2 coordinates, offsets it there, and maps
 * it back to C1. DrawDimensionLine later maps both CardinalPoint and the measurement point to C2
 * and passes them to the result drawing control. Copy and DrawInfoCopy write the point into an
 * existing instance, and CheckData validates the base state before the point.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    /// <summary>
    /// 寸法線を同一枠に適用する基準方向基準 X ベース軸回りの角度による描画のデータクラスです.
    /// </summary>
    [Serializable]
    public class DimensionLineDrawFixedPositionAR : DimensionLineDraw
    {
        #region インスタンス変数
        /// <summary>
        /// Serialized under the element name DimensionLinePoint. The point is kept in C1
        /// coordinates and is converted to C2 only where it is used.
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint")]
        public SerializablePoint2d DimensionLinePoint
        {
            get { return this.moDimensionLinePoint; }
            set { this.moDimensionLinePoint = value; }
        }
        private SerializablePoint2d moDimensionLinePoint = new SerializablePoint2d();
        /// <summary>
        /// 寸法線を同一枠に適用する基準方向基準 X ベース軸回りの角度による描画のデータクラスです.
        /// </summary>
        public DimensionLineDrawFixedPositionAR()
        {
        }

        /// <summary>
        /// 寸法線を同一枠に適用する基準方向基準 X ベース軸回りの角度による描画のデータクラスです.
        /// </summary>
        /// <param name="oDimensionLinePoint">計測点 (X ベース軸回りの角度をとる位置の点)</param>
        public DimensionLineDrawFixedPositionAR(IRPoint2d oDimensionLinePoint)
        {
            // The field keeps its own SerializablePoint2d instance, and the argument's values are
            // written into it rather than the argument object being stored.
            this.moDimensionLinePoint.Copy(oDimensionLinePoint);
        }
        #endregion
        #region インスタンスメソッド

        #region DimensionLineDrawFixedPositionAR
        /// <summary>
        /// 寸法線の描画の位置を初期化します.
        /// </summary>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="dBaseLength">基準長さ</param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            // The offset below is applied in the drawing element's C2 frame, so the point is
            // converted first and converted back at the end.
            SerializablePoint2d oPoint = new SerializablePoint2d();
            oPoint.Copy(oDrawElement.CoordinateC1toC2(this.DimensionLinePoint.Point2d()));

            // For the X offset only, the base length divided by 1000 is treated as degrees and
            // converted to radians. For example, a base length of 1000 becomes 1 degree before the
            // conversion.
            double dBaseLengthRadian = UnitChangeFunction.DegreeToRadian(dBaseLength / 1000);

            // X moves by that converted amount scaled by the X component of a 45° direction
            // cosine.
            oPoint.X += dBaseLengthRadian
                      * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().X;

            // Z moves by the full base length, not the converted value, scaled by the Z component
            // of the same 45° direction.
            oPoint.Z += dBaseLength * new Angle2d(UnitChangeFunction.DegreeToRadian(45)).DirectionCosine().Z;

            // The result is stored back in C1 coordinates in the inherited CardinalPoint, which
            // DrawDimensionLine converts to C2 again at draw time.
            this.CardinalPoint.Copy(oDrawElement.CoordinateC2toC1(oPoint.Point2d()));
        }
        #endregion
        #region DrawDimensionLine
        /// <summary>
        /// 基準方向基準 X ベース軸回りの角度による計測点の拡大図を描画します.
        /// </summary>
        /// <param name="sLabel">計測値(指定時刺す)</param>
        /// <param name="obj">表示データ</param>
        /// <param name="eLayer">表示レイヤー</param>
        /// <param name="oColor">色</param>
        /// <param name="oTextColor">テキストの色</param>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="oDimensionLineElementLabelCond">寸法線と測定項目名メッセージの条件</param>
        public override void DrawDimensionLine(
            string sLabel,
            IResultDrawControl obj,
            E_TargetLayer eLayer,
            Color oColor,
            Color oTextColor,
            ICoordinateChange oDrawElement,
            DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // Both points are converted from C1 to C2 at draw time. The pen width comes from the
            // condition's pixel mapping, and the control's return value is kept in SelectCheck.
            this.SelectCheck =
                obj.DrawDLineFixedPosition(
                    eLayer,
                    oDrawElement.CoordinateC1toC2(this.CardinalPoint.Point2d()),
                    oDrawElement.CoordinateC1toC2(this.DimensionLinePoint.Point2d()),
                    sLabel,
                    oColor,
                    oTextColor,
                    CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data),
                    oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);
        }
        #endregion
        #region DrawInfoCopy
        /// <summary>
        /// 描画データをコピーします.
        /// </summary>
        /// <param name="oDimensionLineDraw">描画データ</param>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // The cast throws InvalidCastException if the source is a different DimensionLineDraw
            // subclass, so the source must be an instance of this same type.
            DimensionLineDrawFixedPositionAR oClone = (DimensionLineDrawFixedPositionAR)oDimensionLineDraw;
            this.DimensionLinePoint.Copy(oClone.DimensionLinePoint);
        }
        #endregion
        #region Copy
        /// <summary>
        /// オブジェクトのコピー
        /// </summary>
        /// <param name="oDimensionLineDraw">描画データ</param>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            base.Copy(oDimensionLineDraw);
            // The base state is copied first, then this class's point through DrawInfoCopy.
            this.DrawInfoCopy(oDimensionLineDraw);
        }
        #endregion
        #region CheckData
        /// <summary>
        /// データチェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // The measurement point is validated after the inherited data.
            this.DimensionLinePoint.CheckData();
        }
        #endregion
        #endregion
    }
}
