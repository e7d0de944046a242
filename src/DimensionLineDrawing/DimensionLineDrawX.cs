/*
 * Describes a dimension drawn through DrawDLineXDistance between two end points in C1. A direction
 * vector and a scale factor set where the label sits relative to the measured line.
 * InitDimensionLinePosition scales dBaseLength by BaseLengthOffSet and moves the midpoint of the
 * end points perpendicular to the direction in C2. It stores the result back in C1 as the
 * inherited CardinalPoint. DrawDimensionLine converts the anchor, end points and direction to C2.
 * Copy transfers the scale factor in addition to what DrawInfoCopy copies.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    /// <summary>
    /// ディメンジョンラインX方向噐
    /// </summary>
    [Serializable]
    public class DimensionLineDrawX : DimensionLineDraw
    {
        /// <summary>
        /// 基準線位置微調整量
        /// </summary>
        [NonSerialized]
        private CheckDoubleDimensionFull moCheckBaseLengthOffSet = new CheckDoubleDimensionFull(1.0);

        /// <summary>
        /// 基準線位置微調整量
        /// </summary>
        [XmlElement(ElementName = "BaseLengthOffSet")]
        public double BaseLengthOffSet
        {
            // Reads and writes go through the CheckDoubleDimensionFull holder created with 1.0.
            // The holder field is marked NonSerialized, so this double property is the form XML
            // serialization carries.
            get { return moCheckBaseLengthOffSet.Data; }
            set { moCheckBaseLengthOffSet.Data = value; }
        }

        /// <summary>
        /// 寸法線開始点
        /// </summary>
        private SerializablePoint2d moDimensionLinePoint1 = new SerializablePoint2d();

        /// <summary>
        /// 寸法線開始点
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint1")]
        public SerializablePoint2d DimensionLinePoint1
        {
            get { return moDimensionLinePoint1; }
            set { moDimensionLinePoint1 = value; }
        }

        /// <summary>
        /// 寸法線終端点
        /// </summary>
        private SerializablePoint2d moDimensionLinePoint2 = new SerializablePoint2d();

        /// <summary>
        /// 寸法線終端点
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint2")]
        public SerializablePoint2d DimensionLinePoint2
        {
            get { return moDimensionLinePoint2; }
            set { moDimensionLinePoint2 = value; }
        }

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        private SerializableVector2d moDimensionCosine = new SerializableVector2d();

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        [XmlElement(ElementName = "DimensionCosine")]
        public SerializableVector2d DimensionCosine
        {
            get { return moDimensionCosine; }
            set { moDimensionCosine = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DimensionLineDrawX()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oDimensionLinePoint1">寸法線開始点</param>
        /// <param name="oDimensionLinePoint2">寸法線終端点</param>
        /// <param name="oDimensionCosine">寸法線方向余弦</param>
        public DimensionLineDrawX(IRPoint2d oDimensionLinePoint1, IRPoint2d oDimensionLinePoint2, IRVector2d oDimensionCosine )
        {
            // Writes the arguments into the instances made by the field initializers, so the
            // fields are never the caller's objects.
            moDimensionLinePoint1.Copy(oDimensionLinePoint1);
            moDimensionLinePoint2.Copy(oDimensionLinePoint2);
            moDimensionCosine.Copy(oDimensionCosine);
        }

        /// <summary>
        /// 初期化の時の表示位置
        /// </summary>
        /// <param name="oDrawElement">表示可否と表示位置変換</param>
        /// <param name="dBaseLength">基準線</param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            // The factor scales the distance before any placement. Example: dBaseLength 10 and
            // BaseLengthOffSet 1.5 give 15. A factor of 0 leaves the anchor on the midpoint, and a
            // negative one puts it on the other side.
            dBaseLength *= BaseLengthOffSet;

            SerializablePoint2d oBasicPoint = new SerializablePoint2d();
            // The midpoint is taken in C1 and converted to C2, where the perpendicular step is
            // applied.
            oBasicPoint.Copy(oDrawElement.CoordinateC1toC2((new Point2d((DimensionLinePoint1.X + DimensionLinePoint2.X) / 2.0,
                                                                             (DimensionLinePoint1.Z + DimensionLinePoint2.Z) / 2.0))));
            // Only the vector's angle is used; it is rebuilt through Angle2d and then converted to
            // C2.
            Vector2d oVecEx = oDrawElement.CoordinateC1toC2(new Angle2d(DimensionCosine.Vector2d().Angle()).DirectionCosine());

            // Uses the same perpendicular (−Z, X) as DimensionLineDrawDistance. With direction (1,
            // 0) and a scaled length of 15, the anchor moves by (0, 15).
            oBasicPoint.X += dBaseLength * (-oVecEx.Z);
            oBasicPoint.Z += dBaseLength * (oVecEx.X);

            // Stored back in C1; DrawDimensionLine converts it to C2 again for each draw.
            CardinalPoint.Copy(oDrawElement.CoordinateC2toC1((IRPoint2d)oBasicPoint.Point2d()));
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="sLabel">データ表示</param>
        /// <param name="obj">登録オブジェクト</param>
        /// <param name="eLayer">表示レイヤー</param>
        /// <param name="oColor">表示色</param>
        /// <param name="oTextColor">表示色のラベル</param>
        /// <param name="oDrawElement">表示可否と表示位置変換</param>
        /// <param name="oDimensionLineElementLabelCond">ラベルライン条件</param>
        public override void DrawDimensionLine(string sLabel, IResultDrawControl obj, E_TargetLayer eLayer, System.Drawing.Color oColor, System.Drawing.Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // Unlike DimensionLineDrawDistance, the converted direction vector is also passed to
            // the renderer.
            SelectCheck = obj.DrawDLineXDistance(eLayer, oDrawElement.CoordinateC1toC2(CardinalPoint.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLinePoint1.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLinePoint2.Point2d()), oDrawElement.CoordinateC1toC2(DimensionCosine.Vector2d()), sLabel, oColor, oTextColor, CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data), oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);
        }

        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // Copies geometry only. BaseLengthOffSet moves in Copy, so calling DrawInfoCopy alone
            // keeps this object's own factor.
            DimensionLineDrawX oDimensionLineDrawTarget = (DimensionLineDrawX)oDimensionLineDraw;
            DimensionLinePoint1.Copy(oDimensionLineDrawTarget.DimensionLinePoint1);
            DimensionLinePoint2.Copy(oDimensionLineDrawTarget.DimensionLinePoint2);
            DimensionCosine.Copy(oDimensionLineDrawTarget.DimensionCosine);
        }

        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            base.Copy(oDimensionLineDraw);
            DrawInfoCopy(oDimensionLineDraw);

            // Reached only after DrawInfoCopy's explicit cast has succeeded on the same argument;
            // the factor is then written through the property into this object's holder.
            DimensionLineDrawX oDimensionLineDrawTarget = oDimensionLineDraw as DimensionLineDrawX;
            BaseLengthOffSet = oDimensionLineDrawTarget.BaseLengthOffSet;
        }

        /// <summary>
        /// SerializableObject派生クラスでプロパティセッターで制限できない項目を制御します。
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then each end point and the direction.
            base.CheckData();
            DimensionLinePoint1.CheckData();
            DimensionLinePoint2.CheckData();
            DimensionCosine.CheckData();
        }
    }
}
