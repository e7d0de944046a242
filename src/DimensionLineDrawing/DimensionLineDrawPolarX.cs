/*
 * Stores two measurement points and a reference direction for a dimension line drawn along an
 * X-coordinate difference, and places its label beside the midpoint of the two points.
 * InitDimensionLinePosition takes the midpoint in C1 and converts it to the drawing element's C2
 * frame. It then shifts the point sideways from the reference direction and writes the result back
 * to the inherited CardinalPoint in C1. DrawDimensionLine converts the cardinal point, both
 * measurement points and the direction vector to C2 and passes them to the drawing control. Copy,
 * DrawInfoCopy and CheckData handle all three stored values after the base state.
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
    /// 寸法線を X 座標差による座標位置で描画するデータクラスです.
    /// </summary>
    [Serializable]
    public class DimensionLineDrawPolarX : DimensionLineDraw
    {
        #region インスタンス変数

        /// <summary>
        /// First measurement point, kept in C1 coordinates and serialized as DimensionLinePoint1.
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint1")]
        public SerializablePoint2d DimensionLinePoint1
        {
            get { return this.moDimensionLinePoint1; }
            set { this.moDimensionLinePoint1 = value; }
        }
        private SerializablePoint2d moDimensionLinePoint1 = new SerializablePoint2d();

        /// <summary>
        /// Second measurement point. Together with the first, it defines the midpoint that the
        /// label is placed beside.
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint2")]
        public SerializablePoint2d DimensionLinePoint2
        {
            get { return this.moDimensionLinePoint2; }
            set { this.moDimensionLinePoint2 = value; }
        }
        private SerializablePoint2d moDimensionLinePoint2 = new SerializablePoint2d();

        /// <summary>
        /// Reference direction vector. InitDimensionLinePosition uses only its angle, so the
        /// vector's length does not affect placement.
        /// </summary>
        [XmlElement(ElementName = "DimensionCosine")]
        public SerializableVector2d DimensionCosine
        {
            get { return this.moDimensionCosine; }
            set { this.moDimensionCosine = value; }
        }
        private SerializableVector2d moDimensionCosine = new SerializableVector2d();
        /// <summary>
        /// 寸法線を X 座標差による座標位置で描画するデータクラスです.
        /// </summary>
        public DimensionLineDrawPolarX()
        {
        }

        /// <summary>
        /// 寸法線を X 座標差による座標位置で描画するデータクラスです.
        /// </summary>
        /// <param name="oDimensionLinePoint1">計測点 (X ベース軸回りの角度をとる位置の点)(第一点目)</param>
        /// <param name="oDimensionLinePoint2">計測点 (X ベース軸回りの角度をとる位置の点)(第二点目)</param>
        /// <param name="oDimensionCosine">角度基準方向ベクトル</param>
        public DimensionLineDrawPolarX(
            IRPoint2d oDimensionLinePoint1,
            IRPoint2d oDimensionLinePoint2,
            IRVector2d oDimensionCosine)
        {
            // Each argument's values are written into this instance's own fields rather than the
            // argument objects being kept.
            this.moDimensionLinePoint1.Copy(oDimensionLinePoint1);
            this.moDimensionLinePoint2.Copy(oDimensionLinePoint2);
            this.moDimensionCosine.Copy(oDimensionCosine);
        }
        #endregion
        #region インスタンスメソッド

        #region InitDimensionLinePosition
        /// <summary>
        /// 寸法線の描画の位置を初期化します.
        /// </summary>
        /// <param name="oDrawElement">描画要素</param>
        /// <param name="dBaseLength">基準長さ</param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            SerializablePoint2d oPoint = new SerializablePoint2d();
            // The midpoint is taken in C1 before the conversion. For points (0, 0) and (10, 4) it
            // is (5, 2).
            oPoint.Copy(oDrawElement.CoordinateC1toC2(
                new Point2d((this.DimensionLinePoint1.X+this.DimensionLinePoint2.X)/2, 
                            (this.DimensionLinePoint1.Z+this.DimensionLinePoint2.Z)/2)));

            // As in the fixed-position class, the base length divided by 1000 is treated as
            // degrees and converted to radians, for the X offset only.
            double dBaseLengthRadian = UnitChangeFunction.DegreeToRadian(dBaseLength / 1000);
            // Rebuilding the direction from the vector's angle discards the vector's length,
            // leaving a direction cosine for the reference direction.
            Vector2d oVector = new Angle2d(this.DimensionCosine.Vector2d().Angle()).DirectionCosine();            
            // The offset direction (-Z, X) is the reference direction turned a quarter turn. X
            // moves along it by the converted angular amount.
            oPoint.X += dBaseLengthRadian * -oVector.Z;

            // Z moves by the full base length. If the reference direction cosine were (1, 0), X
            // would not move and Z would grow by dBaseLength.
            oPoint.Z += dBaseLength * oVector.X;

            // The point is stored back in C1 so it can be converted again each time the line is
            // drawn.
            this.CardinalPoint.Copy(oDrawElement.CoordinateC2toC1(oPoint.Point2d()));
        }
        #endregion
        #region DrawDimensionLine
        /// <summary>
        /// X 座標差による計測点の拡大図を描画します.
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
            // Every point and the direction vector are mapped from C1 to C2 just before the call,
            // and the drawing control's result is kept in SelectCheck.
            this.SelectCheck =
                obj.DrawDLineXDistance(
                    eLayer,
                    oDrawElement.CoordinateC1toC2(this.CardinalPoint.Point2d()),
                    oDrawElement.CoordinateC1toC2(this.DimensionLinePoint1.Point2d()),
                    oDrawElement.CoordinateC1toC2(this.DimensionLinePoint2.Point2d()),
                    oDrawElement.CoordinateC1toC2(this.DimensionCosine.Vector2d()),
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
            // The cast throws InvalidCastException for any source that is not a
            // DimensionLineDrawPolarX. All three stored values are then copied.
            DimensionLineDrawPolarX oClone = (DimensionLineDrawPolarX)oDimensionLineDraw;
            this.DimensionLinePoint1.Copy(oClone.DimensionLinePoint1);
            this.DimensionLinePoint2.Copy(oClone.DimensionLinePoint2);
            this.DimensionCosine.Copy(oClone.DimensionCosine);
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
            // The class-specific values are copied after the base state.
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
            // Each stored value is validated after the inherited data.
            this.DimensionLinePoint1.CheckData();
            this.DimensionLinePoint2.CheckData();
            this.DimensionCosine.CheckData();
        }
        #endregion
        #endregion
    }
}
