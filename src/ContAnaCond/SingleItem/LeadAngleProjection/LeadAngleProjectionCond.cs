/*
 * Holds the lead-angle projection settings: calculation type, lead angle, lead length, the
 * fit-lead-length flag, lead, diameter and groove calculation type. Each value lives in its own
 * check wrapper for each instance. It is exposed twice: once as the wrapper, and once as a plain
 * property whose XmlElement name is what XML serialization writes. A shared static instance holds
 * the defaults. SaveDefault copies the current object into it, and NewDefault hands out clones of
 * it. CheckData validates lead length against lead, and RecalcCondCheck reports whether another
 * condition differs in any value that matters for recalculation.
 */
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection
{
    [Serializable]
    public class LeadAngleProjectionCond
    {
        /// <summary>
        /// Process-wide default shared by all callers. It starts with the wrapper initial values
        /// below and changes only through SaveDefault, so every later NewDefault call sees whatever
        /// was last saved.
        /// </summary>
        private static readonly LeadAngleProjectionCond Default
            = new LeadAngleProjectionCond();

        /// <summary>
        /// チェック付き導程射影角度計算方法
        /// </summary>
        internal CheckEnum<E_CalcLeadType> CheckProjectionType
        {
            get { return moCheckCalcLeadType; }
        }

        /// <summary>
        /// 導程射影角度計算方法
        /// </summary>
        [XmlElement(ElementName = "CalcLeadType")]
        public E_CalcLeadType CalcLeadType
        {
            // Reads and writes go through the wrapper, so this serialized property and the
            // CheckProjectionType view always show the same value.
            get { return moCheckCalcLeadType.Data; }
            set { moCheckCalcLeadType.Data = value; }
        }
        /// <summary>
        /// Excluded from binary serialization, since the value reaches XML through CalcLeadType
        /// instead. The initial Groove is the type under which CheckData actually compares lengths.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_CalcLeadType> moCheckCalcLeadType
            = new CheckEnum<E_CalcLeadType>(E_CalcLeadType.Groove);
        /*******************************************************************/
        /// <summary>
        /// チェック付き導程射影角度
        /// </summary>
        public CheckDoubleContAna CheckLeadAngle
        {
            get { return moCheckLeadAngle; }
        }

        /// <summary>
        /// 導程射影角度
        /// </summary>
        [XmlElement(ElementName = "LeadAngle")]
        public double LeadAngle
        {
            get { return moCheckLeadAngle.Data; }
            set { moCheckLeadAngle.Data = value; }
        }
        /// <summary>
        /// The initial value is the result of UnitChangeFunction.DegreeToRadian(5), not 5 itself.
        /// LeadAngle therefore holds the converted value, and code that sets it must use the same
        /// unit.
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckLeadAngle
        = new CheckDoubleAngleMinus90ToPlus90(
            UnitChangeFunction.DegreeToRadian(5));
        /*******************************************************************/
        /// <summary>
        /// チェック付き導程射影長さ
        /// </summary>
        internal CheckDoubleContAna CheckLeadLength
        {
            get { return moCheckLeadLength; }
        }

        /// <summary>
        /// 導程射影長さ
        /// </summary>
        [XmlElement(ElementName = "LeadLength")]
        public double LeadLength
        {
            get { return moCheckLeadLength.Data; }
            set { moCheckLeadLength.Data = value; }
        }

        /// <summary>
        /// Lead length, lead and diameter all start at 5000 in the same wrapper type. With default
        /// values, the LeadLength-versus-Lead check in CheckData therefore compares two equal
        /// numbers.
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckLeadLength
        = new CheckDoubleDimensionGreater0To1000000(5000);

        /*******************************************************************/
        /// <summary>
        /// チェック付き導程射影長さ拡張指令有無
        /// </summary>
        internal CheckBool CheckFitLeadLength
        {
            get { return moCheckFitLeadLength; }
        }

        /// <summary>
        /// 導程射影長さ拡張指令有無
        /// </summary>
        [XmlElement(ElementName = "FitLeadLength")]
        public bool FitLeadLength
        {
            get { return moCheckFitLeadLength.Data; }
            set { moCheckFitLeadLength.Data = value; }
        }

        /// <summary>
        /// Unlike the other wrappers, this field is not readonly. The FitLeadLength setter and Copy
        /// still change only its Data, so the shown code never replaces the wrapper object.
        /// </summary>
        [NonSerialized]
        private CheckBool moCheckFitLeadLength = new CheckBool(true);
        /*******************************************************************/
        /// <summary>
        /// チェック付き導程の大きさ
        /// </summary>
        public CheckDoubleContAna CheckLead
        {
            get { return moCheckLead; }
        }

        /// <summary>
        /// 導程の大きさ
        /// </summary>
        [XmlElement(ElementName = "Lead")]
        public double Lead
        {
            get { return moCheckLead.Data; }
            set { moCheckLead.Data = value; }
        }

        [NonSerialized]
        private readonly CheckDoubleContAna moCheckLead
        = new CheckDoubleDimensionGreater0To1000000(5000);
        /*******************************************************************/
        /// <summary>
        /// チェック付き直径の大きさ
        /// </summary>
        public CheckDoubleContAna CheckDiameter
        {
            get { return moCheckDiameter; }
        }

        /// <summary>
        /// 直径の大きさ
        /// </summary>
        [XmlElement(ElementName = "Diameter")]
        public double Diameter
        {
            get { return moCheckDiameter.Data; }
            set { moCheckDiameter.Data = value; }
        }

        [NonSerialized]
        private readonly CheckDoubleContAna moCheckDiameter
        = new CheckDoubleDimensionGreater0To1000000(5000);

        /*******************************************************************/
        /// <summary>
        /// チェック付き溝寸法計算方式
        /// </summary>
        internal CheckEnum<E_GrooveCalcAlgorithm> CheckGrooveCalcType
        {
            get { return moCheckGrooveCalcType; }
        }

        /// <summary>
        /// 溝寸法計算方式
        /// </summary>
        [XmlElement(ElementName = "GrooveCalcType")]
        public E_GrooveCalcAlgorithm GrooveCalcType
        {
            get { return moCheckGrooveCalcType.Data; }
            set { moCheckGrooveCalcType.Data = value; }
        }
        /// <summary>
        /// Starts at None. RecalcCondCheck compares this value with the system option's
        /// GrooveCalcType, never with another instance's.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_GrooveCalcAlgorithm> moCheckGrooveCalcType
            = new CheckEnum<E_GrooveCalcAlgorithm>(E_GrooveCalcAlgorithm.None);


        /// <summary>
        /// 計算方法タイプ
        /// </summary>
        public enum E_CalcLeadType
        {
            /// <summary>
            /// 溝寸法あり
            /// </summary>
            [EnumResKey("溝直角", "Res_Groove")]
            Groove,
            /// <summary>
            /// 周長展開入力
            /// </summary>
            [EnumResKey("周長展開", "Res_Circumference")]
            Circumference,
        }

        public LeadAngleProjectionCond()
        {
        }

        /// <summary>
        /// Lengths are validated only in Groove mode; Circumference input returns at once.
        /// </summary>
        public void CheckData()
        {
            if (CalcLeadType == E_CalcLeadType.Circumference)
            {
                return; // 周長指定の場合はチェック不要
            }

            // Throws TimsErrorException with code E0121810 when JudgeConstant.IsLessThan reports
            // LeadLength below Lead. For example, under Groove with LeadLength 3000 and Lead 5000,
            // the comparison reports less and the call throws. Diameter, LeadAngle and the flag
            // are not checked here.
            if (JudgeConstant.IsLessThan(LeadLength, Lead))
            {
                throw new TimsErrorException("E0121810");
            }
        }

        /// <summary>
        /// Assigns every serialized property through its setter, so the values land in this
        /// instance's own wrappers and the two objects share no wrapper afterwards. obj must not be
        /// null, because its properties are read directly.
        /// </summary>
        public void Copy(LeadAngleProjectionCond obj)
        {

            CalcLeadType = obj.CalcLeadType;
            LeadAngle = obj.LeadAngle;
            LeadLength = obj.LeadLength;
            FitLeadLength = obj.FitLeadLength;
            Lead = obj.Lead;
            Diameter = obj.Diameter;
            GrooveCalcType = obj.GrooveCalcType;
        }

        public LeadAngleProjectionCond Clone()
        {
            // A new instance builds its own wrappers, and Copy then fills them. The result is
            // independent of this object.
            var ret = new LeadAngleProjectionCond();

            ret.Copy(this);

            return ret;
        }

        /// <summary>
        /// 再計算チェック用引数と自身の再計算に関わるメンバを比較し、相違チェック
        /// 相違する場合はtrue、同値の場合はfalse
        /// </summary>
        /// <param name="leadAngleProjectionCond">差分を比較する演算対象データ</param>
        /// <returns>相違する場合はtrue</returns>
        public bool RecalcCondCheck(LeadAngleProjectionCond leadAngleProjectionCond)
        {
            // Checks run in a fixed order and return true at the first difference found. Doubles
            // go through JudgeConstant.IsEqual, while the bool and the enums use plain comparison.
            if (!JudgeConstant.IsEqual(Diameter, leadAngleProjectionCond.Diameter))
            { return true; }
            if (!JudgeConstant.IsEqual(Lead, leadAngleProjectionCond.Lead))
            { return true; }
            if (FitLeadLength != leadAngleProjectionCond.FitLeadLength)
            { return true; }
            if (!JudgeConstant.IsEqual(LeadLength, leadAngleProjectionCond.LeadLength))
            { return true; }
            if (!JudgeConstant.IsEqual(LeadAngle, leadAngleProjectionCond.LeadAngle))
            { return true; }
            if (CalcLeadType != leadAngleProjectionCond.CalcLeadType)
            { return true; }
            // Reached only when both objects have the same CalcLeadType. For Groove, it compares
            // this object's GrooveCalcType with the current global option in ContAnaSystemCond,
            // and never reads the argument's own GrooveCalcType. The answer can therefore change
            // when that option changes, even if neither object does.
            if (leadAngleProjectionCond.CalcLeadType == E_CalcLeadType.Groove //CalcLeadType is the other Condition.
                && GrooveCalcType != ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.LeadAngleProjectionOptionCond.GrooveCalcType)
            { return true; }

            return false;
        }

        /// <summary>
        /// 既定値を新規生成する
        /// </summary>
        /// <returns>既定値</returns>
        public static LeadAngleProjectionCond NewDefault()
        {
            // Returns a clone so callers can edit the result without altering the shared default.
            return Default.Clone();
        }

        /// <summary>
        /// 既定値を事前に保存する。
        /// </summary>
        public void SaveDefault()
        {
            // Copies this object's values into the shared default. This affects every later
            // NewDefault call in the process, while objects already created keep their own values.
            Default.Copy(this);
        }
    }
}
