/*
 * Base class for difference elements. It stores a measured difference in coordinate system 1 as a
 * serializable object, exposes it converted to coordinate system 2, and fills the entries of
 * ParameterList with actual values and dimension-line drawing data. The constructor seeds the
 * conditions and parameter entries from DifferenceDefaultCond, and SaveDefault writes them back.
 * The SetParameter overloads write only entries that the constructor created, so the element type
 * chosen at construction limits which overloads can be used. AbsoluteDisplayCond.AbsoluteFlag
 * decides whether signed or absolute values are stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Vector;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using PointArrayData = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference
{
    /// <summary>
    /// 差分の基底クラスです。
    /// </summary>
    [Serializable]
    public abstract class DifferenceElement : CalcElement
    {
        //基底座標差分作成用のシフト値
        public const double BaseLengthOffSet = 0.5;//[0.5mm]
        //xy軸線上回転限界値
        private const double MaxAngleValue = 174.53292519943295;//角度の生数値[174.53292519943295=10000*Math.Pi/180]

        /// <summary>
        /// 値の確認をします。
        /// </summary>
        /// <param name="sErrorId">エラーID(E????????)</param>
        /// <param name="dValue">数値(生数値)</param>
        private void ValueRangeCheck(string sErrorId, double dValue)
        {
            // Only the magnitude is tested, so the sign does not matter. For example, -200 gives
            // 200, which is greater than MaxAngleValue, so the given error ID is thrown. A value
            // of 100 passes.
            double dValueAbs = Math.Abs(dValue);
            if (JudgeConstant.IsGreaterThan(dValueAbs, MaxAngleValue))
            {
                throw new TimsErrorException(sErrorId);
            }
        }

        /// <summary>
        /// 幾何要素の点を取得します。
        /// </summary>
        [XmlIgnore]
        public override IRPoint2d Coord1GeometricElementPoint
        {
            get
            {
                // Difference elements always return null here, so any caller that reads this point
                // must handle null.
                return null;
            }
        }
        /// <summary>
        /// 座標差分1のシリアライズ用を取得もしくは設定します。
        /// </summary>
        [XmlElement(ElementName = "SerializableCoord1Difference")]
        public SerializableDifference2d SerializableCoord1Difference
        {
            get { return moSerializableCoord1Difference; }
            set { moSerializableCoord1Difference = value; }
        }
        /// <summary>
        /// The field starts with an instance, so the property is not null after construction. Its
        /// setter still accepts whatever value it is given.
        /// </summary>
        private SerializableDifference2d moSerializableCoord1Difference = new SerializableDifference2d();
        /// <summary>
        /// 座標差分1を取得もしくは設定します。
        /// </summary>
        [XmlIgnore]
        public IRDifference2d Coord1Difference
        {
            // The getter builds its value from the serializable object each time it is read. The
            // setter passes the value to Copy on the existing serializable object instead of
            // replacing that object.
            get { return SerializableCoord1Difference.Difference2d(); }
            set { SerializableCoord1Difference.Copy(value); }
        }

        /// <summary>
        /// 座標差分2を取得もしくは設定します。
        /// </summary>
        [XmlIgnore]
        public IRDifference2d Coord2Difference
        {
            // Coordinate system 2 is never stored. The getter converts both end points of
            // Coord1Difference with CoordinateC1toC2 on every read. The setter converts both
            // points back with CoordinateC2toC1 and stores them through Coord1Difference, so a
            // round trip depends on these two conversions being inverses.
            get { return new Difference2d((IRPoint2d)CoordinateC1toC2(Coord1Difference.StartPoint),(IRPoint2d)CoordinateC1toC2(Coord1Difference.EndPoint)); }
            set { Coord1Difference = new Difference2d((IRPoint2d)CoordinateC2toC1(value.StartPoint), (IRPoint2d)CoordinateC2toC1(value.EndPoint)); }
        }

        /// <summary>
        /// 差分の計算方法を取得もしくは設定します。
        /// </summary>
        [XmlElement(ElementName = "DifferenceCalcCond")]
        public DifferenceCalcCond DifferenceCalcCond
        {
            get { return moDifferenceCalcCond; }
            set { moDifferenceCalcCond = value; }
        }
        /// <summary>
        /// NonSerialized affects only runtime serialization. XmlSerializer reads and writes this
        /// value through the public DifferenceCalcCond property.
        /// </summary>
        [NonSerialized]
        private DifferenceCalcCond moDifferenceCalcCond = new DifferenceCalcCond();
        /// <summary>
        /// 計算条件項目ツリーノードを作成します。
        /// </summary>
        /// <param name="uRootNode">項目ツリーのRootノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            // A tree node is added only when a subclass overrides DifferenceCalcCondPanel to
            // return a non-null panel method. With the base implementation, no
            // calculation-condition node appears.
            CreateCondPanel uDifferenceCalcCondPanel = DifferenceCalcCondPanel;
            if(uDifferenceCalcCondPanel != null){
                CondAsyncTreeNode uCondTreeNode = new CondAsyncTreeNode();
                uCondTreeNode.MakePanel = uDifferenceCalcCondPanel;
                uCondTreeNode.ResKey = "Res_CalculationCond";
                uRootNode.Nodes.Add(uCondTreeNode);
            }
        }
        /// <summary>
        /// 差分の計算形態作成メソッドを取得します。
        /// </summary>
        protected virtual CreateCondPanel DifferenceCalcCondPanel
        {
            // Subclasses that have no calculation-condition panel keep this null, and
            // CalcCondTreeNode then adds nothing.
            get{return null;}
        }

        /// <summary>
        /// パラメータを設定します。
        /// </summary>
        /// <param name="oDifference">差分。座標系2</param>
        /// <param name="oCoord2dInfo">CALC用のワーク座標系を加工</param>
        public void SetParameter(IRDifference2d oDifference, IRCoord2dInfo oCoord2dInfo)
        {
            // The stored difference is set first, from the coordinate-system-2 input. The
            // displayed values come from a separate conversion into the work coordinate system.
            Coord2Difference = oDifference;
            // Both end points are converted with oCoord2dInfo, and the X and Z of the resulting
            // difference become the actual values. The stored difference is left unchanged.
            Difference2d  oDiffCtoC = new Difference2d((IRPoint2d)PointArrayData.PointArray_PointArray.CalcCreateC1toC2(oCoord2dInfo, oDifference.StartPoint), (IRPoint2d)PointArrayData.PointArray_PointArray.CalcCreateC1toC2(oCoord2dInfo, oDifference.EndPoint));
            // With the flag set, a converted X of -3.2 is stored as 3.2. Without it, the stored
            // value stays -3.2.
            if (DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
            {
                ParameterList[E_ParameterType.XDiff].Actual = Math.Abs(oDiffCtoC.X);
                ParameterList[E_ParameterType.ZDiff].Actual = Math.Abs(oDiffCtoC.Z);
            }
            else
            {
                ParameterList[E_ParameterType.XDiff].Actual = oDiffCtoC.X;
                ParameterList[E_ParameterType.ZDiff].Actual = oDiffCtoC.Z;
            }
            //ディメンションライン用座標系1でのベクトル取得
            Vector2d oCoord1XVector = Calc2d.Calc.Vector.Vector_Vector.CalcCreateC2toC1(oCoord2dInfo, Coord1XAxisCosine);
            Vector2d oCoord1ZVector = Vector_Vector.CalcCreateC2toC1(oCoord2dInfo, Coord1ZAxisCosine);
            ParameterList[E_ParameterType.XDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint), oCoord1XVector));
            ParameterList[E_ParameterType.ZDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint), oCoord1ZVector));

        }
        /// <summary>
        /// パラメータを設定します。
        /// </summary>
        /// <param name="oDifference">差分同士の差分</param>
        public void SetParameter(IRDifference2d oDifference)
        {
            // Unlike the overload that takes oCoord2dInfo, this one uses the difference's own X
            // and Z with no work-coordinate conversion. It also draws the dimension lines along
            // the unconverted Coord1 axis cosines.
            Coord2Difference = oDifference;
            if (DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
            {
                ParameterList[E_ParameterType.XDiff].Actual = Math.Abs(oDifference.X);
                ParameterList[E_ParameterType.ZDiff].Actual = Math.Abs(oDifference.Z);
            }
            else
            {
                ParameterList[E_ParameterType.XDiff].Actual = oDifference.X;
                ParameterList[E_ParameterType.ZDiff].Actual = oDifference.Z;
            }
            ParameterList[E_ParameterType.XDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint), Coord1XAxisCosine));
            ParameterList[E_ParameterType.ZDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint), Coord1ZAxisCosine));
        }

        /// <summary>
        /// パラメータを設定します。
        /// </summary>
        /// <param name="oDifference">差分同士の差分</param>
        /// <param name="oTargetPoint">目標位置</param>
        public void SetParameter(IRDifference2d oDifference, IRPoint2d oTargetPoint)
        {
            Coord2Difference = oDifference;

            // The X and Z differences are computed as end minus start. For example, start (10, 5)
            // and end (7, 9) give dDiffX = -3 and dDiffZ = 4, or 3 and 4 when the absolute flag is
            // set.
            double dDiffX = oDifference.EndPoint.X - oDifference.StartPoint.X;
            double dDiffZ = oDifference.EndPoint.Z - oDifference.StartPoint.Z;
            if (DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
            {
                ParameterList[E_ParameterType.XDiff].Actual = Math.Abs(dDiffX);
                ParameterList[E_ParameterType.ZDiff].Actual = Math.Abs(dDiffZ);
            }
            else
            {
                ParameterList[E_ParameterType.XDiff].Actual = dDiffX;
                ParameterList[E_ParameterType.ZDiff].Actual = dDiffZ;
            }
            ParameterList[E_ParameterType.XDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint), Coord1XAxisCosine));
            ParameterList[E_ParameterType.ZDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawZ(CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint), Coord1ZAxisCosine));

            // The radius difference is a plain subtraction. The angle difference is wrapped by
            // Angle2d.Normal360 before it is stored or made absolute.
            double dDiffR = oDifference.EndPoint.R - oDifference.StartPoint.R;
            Angle2d oAngle =new Angle2d((oDifference.EndPoint.A - oDifference.StartPoint.A));
            oAngle.Normal360();
            double dDiffA = oAngle.Angle;
            if(DifferenceCalcCond.AbsoluteDisplayCond.AbsoluteFlag)
            {
                ParameterList[E_ParameterType.ADiff].Actual = Math.Abs(dDiffA);
                ParameterList[E_ParameterType.RDiff].Actual = Math.Abs(dDiffR);
            }
            else
            {
                ParameterList[E_ParameterType.ADiff].Actual = dDiffA;
                ParameterList[E_ParameterType.RDiff].Actual = dDiffR;
            }
            // The angle and radius dimension lines use oTargetPoint as a third point, converted
            // into coordinate system 1 like both end points.
            ParameterList[E_ParameterType.ADiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawADiff(CoordinateC2toC1(oTargetPoint), CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint)));
            ParameterList[E_ParameterType.RDiff].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawRDiff(CoordinateC2toC1(oTargetPoint), CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint)));
            // This block runs only when the contour option is on. It relies on the constructor
            // having added DevelopAngle under the same check, and on CalcPointBuffer holding
            // entries at indexes 0 and 1.
            if (OptionManager.IsContour(E_Option_ContAna.Contour))
            {
                CylinderDataImportCond oStartCylinderDataImportCond = CalcPointBuffer[0].CylinderDataImportCond;
                CylinderDataImportCond oEndCylinderDataImportCond = CalcPointBuffer[1].CylinderDataImportCond;
                // The start and end cylinder conditions are merged into one. This throws when both
                // use cylinder data with different radii.
                CylinderDataImportCond oRadiusCylinderDataImportCond = GetRadiusCylinderDataImportCond(oStartCylinderDataImportCond, oEndCylinderDataImportCond);
                if (oRadiusCylinderDataImportCond != null && oRadiusCylinderDataImportCond.CylinderDataImport)
                {
                    // The unrolled angle is the XDiff actual divided by the radius. For example,
                    // XDiff 10 and radius 5 give 2. Because XDiff may already be absolute, the
                    // sign of this value follows AbsoluteFlag. The result is then range-checked
                    // against MaxAngleValue.
                    ParameterList[E_ParameterType.DevelopAngle].Actual = ParameterList[E_ParameterType.XDiff].Actual / oRadiusCylinderDataImportCond.RadiusValue;
                    ValueRangeCheck("E0130011", ParameterList[E_ParameterType.DevelopAngle].Actual);
                }
                else
                {
                    // When neither point has a usable cylinder condition, or cylinder data is not
                    // used, the unrolled angle is 0 and no range check is made.
                    ParameterList[E_ParameterType.DevelopAngle].Actual = 0;
                }

                // DevelopAngle reuses the X dimension line and then sets the shifted base length.
                // The cast assumes that DrawInfoCopy leaves a DimensionLineDrawX in place.
                ParameterList[E_ParameterType.DevelopAngle].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawX(CoordinateC2toC1(oDifference.StartPoint), CoordinateC2toC1(oDifference.EndPoint), Coord1XAxisCosine));
                ((DimensionLineDrawX)ParameterList[E_ParameterType.DevelopAngle].DimensionLineDraw).BaseLengthOffSet = DifferenceElement.BaseLengthOffSet;
            }
        }

        /// <summary>
        /// 両開始点のデータから円筒展開用の開始データを返します。
        /// </summary>
        /// <param name="oCondFirst">条件</param>
        /// <param name="oCondSecond">条件</param>
        /// <returns>開始データ</returns>
        private CylinderDataImportCond GetRadiusCylinderDataImportCond(CylinderDataImportCond oCondFirst, CylinderDataImportCond oCondSecond)
        {
            //どうしようもないときは消す
            if (oCondFirst == null)
            {
                // A missing condition yields the other one, so null comes back only when both are
                // null. A condition that does not use cylinder data also yields the other one.
                return oCondSecond;
            }
            if (oCondSecond == null)
            {
                return oCondFirst;
            }
            //使わない場合はどちらでもよいため、消す
            if (!oCondFirst.CylinderDataImport)
            {
                return oCondSecond;
            }
            if (!oCondSecond.CylinderDataImport)
            {
                return oCondFirst;
            }
            //使用時は値が一緒である必要がある。（違う場合はエラー）
            if (JudgeConstant.IsEqual(oCondFirst.RadiusValue, oCondSecond.RadiusValue))
            {
                // When both conditions use cylinder data, their radii must match. For example, 20
                // and 20 return the first condition, while 20 and 25 reach the throw below.
                return oCondFirst;
            }
            //半径不一致エラー
            throw new TimsErrorException("E0130010");
        }

        /// <summary>
        /// 検査計算条件の全ての値をチェックします。
        /// </summary>
        public override void CheckData()
        {
            // The checks run in order: the base data, then the difference calculation conditions,
            // then the stored coordinate difference.
            base.CheckData();
            this.DifferenceCalcCond.CheckData();
            SerializableCoord1Difference.CheckData();
        }

        /// <summary>
        /// 同じ要素のデータをコピーします。
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // base.Copy runs first. This cast throws InvalidCastException if the source is not a
            // DifferenceElement.
            DifferenceElement  oDifferenceElement = (DifferenceElement)oBaseContAnaProcess;
            this.DifferenceCalcCond.Copy(oDifferenceElement.DifferenceCalcCond);
            SerializableCoord1Difference.Copy(oDifferenceElement.SerializableCoord1Difference);
        }

        /// <summary>
        /// データを標準値として保存します。
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            //差分の標準値を各パラメータ毎にコピー
            DifferenceDefaultCond oDefault = DifferenceDefaultCond.NewDefault();
            // A fresh default object is filled with this element's conditions. Each parameter is
            // then copied onto the default entry with the same key, and the result is saved, so
            // later constructors start from these values.
            oDefault.RecalcCond.Copy(this.RecalcCond);
            oDefault.ErrorBandCond.Copy(this.ErrorBandCond);
            oDefault.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oDefault.DisplayCondArray.Copy(this.DisplayCondArray);
            oDefault.DifferenceCalcCond.Copy(this.DifferenceCalcCond);
            foreach (KeyValuePair<E_ParameterType, ParameterValue> keyPair in this.ParameterList)
            {
                // Each key in this element's ParameterList is used to index the default's list, so
                // the default must contain that parameter type.
                oDefault.ParameterList[keyPair.Key].Copy(keyPair.Value);
            }

            oDefault.SaveDefault();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected DifferenceElement(E_DifferenceParameterType eDifferenceParameterType)
        {
            //差分の標準値を各パラメータ毎にコピー

            DifferenceDefaultCond oDiffelenceDefault = DifferenceDefaultCond.NewDefault();
            // Conditions are copied from the defaults before any parameter is added. Each
            // parameter below then takes its default values from the same default object.
            this.RecalcCond.Copy(oDiffelenceDefault.RecalcCond);
            this.ErrorBandCond.Copy(oDiffelenceDefault.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(oDiffelenceDefault.DisplayCondFrmElementCond);
            this.DisplayCondArray.Copy(oDiffelenceDefault.DisplayCondArray);
            this.DifferenceCalcCond.Copy(oDiffelenceDefault.DifferenceCalcCond);
            switch (eDifferenceParameterType)
            {
                // Only the AxisDiff type gets the angle, radius and unrolled-angle parameters. The
                // three-argument SetParameter writes ADiff and RDiff, so it needs an element built
                // this way.
                case E_DifferenceParameterType.AxisDiff:
                    {

                        ParameterValue oValueXDiff = new ValueXDiff();
                        oValueXDiff.Copy(oDiffelenceDefault.ParameterList[E_ParameterType.XDiff]);
                        this.ParameterList.Add(E_ParameterType.XDiff, oValueXDiff);

                        // This is the same option check used in the three-argument SetParameter,
                        // which writes the DevelopAngle entry only under this option.
                        if (OptionManager.IsContour(E_Option_ContAna.Contour))
                        {
                            ParameterValue oValueDevelopAngle = new ValueDevelopAngle();
                            oValueDevelopAngle.Copy(oDiffelenceDefault.ParameterList[E_ParameterType.DevelopAngle]);
                            this.ParameterList.Add(E_ParameterType.DevelopAngle, oValueDevelopAngle);
                        }

                        ParameterValue oValueZDiff = new ValueZDiff();
                        oValueZDiff.Copy(oDiffelenceDefault.ParameterList[E_ParameterType.ZDiff]);
                        this.ParameterList.Add(E_ParameterType.ZDiff, oValueZDiff);

                        ParameterValue oValueADiff = new ValueADiff();
                        oValueADiff.Copy(oDiffelenceDefault.ParameterList[E_ParameterType.ADiff]);
                        this.ParameterList.Add(E_ParameterType.ADiff, oValueADiff);

                        ParameterValue oValueRDiff = new ValueRDiff();
                        oValueRDiff.Copy(oDiffelenceDefault.ParameterList[E_ParameterType.RDiff]);
                        this.ParameterList.Add(E_ParameterType.RDiff, oValueRDiff);

                    }
                    break;
                default:
                    {

                        // Other types get only XDiff and ZDiff. That is enough for the first two
                        // SetParameter overloads, which write no other entries.
                        ParameterValue oValueXDiff = new ValueXDiff();
                        oValueXDiff.Copy(oDiffelenceDefault.ParameterList[E_ParameterType.XDiff]);
                        this.ParameterList.Add(E_ParameterType.XDiff, oValueXDiff);

                        ParameterValue oValueZDiff = new ValueZDiff();
                        oValueZDiff.Copy(oDiffelenceDefault.ParameterList[E_ParameterType.ZDiff]);
                        this.ParameterList.Add(E_ParameterType.ZDiff, oValueZDiff);
                    }
                    break;
            }
        }

        /// <summary>
        /// 再計算条件変更チェックを行います
        /// </summary>
        /// <param name="obj">比較するオブジェクト</param>
        /// <returns>変更有（true） 変更無（false）</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // 基本クラスの確認
            if (base.RecalcCondCheck(obj))
            {
                // The base comparison runs first, and any change it finds ends the check early.
                return true;
            }

            // The cast throws InvalidCastException if obj is not a DifferenceElement. Only
            // DifferenceCalcCond is compared beyond the base check.
            DifferenceElement oElement = (DifferenceElement)obj;
            // 差分の確認
            if (this.DifferenceCalcCond.RecalcCondCheck(oElement.DifferenceCalcCond))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 差分グループ名を取得します。
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            // This is the resource key of the group name shared by all difference elements.
            get { return "Res_CoordDiff"; }
        }
        /// <summary>
        /// 要素読込方法を取得します
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            // Difference elements always report None as their read method.
            get {return E_ElementRecallType.None;}
        }
    }
}
