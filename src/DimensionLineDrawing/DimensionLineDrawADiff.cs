/*
 * Describes an angle-difference dimension line by three points held in the source coordinate
 * system, which ICoordinateChange calls C1. InitDimensionLinePosition sets the inherited
 * CardinalPoint to the midpoint of Point1 and Point2. CardinalPoint is the anchor passed to the
 * renderer ahead of the other points. DrawDimensionLine then converts that anchor and all three
 * points to C2, hands them to DrawDLineAngleDifference and keeps the result in SelectCheck. The
 * initial placement must therefore run before the first draw, or the anchor is not placed between
 * the points. Copy and CheckData handle the base class first and then the three points.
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
    /// ディメンジョンラインAngle Difference(角度差)
    /// </summary>
    [Serializable]
    public class DimensionLineDrawADiff : DimensionLineDraw
    {
        /// <summary>
        /// 寸法線開始点
        /// </summary>
        private SerializablePoint2d moDimensionLineOrgPoint = new SerializablePoint2d();

        /// <summary>
        /// 寸法線開始点
        /// </summary>
        [XmlElement(ElementName = "DimensionLineOrgPoint")]
        public SerializablePoint2d DimensionLineOrgPoint
        {
            get { return moDimensionLineOrgPoint; }
            // Replaces the held instance rather than writing into it, so a point taken earlier
            // from the getter is no longer linked to this object.
            set { moDimensionLineOrgPoint = value; }
        }

        /// <summary>
        /// 寸法線終端点
        /// </summary>
        private SerializablePoint2d moDimensionLinePoint1 = new SerializablePoint2d();

        /// <summary>
        /// 寸法線終端点
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint1")]
        public SerializablePoint2d DimensionLinePoint1
        {
            get { return moDimensionLinePoint1; }
            set { moDimensionLinePoint1 = value; }
        }

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        private SerializablePoint2d moDimensionLinePoint2 = new SerializablePoint2d();

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint2")]
        public SerializablePoint2d DimensionLinePoint2
        {
            get { return moDimensionLinePoint2; }
            set { moDimensionLinePoint2 = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DimensionLineDrawADiff()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oDimensionLineOrgPoint">寸法線開始点</param>
        /// <param name="oDimensionLinePoint1">寸法線終端点</param>
        /// <param name="oDimensionLinePoint2">寸法線方向余弦</param>
        public DimensionLineDrawADiff(IRPoint2d oDimensionLineOrgPoint, IRPoint2d oDimensionLinePoint1, IRPoint2d oDimensionLinePoint2)
        {
            // Each argument goes to Copy on the point the field initializer already created, so
            // the fields stay non-null and never become the caller's objects.
            DimensionLineOrgPoint.Copy(oDimensionLineOrgPoint);
            DimensionLinePoint1.Copy(oDimensionLinePoint1);
            DimensionLinePoint2.Copy(oDimensionLinePoint2);
        }

        /// <summary>
        /// 初期化の時の表示位置
        /// </summary>
        /// <param name="oDrawElement">表示可否と表示位置変換</param>
        /// <param name="dBaseLength">基準線</param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            // The anchor is computed directly in C1, and neither the transform nor dBaseLength is
            // used. DimensionLineOrgPoint plays no part in the placement.
            SerializablePoint2d oBasicPoint = new SerializablePoint2d();
            // Example: Point1 (0, 0) and Point2 (4, 2) give X = (0 + 4) / 2 = 2 and Z = (0 + 2) /
            // 2 = 1.
            oBasicPoint.X = (DimensionLinePoint1.X + DimensionLinePoint2.X) / 2.0;
            oBasicPoint.Z = (DimensionLinePoint1.Z + DimensionLinePoint2.Z) / 2.0;

            // CardinalPoint stays in C1 like the stored points; DrawDimensionLine converts it to
            // C2 when drawing.
            CardinalPoint.Copy(oBasicPoint.Point2d());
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
            // The anchor and the three points are converted from C1 to C2 on every call, so stored
            // values never hold display coordinates. The pen width comes from the label
            // condition's line-width setting through PenWidthPixel, and the font comes from its
            // label style.
            SelectCheck = obj.DrawDLineAngleDifference(eLayer, oDrawElement.CoordinateC1toC2(CardinalPoint.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLineOrgPoint.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLinePoint1.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLinePoint2.Point2d()), sLabel, oColor, oTextColor, CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data), oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);
        }

        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // The cast throws InvalidCastException unless the argument is a
            // DimensionLineDrawADiff, so only objects of the same kind can be paired.
            DimensionLineDrawADiff oDimensionLineDrawTarget = (DimensionLineDrawADiff)oDimensionLineDraw;
            DimensionLineOrgPoint.Copy(oDimensionLineDrawTarget.DimensionLineOrgPoint);
            DimensionLinePoint1.Copy(oDimensionLineDrawTarget.DimensionLinePoint1);
            DimensionLinePoint2.Copy(oDimensionLineDrawTarget.DimensionLinePoint2);
        }

        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // Base state is copied first and the three points after it through DrawInfoCopy, so
            // DrawInfoCopy's same-type cast applies here too.
            base.Copy(oDimensionLineDraw);
            DrawInfoCopy(oDimensionLineDraw);
        }

        /// <summary>
        /// SerializableObject派生クラスでプロパティセッターで制限できない項目を制御します。
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then each point's own checks in declaration order.
            base.CheckData();
            DimensionLineOrgPoint.CheckData();
            DimensionLinePoint1.CheckData();
            DimensionLinePoint2.CheckData();
        }
    }
}
