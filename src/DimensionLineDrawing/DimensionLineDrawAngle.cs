/*
 * Describes an angle dimension line by a vertex point and two direction vectors in C1, plus a flag
 * that can turn the label to the opposite side. InitDimensionLinePosition converts the vertex and
 * both directions to C2 and takes the bisector of the two direction angles. It steps dBaseLength
 * along that bisector from the vertex and stores the result, converted back to C1, as the
 * inherited CardinalPoint. DrawDimensionLine later converts the anchor, vertex and both vectors to
 * C2 for DrawDLineAngle. Copy and DrawInfoCopy carry the flag along with the geometry.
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
    /// ディメンジョンラインAngle
    /// </summary>
    [Serializable]
    public class DimensionLineDrawAngle : DimensionLineDraw
    {
        /// <summary>
        /// 寸法線開始点
        /// </summary>
        private SerializablePoint2d moDimensionLinePoint = new SerializablePoint2d();

        /// <summary>
        /// 寸法線開始点
        /// </summary>
        [XmlElement(ElementName = "DimensionLinePoint")]
        public SerializablePoint2d DimensionLinePoint
        {
            get { return moDimensionLinePoint; }
            set { moDimensionLinePoint = value; }
        }

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        private SerializableVector2d moDimensionCosine1 = new SerializableVector2d();

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        [XmlElement(ElementName = "DimensionCosine1")]
        public SerializableVector2d DimensionCosine1
        {
            get { return moDimensionCosine1; }
            set { moDimensionCosine1 = value; }
        }

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        private SerializableVector2d moDimensionCosine2 = new SerializableVector2d();

        /// <summary>
        /// 寸法線方向余弦
        /// </summary>
        [XmlElement(ElementName = "DimensionCosine2")]
        public SerializableVector2d DimensionCosine2
        {
            get { return moDimensionCosine2; }
            set { moDimensionCosine2 = value; }
        }

        /// <summary>
        /// Set only by the four-argument constructor and by DrawInfoCopy, and read only in
        /// InitDimensionLinePosition. XmlSerializer writes public members only, so this private
        /// field has no XML element.
        /// </summary>
        private bool mtReverse = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DimensionLineDrawAngle()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oDimensionLinePoint">寸法線開始点</param>
        /// <param name="oDimensionCosine1">寸法線方向余弦</param>
        /// <param name="oDimensionCosine2">寸法線方向余弦</param>
        public DimensionLineDrawAngle(IRPoint2d oDimensionLinePoint, IRVector2d oDimensionCosine1, IRVector2d oDimensionCosine2, bool tReverse)
        {
            // Writes the arguments into the instances made by the field initializers instead of
            // keeping the caller's objects.
            moDimensionLinePoint.Copy(oDimensionLinePoint);
            moDimensionCosine1.Copy(oDimensionCosine1);
            moDimensionCosine2.Copy(oDimensionCosine2);
            mtReverse = tReverse;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oDimensionLinePoint">寸法線開始点</param>
        /// <param name="oDimensionCosine1">寸法線方向余弦</param>
        /// <param name="oDimensionCosine2">寸法線方向余弦</param>
        public DimensionLineDrawAngle(IRPoint2d oDimensionLinePoint, IRVector2d oDimensionCosine1, IRVector2d oDimensionCosine2 )
        {
            // mtReverse keeps its initial false, so the flip in InitDimensionLinePosition never
            // happens for objects built here.
            moDimensionLinePoint.Copy(oDimensionLinePoint);
            moDimensionCosine1.Copy(oDimensionCosine1);
            moDimensionCosine2.Copy(oDimensionCosine2);
        }

        /// <summary>
        /// 初期化の時の表示位置
        /// </summary>
        /// <param name="oDrawElement">表示可否と表示位置を返す</param>
        /// <param name="dBaseLength">基準線</param>
        public override void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            // The dBaseLength step is applied in C2, and only the final point is converted back to
            // C1.
            SerializablePoint2d oBasicPoint = new SerializablePoint2d();
            oBasicPoint.Copy(oDrawElement.CoordinateC1toC2(DimensionLinePoint.Point2d()));

            // Only the angle of each converted vector is kept, so vector length has no effect on
            // placement.
            Angle2d oVecEx1 = new Angle2d(oDrawElement.CoordinateC1toC2(DimensionCosine1.Vector2d()).Angle());
            Angle2d oVecEx2 = new Angle2d(oDrawElement.CoordinateC1toC2(DimensionCosine2.Vector2d()).Angle());

            // Both angles are normalized before the bisector is taken and before the later
            // comparison, which subtracts raw angle values.
            oVecEx1.Normal360();
            oVecEx2.Normal360();

            // Saves the first direction's angle, because oVecEx1 is overwritten by the bisector on
            // the next line and the comparison needs the original.
            Angle2d oAngEx = new Angle2d(oVecEx1);

            oVecEx1 = oVecEx1.Bisector(oVecEx2);
            Vector2d oVecEx = new Vector2d(oVecEx1.DirectionCosine());

            // With the flag set, the step is reversed when the bisector lies more than π/2 from
            // the first direction. Example: with a first angle of 0 and a bisector of 3π/2, the
            // difference 3π/2 exceeds π/2 and the anchor moves to the opposite side of the vertex.
            // A bisector of π/4 would be kept as it is.
            if (mtReverse && Math.Abs(oVecEx1.Angle - oAngEx.Angle) > Math.PI / 2 )
            {
                oVecEx.Negate();
            }

            // Steps dBaseLength along the chosen direction from the vertex; a value of zero leaves
            // the anchor on the vertex.
            oBasicPoint.X += dBaseLength * oVecEx.X;
            oBasicPoint.Z += dBaseLength * oVecEx.Z;

            // Converted back so CardinalPoint is stored in C1 like the vertex and vectors.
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
            // The stored vertex, vectors and anchor are converted to C2 on each draw, and the
            // renderer's result is kept in SelectCheck.
            SelectCheck = obj.DrawDLineAngle(eLayer, oDrawElement.CoordinateC1toC2(CardinalPoint.Point2d()), oDrawElement.CoordinateC1toC2(DimensionLinePoint.Point2d()), oDrawElement.CoordinateC1toC2(DimensionCosine1.Vector2d()), oDrawElement.CoordinateC1toC2(DimensionCosine2.Vector2d()), sLabel, oColor, oTextColor, CheckEnumLineWidth.PenWidthPixel(oDimensionLineElementLabelCond.CheckLineWidth.Data), oDimensionLineElementLabelCond.ElementLabelStyle.TextFont);

        }
        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void DrawInfoCopy(DimensionLineDraw oDimensionLineDraw)
        {
            // Reading the other instance's private mtReverse is allowed within the same class. The
            // cast throws unless the argument is a DimensionLineDrawAngle.
            DimensionLineDrawAngle oDimensionLineDrawTarget = (DimensionLineDrawAngle)oDimensionLineDraw;
            DimensionLinePoint.Copy(oDimensionLineDrawTarget.DimensionLinePoint);
            DimensionCosine1.Copy(oDimensionLineDrawTarget.DimensionCosine1);
            DimensionCosine2.Copy(oDimensionLineDrawTarget.DimensionCosine2);
            mtReverse = oDimensionLineDrawTarget.mtReverse;
        }

        /// <summary>
        /// DimensionLineDrawオブジェクトのコピー
        /// </summary>
        public override void Copy(DimensionLineDraw oDimensionLineDraw)
        {
            // Base state is copied first, then the geometry and the flag through DrawInfoCopy.
            base.Copy(oDimensionLineDraw);
            DrawInfoCopy(oDimensionLineDraw);
        }

        /// <summary>
        /// SerializableObject派生クラスでプロパティセッターで制限できない項目を制御します。
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then each stored point and vector.
            base.CheckData();
            DimensionLinePoint.CheckData();
            DimensionCosine1.CheckData();
            DimensionCosine2.CheckData();
        }

    }
}
