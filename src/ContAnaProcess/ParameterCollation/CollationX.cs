/*
 * Collation row for a single X value. The measured and nominal X come from the comparison result
 * selected by ResultIndex. Both are formatted as Length in three forms: system units with unit
 * text, system units without it, and standard units. No tolerance is carried, so every deviation,
 * limit and over-quantity text is empty and the numeric Deviation, Upper and Lower are 0. Copy and
 * the ResultIndex XML element carry the selected index between instances.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// 照合差分X値（Zはサブクラスで実装）
    /// </summary>
    [Serializable]
    public class CollationX : ParameterCollationValue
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
            // Exposes the checker behind ResultIndex. It is NonSerialized, so XML carries the
            // index through ResultIndex instead.
            get { return moCheckResultIndex; }
        }

        /// <summary>
        /// 結果データインデックス
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ResultIndex")]
        public int ResultIndex
        {
            // Selects which entry of ComparisonResultList every value property below reads.
            get { return CheckResultIndex.Data; }
            set { CheckResultIndex.Data = value; }
        }

        /// <summary>
        /// 測定値（システム設定単位（単位付き））
        /// </summary>
        public override string ActualToSystemStringUnit
        {
            get
            {
                double dAngle;
                // Despite the local's name, this holds the X coordinate of the selected result's
                // measured point.
                dAngle = ComparisonResultList(ResultIndex).MeasurePoint().X;
                // Formatted as a Length in system units, with unit text.
                return ToSystemStringUnit(UnitManager.E_ValueType.Length, dAngle);
            }
        }

        /// <summary>
        /// 呼び寸法（システム設定単位（単位付き））
        /// </summary>
        public override string NominalToSystemStringUnit
        {
            get
            {
                double dAngle;
                // The nominal X comes from the result's PointData, not from its measured point.
                dAngle = ComparisonResultList(ResultIndex).PointData.X;
                return ToSystemStringUnit(UnitManager.E_ValueType.Length, dAngle);
            }
        }

        /// <summary>
        /// 許容差（システム設定単位（単位付き））
        /// </summary>
        public override string DeviationToSystemStringUnit
        {
            get
            {
                // A bare X value has no tolerance, so the deviation, limit and over-quantity texts
                // are empty in every unit form.
                return "";
            }
        }

        /// <summary>
        /// 上限値（システム設定単位（単位付き））
        /// </summary>
        public override string UpperToSystemStringUnit
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 下限値（システム設定単位（単位付き））
        /// </summary>
        public override string LowerToSystemStringUnit
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 許容公差区分（システム設定単位（単位付き））
        /// </summary>
        public override string OverQuantityUnit
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 測定値（システム設定単位（単位なし））
        /// </summary>
        public override string ActualToSystemString
        {
            get
            {
                double dAngle;
                dAngle = ComparisonResultList(ResultIndex).MeasurePoint().X;
                // Same measured X as ActualToSystemStringUnit, formatted in system units without
                // unit text.
                return ToSystemString(UnitManager.E_ValueType.Length, dAngle);
            }
        }

        /// <summary>
        /// 呼び寸法（システム設定単位（単位なし））
        /// </summary>
        public override string NominalToSystemString
        {
            get
            {
                double dAngle;
                dAngle = ComparisonResultList(ResultIndex).PointData.X;
                // Nominal X from PointData, in system units without unit text.
                return ToSystemString(UnitManager.E_ValueType.Length, dAngle);
            }
        }

        /// <summary>
        /// 許容差（システム設定単位（単位なし））
        /// </summary>
        public override string DeviationToSystemString
        {
            get
            {
                // Empty, like the unit-bearing deviation text.
                return "";
            }
        }

        /// <summary>
        /// 上限値（システム設定単位（単位なし））
        /// </summary>
        public override string UpperToSystemString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 下限値（システム設定単位（単位なし））
        /// </summary>
        public override string LowerToSystemString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 許容公差区分（システム設定単位（単位なし））
        /// </summary>
        public override string OverQuantitySystem
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 測定値（標準単位（単位なし））
        /// </summary>
        public override string ActualToStandardString
        {
            get
            {
                double dAngle;
                dAngle = ComparisonResultList(ResultIndex).MeasurePoint().X;
                // The measured X formatted through ToStandardString instead of the system-unit
                // formatters.
                return ToStandardString(UnitManager.E_ValueType.Length, dAngle);
            }
        }

        /// <summary>
        /// 呼び寸法（標準単位（単位なし））
        /// </summary>
        public override string NominalToStandardString
        {
            get
            {
                double dAngle;
                dAngle = ComparisonResultList(ResultIndex).PointData.X;
                // The nominal X in the standard-unit form.
                return ToStandardString(UnitManager.E_ValueType.Length, dAngle);
            }
        }

        /// <summary>
        /// 許容差（標準単位（単位なし））
        /// </summary>
        public override string DeviationToStandardString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 上限値（標準単位（単位なし））
        /// </summary>
        public override string UpperToStandardString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 下限値（標準単位（単位なし））
        /// </summary>
        public override string LowerToStandardString
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 許容公差区分（標準単位（単位なし））
        /// </summary>
        public override string OverQuantityStandard
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public override string Unit
        {
            // Unit text of the Length type, matching how Actual and Nominal are formatted above.
            get { return UnitManager.UnitChange(UnitManager.E_ValueType.Length).UnitString; }
        }

        /// <summary>
        /// 許容差
        /// </summary>
        public override double Deviation
        {
            // Returns 0, matching the empty deviation and limit texts.
            get { return 0; }
        }

        /// <summary>
        /// 上限値
        /// </summary>
        public override double Upper
        {
            // Upper is 0 because no limits are kept for X.
            get { return 0; }
        }

        /// <summary>
        /// 下限値
        /// </summary>
        public override double Lower
        {
            // Lower is 0 for the same reason.
            get { return 0; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationX()
            : base("Res_X")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oBaseContAnaProcess">規格版取込みプロセス基底クラス</param>
        public CollationX(BaseContAnaProcess oBaseContAnaProcess)
            : base("Res_X", oBaseContAnaProcess)
        {
        }

        /// <summary>
        /// <see cref="TimsBase.IDataConsistencyCheck.CheckData()"/>
        /// </summary>
        public override void CheckData()
        {
            // Adds no checks beyond the base.
            base.CheckData();
        }

        /// <summary>
        /// <see cref="ParameterCollationValue.Copy(ParameterCollationValue)"/>
        /// </summary>
        /// <param name="obj"></param>
        public override void Copy(ParameterCollationValue obj)
        {
            // The base values are copied first, then the result index.
            base.Copy(obj);
            // If obj is not a CollationX, this cast throws InvalidCastException after the base
            // part has already been copied.
            CollationX oCollaitonX = (CollationX)obj;
            ResultIndex = oCollaitonX.ResultIndex;
        }

        #endregion
    }
}
