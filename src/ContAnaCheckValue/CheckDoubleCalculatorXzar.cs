/*
 * Opens one calculator dialog that edits two ICheckDouble values together and writes both back
 * when the user accepts. InitData supplies the two values, the key for the dialog's main title and
 * one title key per value. It must run before DisplayCalculator. Each value gets its own value
 * type, digit count, limits, unit string and DMS flag, all converted into display units
 * independently. The two values may therefore use different units and precisions.
 */
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Text;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    public class CheckDoubleCalculatorXzar
    {
        #region property
        private ICheckDouble moCheckDouble1;
        /// <summary>
        /// モデル
        /// </summary>
        public ICheckDouble CheckDouble1
        {
            get { return moCheckDouble1; }
            set { moCheckDouble1 = value; }
        }

        private ICheckDouble moCheckDouble2;
        /// <summary>
        /// モデル
        /// </summary>
        public ICheckDouble CheckDouble2
        {
            get { return moCheckDouble2; }
            set { moCheckDouble2 = value; }
        }
        #endregion property

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oCheckDouble1">対象CheckDouble1</param>
        /// <param name="oCheckDouble2">対象CheckDouble2</param>
        /// <param name="sResKey">リソースキー</param>
        /// <param name="sResKey1">リソースキー1</param>
        /// <param name="sResKey2">リソースキー2</param>
        public void InitData(ICheckDouble oCheckDouble1, ICheckDouble oCheckDouble2, string sResKey, string sResKey1, string sResKey2)
        {
            // Neither value is checked for null; both are dereferenced at the start of
            // DisplayCalculator.
            this.moCheckDouble1 = oCheckDouble1;
            this.moCheckDouble2 = oCheckDouble2;
            this.msResKey = sResKey;
            this.msResKey1 = sResKey1;
            this.msResKey2 = sResKey2;
        }

        /// <summary>
        /// CheckDoubleの値を表示
        /// </summary>
        /// <returns>電卓の結果</returns>
        public DialogResult DisplayCalculator()
        {
            UnitManager.E_ValueType valueType1 = this.moCheckDouble1.ValueType;
            UnitManager.E_ValueType valueType2 = this.moCheckDouble2.ValueType;
            int iDigit1 = UnitManager.UnitChange(valueType1).CalcDigit(moCheckDouble1.Digit);

            // 最大、最小値の単位変更
            double dMax1 = this.moCheckDouble1.Max;
            double dMin1 = this.moCheckDouble1.Min;

            // The second digit count comes from the second value's own unit, so the two values are
            // rounded independently.
            int iDigit2 = UnitManager.UnitChange(valueType2).CalcDigit(moCheckDouble2.Digit);

            // 最大、最小値の単位変更
            double dMax2 = this.moCheckDouble2.Max;
            double dMin2 = this.moCheckDouble2.Min;

            // 電卓の条件
            CalculatorCond2 oCondition = new CalculatorCond2();
            oCondition.MainTitle = ResManager.GetString(this.msResKey);
            // FocusPosition is set to 1 before the dialog is shown; the dialog reads it from the
            // condition.
            oCondition.FocusPosition = 1;

            // ValueType.DMSの時は、切り捨て
            if (valueType1 == UnitManager.E_ValueType.DMS)
            {
                oCondition.TargetCalculatorCond1.MaxValue = UnitChangeFunction.ToRound(UnitManager.UnitChange(valueType1).ToSystem(dMax1), iDigit1);
                oCondition.TargetCalculatorCond1.MinValue = UnitChangeFunction.ToRound(UnitManager.UnitChange(valueType1).ToSystem(dMin1), iDigit1);
            }
            else
            {
                oCondition.TargetCalculatorCond1.MaxValue = UnitManager.UnitChange(valueType1).ToSystem(dMax1, iDigit1);
                oCondition.TargetCalculatorCond1.MinValue = UnitManager.UnitChange(valueType1).ToSystem(dMin1, iDigit1);
            }
            oCondition.TargetCalculatorCond1.Value = UnitManager.UnitChange(valueType1).ToSystem(moCheckDouble1.Data, iDigit1);
            oCondition.TargetCalculatorCond1.Digit = iDigit1;
            oCondition.TargetCalculatorCond1.Unit = UnitManager.UnitChange(valueType1).UnitString;
            oCondition.TargetCalculatorCond1.Title = ResManager.GetString(this.msResKey1);
            // IsDms comes from the unit converter, not from comparing valueType1 with DMS.
            oCondition.TargetCalculatorCond1.IsDms = UnitManager.UnitChange(valueType1).IsDms;

            // ValueType.DMSの時は、切り捨て
            if (valueType2 == UnitManager.E_ValueType.DMS)
            {
                oCondition.TargetCalculatorCond2.MaxValue = UnitChangeFunction.ToRound(UnitManager.UnitChange(valueType2).ToSystem(dMax2), iDigit2);
                oCondition.TargetCalculatorCond2.MinValue = UnitChangeFunction.ToRound(UnitManager.UnitChange(valueType2).ToSystem(dMin2), iDigit2);
            }
            else
            {
                oCondition.TargetCalculatorCond2.MaxValue = UnitManager.UnitChange(valueType2).ToSystem(dMax2, iDigit2);
                oCondition.TargetCalculatorCond2.MinValue = UnitManager.UnitChange(valueType2).ToSystem(dMin2, iDigit2);
            }
            oCondition.TargetCalculatorCond2.Value = UnitManager.UnitChange(valueType2).ToSystem(moCheckDouble2.Data, iDigit2);
            oCondition.TargetCalculatorCond2.Digit = iDigit2;
            oCondition.TargetCalculatorCond2.Unit = UnitManager.UnitChange(valueType2).UnitString;
            oCondition.TargetCalculatorCond2.Title = ResManager.GetString(this.msResKey2);
            oCondition.TargetCalculatorCond2.IsDms = UnitManager.UnitChange(valueType2).IsDms;

            // 電卓オープン
            DialogResult result = FormCalculator2.ShowCaluculator(oCondition);

            // Both values are written only on OK; for any other result, neither changes. Both come
            // from static properties of FormCalculator2, read after the dialog closes.
            if (result == DialogResult.OK)
            {
                // 値を変更する時は、単位を戻す
                double dValue1 = UnitManager.UnitChange(valueType1).FromSystem(FormCalculator2.Value1, iDigit1);
                double dValue2 = UnitManager.UnitChange(valueType2).FromSystem(FormCalculator2.Value2, iDigit2);
                // Value 1 is assigned before value 2. If assigning value 1 throws, value 2 keeps
                // its old data.
                moCheckDouble1.Data = dValue1;
                moCheckDouble2.Data = dValue2;
            }

            return result;
        }

        #endregion メソッド

        /// <summary>
        /// These are the resource keys for the main title and the two field titles. They are looked
        /// up through ResManager only when the dialog is shown.
        /// </summary>
        private string msResKey;
        private string msResKey1;
        private string msResKey2;
    }
}
