/*
 * Collation row for a single Z value of one comparison result, chosen by ResultIndex. Measured and
 * nominal Z are formatted as LengthIncrementalQuantity, while the result's deviation and limits
 * use LengthError. Each value has three text forms: system units with unit text, system units
 * without it, and standard units. The over-quantity text comes from FormCollationInfo and is
 * reformatted only when it parses as a number. For drawing, the result's intersection point is
 * taken from the substantial or line draw control according to ConllationMode, and both dimension
 * moves and the label origin are computed relative to that point.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
	/// 『照合差分Z』クラス
	/// </summary>
    [Serializable]
    public class CollationZ : ParameterCollationValue
	{
        #region フィールド

        /// <summary>結果データインデックス</summary>
        [NonSerialized()]
        private readonly CheckInt moCheckResultIndex = new CheckInt(0, 0, int.MaxValue, "");

        #endregion

        #region プロパティ

        /// <summary>
        /// 結果データインデックスに保持するCheckオブジェクト
        /// </summary>
        public CheckInt CheckResultIndex
        {
            // Checker behind ResultIndex. It is NonSerialized, so XML stores the index through
            // ResultIndex.
            get { return moCheckResultIndex; }
        }

        /// <summary>
        /// 結果データインデックス
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ResultIndex")]
        public int ResultIndex
        {
            // Every value, text and drawing member below uses this index to pick one
            // ComparisonResultList entry and the matching intersection point.
            get { return CheckResultIndex.Data; }
            set { CheckResultIndex.Data = value; }
        }

        #region システム設定単位（ToSystemStringUnit）

        /// <summary>
        /// システム設定単位（単位付き）：測定値
        /// </summary>
        public override string ActualToSystemStringUnit
        {
            get
            {
                double dReusltZ;
                // Z coordinate of the selected result's measured point.
                dReusltZ = ComparisonResultList(ResultIndex).MeasurePoint().Z;
                // Z values use LengthIncrementalQuantity, unlike the LengthError type used for the
                // deviation and limits.
                return ToSystemStringUnit(UnitManager.E_ValueType.LengthIncrementalQuantity, dReusltZ);
            }
        }

        /// <summary>
        /// システム設定単位（単位付き）：呼び寸法
        /// </summary>
        public override string NominalToSystemStringUnit
        {
            get
            {
                double dReusltZ;
                // The nominal Z comes from PointData rather than from the measured point.
                dReusltZ = ComparisonResultList(ResultIndex).PointData.Z;
                return ToSystemStringUnit(UnitManager.E_ValueType.LengthIncrementalQuantity, dReusltZ);
            }
        }

        /// <summary>
        /// システム設定単位（単位付き）：許容差
        /// </summary>
        public override string DeviationToSystemStringUnit
        {
            get
            {
                double dResulatDeviation;
                // The deviation is read ready-computed from the comparison result, not
                // recalculated here.
                dResulatDeviation = ComparisonResultList(ResultIndex).Deviation;
                // Deviation, upper and lower texts are all formatted as LengthError.
                return ToSystemStringUnit(UnitManager.E_ValueType.LengthError, dResulatDeviation);
            }
        }

        /// <summary>
        /// システム設定単位（単位付き）：上限値
        /// </summary>
        public override string UpperToSystemStringUnit
        {
            get
            {
                double dResulatUpper;
                // Upper limit as the comparison result holds it.
                dResulatUpper = ComparisonResultList(ResultIndex).UpperLimit;
                return ToSystemStringUnit(UnitManager.E_ValueType.LengthError, dResulatUpper);
            }
        }

        /// <summary>
        /// システム設定単位（単位付き）：下限値
        /// </summary>
        public override string LowerToSystemStringUnit
        {
            get
            {
                double dResulatLower;
                // Lower limit, from the same result entry.
                dResulatLower = ComparisonResultList(ResultIndex).LowerLimit;
                return ToSystemStringUnit(UnitManager.E_ValueType.LengthError, dResulatLower);
            }
        }

        /// <summary>
        /// システム設定単位（単位付き）：許容公差区分
        /// </summary>
        public override string OverQuantityUnit
        {
            get
            {
                double dOverQuantity;
                // OverQuantity returns text that may or may not be numeric.
                string strOverQuantity = FormCollationInfo.OverQuantity(ResultIndex);
                // Parsed with the current culture. A numeric text such as "0.05" is reformatted as
                // a LengthError value with its unit.
                if (double.TryParse(strOverQuantity, out dOverQuantity))
                {
                    return ToSystemStringUnit(UnitManager.E_ValueType.LengthError, dOverQuantity);
                }
                else
                {
                    // Text that does not parse as a number is shown unchanged.
                    return strOverQuantity;
                }
            }
        }

        #endregion  システム設定単位

        #region システム設定単位（ToSystemString）

        /// <summary>
        /// システム設定単位（単位なし）：測定値
        /// </summary>
        public override string ActualToSystemString
        {
            get
            {
                double dReusltZ;
                dReusltZ = ComparisonResultList(ResultIndex).MeasurePoint().Z;
                // Same measured Z as the unit-bearing form, without unit text.
                return ToSystemString(UnitManager.E_ValueType.LengthIncrementalQuantity, dReusltZ);
            }
        }

        /// <summary>
        /// システム設定単位（単位なし）：呼び寸法
        /// </summary>
        public override string NominalToSystemString
        {
            get
            {
                double dReusltZ;
                dReusltZ = ComparisonResultList(ResultIndex).PointData.Z;
                // Nominal Z from PointData, without unit text.
                return ToSystemString(UnitManager.E_ValueType.LengthIncrementalQuantity, dReusltZ);
            }
        }

        /// <summary>
        /// システム設定単位（単位なし）：許容差
        /// </summary>
        public override string DeviationToSystemString
        {
            get
            {
                double dResulatDeviation;
                dResulatDeviation = ComparisonResultList(ResultIndex).Deviation;
                // Deviation in system units, without unit text.
                return ToSystemString(UnitManager.E_ValueType.LengthError, dResulatDeviation);
            }
        }

        /// <summary>
        /// システム設定単位（単位なし）：上限値
        /// </summary>
        public override string UpperToSystemString
        {
            get
            {
                double dResulatUpper;
                dResulatUpper = ComparisonResultList(ResultIndex).UpperLimit;
                // Upper limit in system units, without unit text.
                return ToSystemString(UnitManager.E_ValueType.LengthError, dResulatUpper);
            }
        }

        /// <summary>
        /// システム設定単位（単位なし）：下限値
        /// </summary>
        public override string LowerToSystemString
        {
            get
            {
                double dResulatLower;
                dResulatLower = ComparisonResultList(ResultIndex).LowerLimit;
                return ToSystemString(UnitManager.E_ValueType.LengthError, dResulatLower);
            }
        }

        /// <summary>
        /// システム設定単位（単位なし）：許容公差区分
        /// </summary>
        public override string OverQuantitySystem
        {
            get
            {
                double dOverQuantity;
                string strOverQuantity = FormCollationInfo.OverQuantity(ResultIndex);
                // Same parse-or-pass-through rule as OverQuantityUnit, with unitless output.
                if (double.TryParse(strOverQuantity, out dOverQuantity))
                {
                    return ToSystemString(UnitManager.E_ValueType.LengthError, dOverQuantity);
                }
                else
                {
                    return strOverQuantity;
                }
            }
        }

        #endregion システム設定単位

        #region 標準単位（ToStandardString）

        /// <summary>
        /// 標準単位（単位なし）：測定値
        /// </summary>
        public override string ActualToStandardString
        {
            get
            {
                double dReusltZ;
                dReusltZ = ComparisonResultList(ResultIndex).MeasurePoint().Z;
                // The standard-unit forms keep the same type split: LengthIncrementalQuantity for
                // the Z values.
                return ToStandardString(UnitManager.E_ValueType.LengthIncrementalQuantity, dReusltZ);
            }
        }

        /// <summary>
        /// 標準単位（単位なし）：呼び寸法
        /// </summary>
        public override string NominalToStandardString
        {
            get
            {
                double dReusltZ;
                dReusltZ = ComparisonResultList(ResultIndex).PointData.Z;
                return ToStandardString(UnitManager.E_ValueType.LengthIncrementalQuantity, dReusltZ);
            }
        }

        /// <summary>
        /// 標準単位（単位なし）：許容差
        /// </summary>
        public override string DeviationToStandardString
        {
            get
            {
                double dResulatDeviation;
                dResulatDeviation = ComparisonResultList(ResultIndex).Deviation;
                // LengthError for the deviation and both limits.
                return ToStandardString(UnitManager.E_ValueType.LengthError, dResulatDeviation);
            }
        }

        /// <summary>
        /// 標準単位（単位なし）：上限値
        /// </summary>
        public override string UpperToStandardString
        {
            get
            {
                double dResulatUpper;
                dResulatUpper = ComparisonResultList(ResultIndex).UpperLimit;
                return ToStandardString(UnitManager.E_ValueType.LengthError, dResulatUpper);
            }
        }

        /// <summary>
        /// 標準単位（単位なし）：下限値
        /// </summary>
        public override string LowerToStandardString
        {
            get
            {
                double dResulatLower;
                dResulatLower = ComparisonResultList(ResultIndex).LowerLimit;
                return ToStandardString(UnitManager.E_ValueType.LengthError, dResulatLower);
            }
        }

        /// <summary>
        /// 標準単位（単位なし）：許容公差区分
        /// </summary>
        public override string OverQuantityStandard
        {
            get
            {
                double dOverQuantity;
                string strOverQuantity = FormCollationInfo.OverQuantity(ResultIndex);
                // Non-numeric over-quantity text is returned unchanged in this form too.
                if (double.TryParse(strOverQuantity, out dOverQuantity))
                {
                    return ToStandardString(UnitManager.E_ValueType.LengthError, dOverQuantity);
                }
                else
                {
                    return strOverQuantity;
                }
            }
        }
        #endregion  標準単位

        /// <summary>
        /// 単位
        /// </summary>
        public override string Unit
        {
            // Unit text follows the Z values' type, LengthIncrementalQuantity, not the LengthError
            // type of the deviation.
            get { return UnitManager.UnitChange(UnitManager.E_ValueType.LengthIncrementalQuantity).UnitString; }
        }

        /// <summary>
        /// 許容差
        /// </summary>
        public override double Deviation
        {
            // The numeric deviation and limits come straight from the selected comparison result.
            get { return ComparisonResultList(ResultIndex).Deviation; }
        }

        /// <summary>
        /// 上限値
        /// </summary>
        public override double Upper
        {
            get { return ComparisonResultList(ResultIndex).UpperLimit; }
        }

        /// <summary>
        /// 下限値
        /// </summary>
        public override double Lower
        {
            get { return ComparisonResultList(ResultIndex).LowerLimit; }
        }

        #endregion

        #region メソッド

        /// <summary> コンストラクタ </summary>
        public CollationZ()
            : base("Res_Z", null, new ContAnaProcess.Parameter.DimensionLineCond(), new DimensionLineDrawFixedPositionCollation(), new DimensionLineDrawFixedPositionCollation())
        {
        }

        /// <summary> コンストラクタ </summary>
        /// <param name="oBaseContAnaProcess">規格版取込みプロセス基底クラス</param>
        public CollationZ(BaseContAnaProcess oBaseContAnaProcess)
            : base("Res_Z", oBaseContAnaProcess, new ContAnaProcess.Parameter.DimensionLineCond(), new DimensionLineDrawFixedPositionCollation(), new DimensionLineDrawFixedPositionCollation())
        {
        }

        /// <summary>
        /// 指定位置に寸法線を移動する
        /// </summary>
        /// <param name="oCardinalPoint">寸法線を移動する座標</param>
        public override void ChangeDimensionLinePosition(Point2d oCardinalPoint)
        {
            // Holds the offset from the intersection point to the requested position; only X and Z
            // are set.
            Point2d oVectol = new Point2d();

            IRPoint2d oPoint;
            // The intersection point comes from the control matching the collation mode, so the
            // offset is relative to the view in use. This dereferences BaseContAnaProcess, so the
            // instance needs a process.
            if (ConllationMode == E_CollationMode.SubstantialDraw)
            {
                oPoint = this.BaseContAnaProcess.ContAnaManager.FormDataManager.SubstantialDrawControl.IteractionPoint(ResultIndex);
            }
            else
            {
                oPoint = this.BaseContAnaProcess.ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(ResultIndex);
            }
            // The offset is the target minus the intersection point: target (12, 5) and point (10,
            // 2) give (2, 3).
            oVectol.X = oCardinalPoint.X - oPoint.X;
            oVectol.Z = oCardinalPoint.Z - oPoint.Z;
            // The drawer is moved by this offset, not to an absolute position.
            DimensionLineDraw.ChangeDimensionLinePosition(oVectol);
        }

        /// <summary>
        /// 寸法線を描画する。
        /// </summary>
        /// <param name="obj">描画用クラス</param>
        /// <param name="eLayer">描画レイヤ</param>
        /// <param name="oColor">寸法線の色</param>
        /// <param name="oDrawElement">部品</param>
        /// <param name="oDimensionLineElementLabelCond">寸法補助線とラベルを描画する為の条件</param>
        public override void DrawDimensionLine(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // Forwards to the overload with ResultIndex, passing the same colour for both colour
            // arguments.
            DrawDimensionLine(obj, eLayer, ResultIndex, oColor, oColor, oDrawElement, oDimensionLineElementLabelCond);
        }

        /// <summary>
        /// 原点座標を取得する
        /// </summary>
        /// <returns>原点座標</returns>
        public override Calc2d.Element.IRPoint2d OrginalPoint()
        {
            Point2d oVectol = new Point2d();
            IRPoint2d oCardinal;
            DimensionLineDrawFixedPositionCollation oDimensionLineDraw;
            // The mode picks both the intersection point and the matching dimension drawer,
            // substantial or line.
            if (ConllationMode == E_CollationMode.SubstantialDraw)
            {
                oCardinal = this.BaseContAnaProcess.ContAnaManager.FormDataManager.SubstantialDrawControl.IteractionPoint(ResultIndex);
                // The cast expects a DimensionLineDrawFixedPositionCollation, the type both
                // constructors pass to the base; any other drawer type throws
                // InvalidCastException.
                oDimensionLineDraw = (DimensionLineDrawFixedPositionCollation)this.SubstantialDimensionLineDraw;
            }
            else
            {
                oCardinal = this.BaseContAnaProcess.ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(ResultIndex);
                oDimensionLineDraw = (DimensionLineDrawFixedPositionCollation)this.LineDimensionLineDraw;
            }
            // The origin is the label offset plus the intersection point: offset (1, -2) with
            // point (10, 2) gives (11, 0).
            oVectol.X = oDimensionLineDraw.LabelOffset.X + oCardinal.X;
            oVectol.Z = oDimensionLineDraw.LabelOffset.Z + oCardinal.Z;

            // Returned as a freshly built Point2d holding copied coordinates, so changing it does
            // not touch the drawer's LabelOffset.
            return oVectol;
        }

        /// <summary>
        /// <see cref="IDataConsistencyCheck.CheckData"/>
        /// </summary>
        public override void CheckData()
        {
            // No Z-specific checks beyond the base.
            base.CheckData();
        }

        /// <summary>
        /// <see cref="ParameterCollationValue.Copy(ParameterCollationValue)"/>
        /// </summary>
        /// <param name="obj"></param>
        public override void Copy(ParameterCollationValue obj)
        {
            base.Copy(obj);
            // This cast runs after base.Copy, so a non-CollationZ argument throws
            // InvalidCastException after the base part has already been copied.
            CollationZ oCollaitonZ = (CollationZ)obj;
            // The result index is the only value specific to this class.
            ResultIndex = oCollaitonZ.ResultIndex;
        }

        #endregion
    }
}
