/*
 * Base for elements that measure the angle at which two lines cross and derive the complementary
 * and supplementary angles from it. Line geometry and the crossing point are stored only in
 * coordinate system 1. Every coordinate-2 property converts on each get and set through
 * CoordinateC1toC2 and CoordinateC2toC1. The constructor seeds the conditions and three angle
 * parameters from CrossAngleDefaultCond, and SaveDefault writes the same fields back. Each
 * SetParameter overload fills every parameter's actual value, following the absolute-display flag,
 * and its dimension-line drawing, which is always anchored at the coordinate-1 crossing point.
 */
using System;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle
{
    /// <summary>
    /// 交差角Element基底クラス
    /// </summary>
    [Serializable]
    public abstract class CrossAngleElement : CalcElement
    {
        #region プロパティ
        /// <summary>
        /// 表示用座標１側の交差点座標
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override Calc2d.Element.IRPoint2d Coord1GeometricElementPoint { get { return null; } }
        /// <summary>
        /// 交差角情報
        /// 座標１側
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Coord1AngleDrawInfo")]
        public AngleDrawInfo Coord1AngleDrawInfo{
            get{
                return moCoord1AngleDrawInfo;
            }
            set{
                moCoord1AngleDrawInfo = value;
            }
        }
        
        /// <summary>
        /// 交差角情報
        /// 座標２側
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public AngleDrawInfo Coord2AngleDrawInfo{
            get{
                // Built fresh on every read by converting all four line endpoints from coordinate
                // 1 to 2, so edits made to the returned object are not stored; assign the property
                // to change the element.
                SerializableLine2d oSerializableLine1 = new SerializableLine2d((IRPoint2d)CoordinateC1toC2(Coord1AngleDrawInfo.SerializableLine1.StartPoint.Point2d()), (IRPoint2d)CoordinateC1toC2(Coord1AngleDrawInfo.SerializableLine1.EndPoint.Point2d()));
                SerializableLine2d oSerializableLine2 = new SerializableLine2d((IRPoint2d)CoordinateC1toC2(Coord1AngleDrawInfo.SerializableLine2.StartPoint.Point2d()), (IRPoint2d)CoordinateC1toC2(Coord1AngleDrawInfo.SerializableLine2.EndPoint.Point2d()));
                return new AngleDrawInfo(oSerializableLine1, oSerializableLine2);
            }
            set {
                // Converts the endpoints back to coordinate 1 and replaces Coord1AngleDrawInfo
                // with a new instance, so code still holding the previous coordinate-1 object no
                // longer sees the element's lines.
                SerializableLine2d oSerializableLine1 = new SerializableLine2d((IRPoint2d)CoordinateC2toC1(value.SerializableLine1.StartPoint.Point2d()), (IRPoint2d)CoordinateC2toC1(value.SerializableLine1.EndPoint.Point2d()));
                SerializableLine2d oSerializableLine2 = new SerializableLine2d((IRPoint2d)CoordinateC2toC1(value.SerializableLine2.StartPoint.Point2d()), (IRPoint2d)CoordinateC2toC1(value.SerializableLine2.EndPoint.Point2d()));
                Coord1AngleDrawInfo = new AngleDrawInfo(oSerializableLine1,oSerializableLine2);
            }
        }

        /// <summary>
        /// Starts non-null so the coordinate-2 getter, CheckData and Copy can dereference it on a
        /// freshly constructed element.
        /// </summary>
        private AngleDrawInfo moCoord1AngleDrawInfo = new AngleDrawInfo();

        /// <summary>
        /// 交差点座標
        /// 座標１側
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SerializableCoord1CrossPoint")]
        public SerializablePoint2d SerializableCoord1CrossPoint
        {
            get
            {
                return moCoord1CrossPoint;
            }
            set
            {
                moCoord1CrossPoint = value;
            }
        }
        
        private SerializablePoint2d moCoord1CrossPoint = new SerializablePoint2d();

        /// <summary>
        /// 交差点座標
        /// 座標１側
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Calc2d.Element.IRPoint2d Coord1CrossPoint
        {
            get
            {
                return SerializableCoord1CrossPoint.Point2d();
            }
            set
            {
                // Copies into the existing serializable point instead of replacing it, so the
                // object bound to the XML element keeps its identity.
                SerializableCoord1CrossPoint.Copy(value);
            }
        }
        
        /// <summary>
        /// 交差点座標
        /// 座標２側
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Calc2d.Element.IRPoint2d Coord2CrossPoint
        {
            get
            {
                // Recomputed from the stored coordinate-1 point on every read and wrapped in a new
                // Point2d.
                return new Calc2d.Element.Point2d(CoordinateC1toC2(Coord1CrossPoint));
            }
            set
            {
                // Converted to coordinate 1 and routed through Coord1CrossPoint, so the value is
                // finally copied into SerializableCoord1CrossPoint.
                Coord1CrossPoint = CoordinateC2toC1(value);
            }
        }

        /// <summary>
        /// 交差角計算条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="CrossAngleCalcCond")]
        public CrossAngleCalcCond CrossAngleCalcCond{
            get{
                return moCrossAngleCalcCond;
            }
            set{
                moCrossAngleCalcCond = value;
            }
        }

        [NonSerializedAttribute]
        private CrossAngleCalcCond moCrossAngleCalcCond = new CrossAngleCalcCond();
        #endregion

        #region 内部メソッド
        /// <summary>
        /// 計算条件用のツリーノードを作成する。
        /// </summary>
        /// <param name="uRootNode">計算条件用のツリーノードに追加する先の計算条件用のツリーノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // A node is added only when a subclass overrides CrossAngleCalcCondPanel; with the
            // base null panel this element contributes no calculation-condition entry to the tree.
            CreateCondPanel oPanel = CrossAngleCalcCondPanel;
            if (oPanel != null)
            {
                CondAsyncTreeNode oTreeNode = new CondAsyncTreeNode();
                oTreeNode.MakePanel = oPanel;
                oTreeNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(oTreeNode);
            }
        }

        /// <summary>
        /// 交差角独自の計算条件のパネルを返します。
        /// </summary>
        protected virtual CreateCondPanel CrossAngleCalcCondPanel
        {
            get
            {
                // Null means there is no extra condition panel; CalcCondTreeNode then skips the
                // node.
                return null;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// データチェックを行う
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first, then the three parts this class adds: draw info, crossing
            // point and calculation condition.
            base.CheckData();

            Coord1AngleDrawInfo.CheckData();
            SerializableCoord1CrossPoint.CheckData();
            CrossAngleCalcCond.CheckData();
        }

        /// <summary>
        /// パラメータをコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // A direct cast: a process that is not a CrossAngleElement throws
            // InvalidCastException, after base.Copy has already run.
            CrossAngleElement obj = (CrossAngleElement)oBaseContAnaProcess;

            // The element's own part references are kept; Copy is called on each of them with
            // obj's matching part.
            Coord1AngleDrawInfo.Copy(obj.Coord1AngleDrawInfo);
            SerializableCoord1CrossPoint.Copy(obj.SerializableCoord1CrossPoint);
            CrossAngleCalcCond.Copy(obj.CrossAngleCalcCond);
        }

        /// <summary>
        /// デフォルトデータの保存
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Fills a new default object with exactly the fields the constructor reads from
            // CrossAngleDefaultCond, then persists it.
            CrossAngleDefaultCond oCrossAngleDefaultCond = CrossAngleDefaultCond.NewDefault();
            oCrossAngleDefaultCond.RecalcCond.Copy(RecalcCond);
            oCrossAngleDefaultCond.ErrorBandCond.Copy(ErrorBandCond);
            oCrossAngleDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oCrossAngleDefaultCond.DisplayCondArray.Copy(DisplayCondArray);
            oCrossAngleDefaultCond.CrossAngleCalcCond.Copy(CrossAngleCalcCond);

            // Each parameter is copied into the default's entry under the same key, so the
            // default's list must hold an entry for every key this element has.
            foreach (var ParameterListDic in ParameterList)
            {
                oCrossAngleDefaultCond.ParameterList[ParameterListDic.Key].Copy(ParameterListDic.Value);
            }

            oCrossAngleDefaultCond.SaveDefault();
        }

        /// <summary>
        /// 再計算条件が変更されているかをチェックする。
        /// </summary>
        /// <param name="obj">比較先インスタンス</param>
        /// <returns>true:再計算の必要あり、false:再計算の必要なし</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Any base-level change short-circuits; only otherwise is the cross-angle condition
            // compared.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            // Throws if obj is not a CrossAngleElement.
            CrossAngleElement oComareTarget = (CrossAngleElement)obj;

            if (CrossAngleCalcCond.RecalcCondCheck(oComareTarget.CrossAngleCalcCond))
            {
                return true;
            }

            return false;
        }
        #endregion

        #region private method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CrossAngleElement()
            : base()
        {
            // Every condition is seeded from the stored default before the parameters are created.
            CrossAngleDefaultCond oDefault = CrossAngleDefaultCond.NewDefault();
            RecalcCond.Copy(oDefault.RecalcCond);
            ErrorBandCond.Copy(oDefault.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(oDefault.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oDefault.DisplayCondArray);
            CrossAngleCalcCond.Copy(oDefault.CrossAngleCalcCond);

            Parameter.Angle.ValueCrossAngle oCrossAngle = new Parameter.Angle.ValueCrossAngle();
            Parameter.Angle.ValueComplementaryAngle oComplementaryAngle = new Parameter.Angle.ValueComplementaryAngle();
            Parameter.Angle.ValueSupplementaryAngle oSupplementaryAngle = new Parameter.Angle.ValueSupplementaryAngle();

            // Each new parameter takes its settings from the default entry of its own type.
            oCrossAngle.Copy(oDefault.ParameterList[Parameter.E_ParameterType.CrossAngle]);
            oComplementaryAngle.Copy(oDefault.ParameterList[Parameter.E_ParameterType.ComplementaryAngle]);
            oSupplementaryAngle.Copy(oDefault.ParameterList[Parameter.E_ParameterType.SupplementaryAngle]);

            // Both SetParameter overloads index ParameterList by these three keys, so all three
            // must be registered here.
            ParameterList.Add(Parameter.E_ParameterType.CrossAngle, oCrossAngle);
            ParameterList.Add(Parameter.E_ParameterType.ComplementaryAngle, oComplementaryAngle);
            ParameterList.Add(Parameter.E_ParameterType.SupplementaryAngle, oSupplementaryAngle);
        }

        /// <summary>
        /// 作図線からパラメータを設定する
        /// </summary>
        /// <param name="oCrossAngle"></param>
        public void SetParameter(Angle2d oCrossAngle)
        {
            // The crossing angle is stored as given. With AbsoluteFlag set, the supplementary and
            // complementary values are stored as magnitudes; for example, a complementary angle of
            // -0.3 becomes 0.3.
            ParameterList[Parameter.E_ParameterType.CrossAngle].Actual = oCrossAngle.Angle;
            if (CrossAngleCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
            {
                ParameterList[Parameter.E_ParameterType.SupplementaryAngle].Actual = Math.Abs(oCrossAngle.SupplAngle());
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].Actual = Math.Abs(oCrossAngle.ComplAngle());
            }
            else
            {
                ParameterList[Parameter.E_ParameterType.SupplementaryAngle].Actual = oCrossAngle.SupplAngle();
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].Actual = oCrossAngle.ComplAngle();
            }
            #region DimensionLineDraw
            // 交差角
            ParameterList[Parameter.E_ParameterType.CrossAngle].DimensionLineDraw.DrawInfoCopy(
            new DimensionLineDrawAngle(Coord1CrossPoint, Coord1AngleDrawInfo.SerializableLine1.DirectionCosine, Coord1AngleDrawInfo.SerializableLine2.DirectionCosine)); // ① 交差点座標１側 ② 方向ベクトル１ ③ 方向ベクトル２

            Vector2d tempVector = new Vector2d(-Coord2AngleDrawInfo.SerializableLine1.DirectionCosine.Z,
                                                                    Coord2AngleDrawInfo.SerializableLine1.DirectionCosine.X);
            Angle2d tempAngleLine2 = new Angle2d(Coord2AngleDrawInfo.SerializableLine2.DirectionCosine.Angle());
            tempAngleLine2.Normal360();
            Angle2d tempAngle = new Angle2d(tempVector.Angle());            
            tempAngle.Normal360();
            // 余角
            if (JudgeConstant.IsZero(oCrossAngle.ComplAngle()))
            {
                // A zero complementary angle gives no sign to go by, so the two directions are
                // ordered by their angles, smaller first.
                if (Coord1AngleDrawInfo.SerializableLine2.DirectionCosine.Angle() < CoordinateC2toC1(tempVector).Angle())
                {
                    ParameterList[Parameter.E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1CrossPoint, Coord1AngleDrawInfo.SerializableLine2.DirectionCosine, CoordinateC2toC1(tempVector))); // ① 交差点座標１側 ② 方向ベクトル１ ③ 方向ベクトル２
                }
                else
                {
                    ParameterList[Parameter.E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1CrossPoint, CoordinateC2toC1(tempVector), Coord1AngleDrawInfo.SerializableLine2.DirectionCosine)); // ① 交差点座標１側 ② 方向ベクトル１ ③ 方向ベクトル２
                }
            }
            else if (JudgeConstant.IsGreaterThanZero(oCrossAngle.ComplAngle()))
            {
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1CrossPoint, Coord1AngleDrawInfo.SerializableLine2.DirectionCosine, CoordinateC2toC1(tempVector))); // ① 交差点座標１側 ② 方向ベクトル１ ③ 方向ベクトル２
            }
            else
            {
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1CrossPoint, CoordinateC2toC1(tempVector), Coord1AngleDrawInfo.SerializableLine2.DirectionCosine)); // ① 交差点座標１側 ② 方向ベクトル１ ③ 方向ベクトル２
            }


            // 補角
            Vector2d oVector2d = new Vector2d(Coord2AngleDrawInfo.SerializableLine1.DirectionCosine);
            oVector2d.Negate();
            ParameterList[Parameter.E_ParameterType.SupplementaryAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawAngle(Coord1CrossPoint, Coord1AngleDrawInfo.SerializableLine2.DirectionCosine, CoordinateC2toC1(oVector2d))); // ① 交差点座標１側 ② 方向ベクトル１ ③ 方向ベクトル２
            #endregion DimensionLineDraw
        }

        /// <summary>
        /// 作図線からパラメータを設定する
        /// </summary>
        /// <param name="oAngleDrawInfo"></param>
        public void SetParameter(AngleDrawInfo oAngleDrawInfo)
        {
            // The input is in coordinate 2; both setters convert it to coordinate 1 for storage.
            this.Coord2AngleDrawInfo = oAngleDrawInfo;
            Coord2CrossPoint = oAngleDrawInfo.CrossPoint.Point2d();


            var AngleCrossPoint = new Angle2d(oAngleDrawInfo.SerializableLine2.Line2d().Direction.Angle() - oAngleDrawInfo.SerializableLine1.Line2d().Direction.Angle());
            AngleCrossPoint.Normal180();
            var AngleSuppCrossPoint = new Angle2d(AngleCrossPoint.SupplAngle());
            var AngleComplCrossPoint = new Angle2d(AngleCrossPoint.ComplAngle());
            ParameterList[Parameter.E_ParameterType.CrossAngle].Actual = AngleCrossPoint.Angle;
            // As in the other overload, AbsoluteFlag stores only the magnitudes of the derived
            // angles.
            if (CrossAngleCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
            {
                ParameterList[Parameter.E_ParameterType.SupplementaryAngle].Actual = Math.Abs(AngleSuppCrossPoint.Angle);
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].Actual = Math.Abs(AngleComplCrossPoint.Angle);
            }
            else
            {
                ParameterList[Parameter.E_ParameterType.SupplementaryAngle].Actual = AngleSuppCrossPoint.Angle;
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].Actual = AngleComplCrossPoint.Angle;
            }

           
            #region DimensionLineDraw
            // The dimension vectors come from the stored coordinate-1 lines and are normalised.
            // The drawing is built in coordinate 1, while the half-plane tests below run in
            // coordinate 2.
            Vector2d line1 = (Vector2d)Coord1AngleDrawInfo.Line1.Direction;
            line1.Normalize();
            Vector2d line2 = (Vector2d)Coord1AngleDrawInfo.Line2.Direction;
            line2.Normalize();

            // Copies are converted, so line1 and line2 themselves stay in coordinate 1.
            var CoordC2Line1 = CoordinateC1toC2(new Vector2d(line1));
            var CoordC2Line2 = CoordinateC1toC2(new Vector2d(line2));
            Angle2d tempAngle = new Angle2d(CoordC2Line1.Angle());
            tempAngle.Normal360();
            
            // A direction whose coordinate-2 angle is pi or more is reversed, so each line's
            // vector points into the [0, pi) half-plane of coordinate 2.
            if (tempAngle.Angle >= Math.PI)
            {
                line1.Negate();
            }

            tempAngle = new Angle2d(CoordC2Line2.Angle());
            tempAngle.Normal360();
            if (tempAngle.Angle >= Math.PI)
            {
                line2.Negate();
            }
            
            // The cross term is positive when line2 lies on the same side of line1 as the
            // +90-degree normal built below; otherwise line2 is reversed. For example, line1 (1,
            // 0) and line2 (0, -1) give -1, so line2 becomes (0, 1). Parallel directions, which
            // give zero, are reversed too.
            if (JudgeConstant.IsLessEqualZero(line1.X * line2.Z - line1.Z * line2.X))
            {
                line2.Negate();
            }

            Vector2d oLine1Negate = new Vector2d(line1);
            oLine1Negate.Negate();
            Vector2d oLine1Normal = new Vector2d(-line1.Z, line1.X);

            // ① 交差点座標１側 ② 方向ベクトル１ ③ 方向ベクトル２
            ParameterList[Parameter.E_ParameterType.CrossAngle].DimensionLineDraw.DrawInfoCopy(
                new DimensionLineDrawAngle(Coord1CrossPoint, line1, line2)); 
            ParameterList[Parameter.E_ParameterType.SupplementaryAngle].DimensionLineDraw.DrawInfoCopy(
                new DimensionLineDrawAngle(Coord1CrossPoint, line2, oLine1Negate)); 
            if (JudgeConstant.IsGreaterThan(AngleCrossPoint.Angle, Math.PI/2))
            {
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawAngle(Coord1CrossPoint, oLine1Normal, line2)); 
            }
            else
            {
                ParameterList[Parameter.E_ParameterType.ComplementaryAngle].DimensionLineDraw.DrawInfoCopy(
                    new DimensionLineDrawAngle(Coord1CrossPoint, line2, oLine1Normal)); 
            }
            #endregion DimensionLineDraw
        }

        /// <summary>
        /// 表示名(DateGridViewの名称欄に利用される)
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            // A fixed resource key, shared by every subclass that does not override it.
            get { return "Res_Angle"; }
        }
        #endregion

        /// <summary>
        /// 測定要素に関するレコールの種別を取得
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            // Cross-angle elements report no recall type; a subclass can override this value.
            get { return E_ElementRecallType.None; }
        }
    }
}
