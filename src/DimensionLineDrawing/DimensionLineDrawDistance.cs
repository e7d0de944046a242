/*
 * Describes a straight distance dimension between two end points in C1, with a direction vector
 * that decides which way the label is pushed off the measured line. InitDimensionLinePosition
 * takes the midpoint of the end points, converts it to C2 and moves it dBaseLength perpendicular
 * to the direction. It stores the result, converted back to C1, as the inherited CardinalPoint.
 * DrawDimensionLine converts the anchor and both end points to C2 for DrawDLineDistance, so the
 * direction vector serves only for placement.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    /// <summary>
    /// ディメンジョンライン
    /// </summary>
    [Serializable]
    public class DimensionLineDrawDistance : DimensionLineDraw
    {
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
        public DimensionLineDrawDistance()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oDimensionLinePoint1">寸法線開始点</param>
        /// <param name="oDimensionLinePoint2">寸法線終端点</param>
        /// <param name="oDimensionCosine">寸法線方向余弦</param>
        public DimensionLineDrawDistance(IRPoint2d oDimensionLinePoint1, IRPoint2d oDimensionLinePoint2, IRVector2d oDimensionCosine)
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
            // The midpoint is taken in C1 and then converted, so the anchor starts from the center
            // of the measured span.
            SerializablePoint2d oBasicPoint = new SerializablePoint2d();
            oBasicPoint.Copy(oDrawElement.CoordinateC1toC2((new Point2d((DimensionLinePoint1.X + DimensionLinePoint2.X) / 2.0,
                                                                             (DimensionLinePoint1.Z + DimensionLinePoint2.Z) / 2.0))));
            // The vector is reduced to its angle and rebuilt through Angle2d before conversion to
            // C2, so only its direction reaches the step.
            Vector2d oVecEx = oDrawElement.CoordinateC1toC2(new Angle2d(DimensionCosine.Vector2d().Angle()).DirectionCosine());

            // Adding (−Z, X) times dBaseLength moves the anchor perpendicular to the direction.
            // Example: direction (1, 0) in C2 and dBaseLength 10 give a step of (0, 10), so only Z
            // changes. DimensionLineDrawZ uses the opposite sign and lands on the other side.
            oBasicPoint.X += dBaseLength * (-oVecEx.Z);
            oBasicPoint.Z += dBaseLength * (oVecEx.X);

            // Converted back so CardinalPoint stays in C1 like the stored points.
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
            // Unlike the X and Z variants, no direction vector is passed to the renderer;
            // SelectCheck receives the renderer's result.
            SelectCheck = obj.DrawDLineDistance(eLayer, oDrawElement.CoordinateC1toC2(CardinalPoint.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLinePoint1.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLinePoint2.Point2d()), sLabel, oColor, oTextColor, CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data), oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);
        }

        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // Throws InvalidCastException unless the argument is a DimensionLineDrawDistance.
            DimensionLineDrawDistance oDimensionLineDrawTarget = (DimensionLineDrawDistance)oDimensionLineDraw;
            DimensionLinePoint1.Copy(oDimensionLineDrawTarget.DimensionLinePoint1);
            DimensionLinePoint2.Copy(oDimensionLineDrawTarget.DimensionLinePoint2);
            DimensionCosine.Copy(oDimensionLineDrawTarget.DimensionCosine);
        }

        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // Base state is copied first, then the end points and direction through DrawInfoCopy.
            base.Copy(oDimensionLineDraw);
            DrawInfoCopy(oDimensionLineDraw);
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
