/*
 * Abstract base for calculation elements that produce a single polar-coordinate point. The point
 * is stored as a SerializablePoint2d for XML and exposed as IRPoint2d for geometry. The
 * constructor seeds recalc, display and parameter settings from PointARDefaultCond.NewDefault(),
 * and SaveDefault pushes them back. The E_PolarPointParameterType passed by the subclass decides
 * which parameters exist: PolarA and PolarR always, plus PolarParallelism and StandardDeviation
 * for Average, or PolarPP for MaxMin. After a subclass computes its point, the SetParameter
 * overloads fill in actual values and dimension-line drawing info. The three-argument forms call
 * the one-argument form first.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint
{
    /// <summary>
    ///  極座標点計算 抽象クラス
    /// </summary>
    [Serializable]
    abstract public class PointARElement
        : CalcElement
    {
        #region ◆protected -------------------------
        /// <summary>
        /// 計算要素点 (幾何要素位置)
        /// </summary>
        [XmlIgnore]
        override public IRPoint2d Coord1GeometricElementPoint
        {
            // For this element the geometric element position is simply the calculated point.
            get { return Coord1Point; }
        }
        #endregion

        #region ◆private -------------------------
        /// <summary>
        /// 計算点-XY座標 
        /// </summary>
        private SerializablePoint2d moSerializableCoord1Point = new SerializablePoint2d();
        #endregion

        #region ◇◆public method -------------------------
        /// <summary>
        /// 計算点-XY座標
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1Point")]
        public SerializablePoint2d SerializableCoord1Point
        {
            get { return moSerializableCoord1Point; }
            set { moSerializableCoord1Point = value; }
        }

        /// <summary>
        /// 計算点-XY座標
        /// </summary>
        [XmlIgnore]
        public IRPoint2d Coord1Point
        {
            // The getter builds a point from the serialized form each time. The setter copies into
            // the existing SerializablePoint2d rather than replacing it.
            get { return SerializableCoord1Point.Point2d(); }
            set { SerializableCoord1Point.Copy(value); }
        }
        #endregion

        #region ◆◇public protected private method -------------------------
        /// <summary>
        /// 極座標点(AR)のツリーノードを設定する
        /// </summary>
        /// <param name="uRootNode"></param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // 処理なし
        }
        #endregion

        #region ◇public method -------------------------
        /// <summary>
        /// データチェック
        /// </summary>
        override public void CheckData()
        {
            base.CheckData();
            // Also validates the stored calculated point.
            SerializableCoord1Point.CheckData();
        }

        /// <summary>
        /// データコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        override public void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast assumes the source is also a PointARElement.
            PointARElement oPointARElement = (PointARElement)oBaseContAnaProcess;
            SerializableCoord1Point.Copy(oPointARElement.SerializableCoord1Point);
        }

        /// <summary>
        /// 初期値保存
        /// </summary>
        override public void SaveDefault()
        {
            base.SaveDefault();
            // Copies this element's current recalc, display and parameter settings onto a fresh
            // default object, then hands them to that object's SaveDefault at the end.
            PointARDefaultCond oPointARDefaultCond = PointARDefaultCond.NewDefault();
            oPointARDefaultCond.RecalcCond.Copy(RecalcCond);
            oPointARDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oPointARDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
            foreach (System.Collections.Generic.KeyValuePair<E_ParameterType, ParameterValue> oKeyValuePair in ParameterList)
            {
                // The default list is indexed with this element's keys, which vary by type. The
                // constructor reads all five parameter types from the same list, so each of them
                // is expected to exist there.
                oPointARDefaultCond.ParameterList[oKeyValuePair.Key].Copy(oKeyValuePair.Value);
            }
            oPointARDefaultCond.SaveDefault();
        }

        /// <summary>
        /// XY極座標点(AR)の再計算実行条件チェック
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        override public bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Adds no check of its own and defers entirely to the base.
            return base.RecalcCondCheck(obj);
        }
        #endregion

        #region ◇protected public static -------------------------
        /// <summary>
        /// リソースキー:計算要素名称
        /// </summary>
        public override string ReskeyContAnaGroupName { get { return "Res_Point"; } }

        /// <summary>
        /// 計算要素幾何要素タイプ
        /// </summary>
        public override E_ElementRecallType ElementRecallType { get { return E_ElementRecallType.Point; } }
        #endregion

        #region ◆protected -------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="eType"></param>
        protected PointARElement(E_PolarPointParameterType eType)
        {
            // Every new element starts from the saved polar-point defaults rather than from
            // hard-coded values.
            PointARDefaultCond oPointARDefaultCond = PointARDefaultCond.NewDefault();
            RecalcCond.Copy(oPointARDefaultCond.RecalcCond);
            DisplayCondFrmElementCond.Copy(oPointARDefaultCond.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oPointARDefaultCond.DisplayCondArray);

            // All five values are created and filled from the defaults whatever eType is, but only
            // those belonging to the chosen type are added below. The rest are discarded.
            ParameterValue oValuePolarA = new ValuePolarA();
            ParameterValue oValuePolarR = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.ValuePolarR();
            ParameterValue oValuePolarPP = new ValuePolarPP();
            ParameterValue oValuePolarParallelism = new ValuePolarParallelism();
            ParameterValue oValueStandardDeviation = new ValueStandardDeviation();

            oValuePolarA.Copy(oPointARDefaultCond.ParameterList[E_ParameterType.PolarA]);
            oValuePolarR.Copy(oPointARDefaultCond.ParameterList[E_ParameterType.PolarR]);
            oValuePolarPP.Copy(oPointARDefaultCond.ParameterList[E_ParameterType.PolarPP]);
            oValuePolarParallelism.Copy(oPointARDefaultCond.ParameterList[E_ParameterType.PolarParallelism]);
            oValueStandardDeviation.Copy(oPointARDefaultCond.ParameterList[E_ParameterType.StandardDeviation]);

            ParameterList.Add(E_ParameterType.PolarA, oValuePolarA);
            ParameterList.Add(E_ParameterType.PolarR, oValuePolarR);

            // An eType other than Average or MaxMin leaves only PolarA and PolarR in the list.
            if (eType.Equals(E_PolarPointParameterType.Average))
            {
                ParameterList.Add(E_ParameterType.PolarParallelism, oValuePolarParallelism);
                ParameterList.Add(E_ParameterType.StandardDeviation, oValueStandardDeviation);
            }
            else if (eType.Equals(E_PolarPointParameterType.MaxMin))
            {
                ParameterList.Add(E_ParameterType.PolarPP, oValuePolarPP);
            }
        }

        /// <summary>
        /// 極座標点：偏差に関する値を設定する
        /// </summary>
        /// <param name="oPoint"></param>
        /// <param name="oDeviation"></param>
        /// <param name="eType"></param>
        public void SetParameter(IRPoint2d oPoint, Brasanor.Selrazo.Calc2d.Calc.StandardDeviation.Deviation oDeviation, E_PolarPointParameterType eType)
        {
            // Angle, radius and the stored point are set first, so the drawing info below uses the
            // new Coord1GeometricElementPoint.
            SetParameter(oPoint);
            if (eType.Equals(E_PolarPointParameterType.Average))
            {
                // Parallelism is the spread of the deviations. For example, Max 0.03 and Min -0.02
                // give 0.05.
                ParameterList[E_ParameterType.PolarParallelism].Actual = oDeviation.Max - oDeviation.Min;
                ParameterList[E_ParameterType.StandardDeviation].Actual = oDeviation.StandardDeviation;
            }
            // PolarParallelism exists only for Average elements.
            if (ParameterList.ContainsKey(E_ParameterType.PolarParallelism))
                ParameterList[E_ParameterType.PolarParallelism].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawFixedPositionAR(Coord1GeometricElementPoint));
        }

        /// <summary>
        /// 極座標点：寸法線に関する値を設定する
        /// </summary>
        /// <param name="oPoint"></param>
        /// <param name="dPPValue"></param>
        /// <param name="eType"></param>
        public void SetParameter(IRPoint2d oPoint, double dPPValue, E_PolarPointParameterType eType)
        {
            SetParameter(oPoint);

            // PolarPP only exists when the constructor was given MaxMin, so callers pass the same
            // type here.
            if (eType.Equals(E_PolarPointParameterType.MaxMin))
            {
                ParameterList[E_ParameterType.PolarPP].Actual = dPPValue;
            }
            // PolarPP exists only for MaxMin elements.
            if (ParameterList.ContainsKey(E_ParameterType.PolarPP))
                ParameterList[E_ParameterType.PolarPP].DimensionLineDraw.Copy(new DimensionLineDrawFixedPositionAR(Coord1GeometricElementPoint));
        }

        /// <summary>
        /// 極座標点 値設定
        /// </summary>
        /// <param name="oPoint"></param>
        public void SetParameter(IRPoint2d oPoint)
        {
            // The point's X holds the angle and its Z holds the radius.
            ParameterList[E_ParameterType.PolarA].Actual = oPoint.X;
            ParameterList[E_ParameterType.PolarR].Actual = oPoint.Z;
            Coord1Point = oPoint;
            // Truncating X / 2π to an int counts whole turns toward zero. For example, X = 7.0
            // gives 1.11, so the origin is at (6.283, 0); X = -1.0 gives -0.16, so the origin is
            // at (0, 0).
            var dQuotient = (int)(oPoint.X / (Math.PI * 2));
            var oPolarOrigin = new Point2d(Math.PI * 2 * dQuotient, 0);
            // The angle dimension runs from that whole-turn origin to the point. The radius
            // dimension runs from Coord1OriginPoint.
            ParameterList[E_ParameterType.PolarA].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawPolarX(oPolarOrigin, Coord1GeometricElementPoint, Coord1XAxisCosine));
            ParameterList[E_ParameterType.PolarR].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawPolarZ(Coord1OriginPoint, Coord1GeometricElementPoint, Coord1ZAxisCosine));
        }
        #endregion
    }
}
