/*
 * Binds two text input controls to two ICheckDouble values, shows those values as text and lets
 * the user edit both together in a two-value calculator dialog. InitData must be called first. It
 * stores the controls, checks, comparison mode and resource keys, fetches a unit converter for
 * each value type from UnitManager, and fills the text boxes. DisplayValue turns each stored value
 * into text; a degree-type value is converted from radians and shown either in DMS form or rounded
 * with a unit. DisplayCalculator fills a condition object chosen by the comparison mode with both
 * values' bounds, digits and titles, and shows FormCalculator2. On OK it writes both results back
 * and redisplays them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
    public class CheckDoubleCalculator2
    {
        #region private変数
        /// <summary>
        /// These are the text boxes for the upper and lower values; DisplayValue overwrites their
        /// Text each time it runs.
        /// </summary>
        private MLangInputDoubleBase ctlInputTextUp;
        private MLangInputDoubleBase ctlInputTextDown;
        /// <summary>
        /// These hold the two values being edited; DisplayCalculator assigns the dialog results
        /// straight to their Data, so any holder of the same objects sees the new values.
        /// </summary>
        private ICheckDouble moCheckDoubleTextUp;
        private ICheckDouble moCheckDoubleTextDown;


        /// <summary>
        /// These converters are taken from each value's ValueType in InitData. They supply the
        /// digit count, unit text, DMS mode and the ToSystem/FromSystem conversions used for
        /// display and for the dialog.
        /// </summary>
        private IUnitChange moUnitChangeUp;
        private IUnitChange moUnitChangeDown;

        /// <summary>
        /// Selects which condition class DisplayCalculator builds; it stays E_NoRelation until
        /// InitData sets it.
        /// </summary>
        private E_Compare meCompare = E_Compare.E_NoRelation;

        /// <summary>
        /// These are the resource keys for the dialog title and the two field titles. Only the
        /// title key is tested for null or empty; the field keys go to ResManager.GetString as
        /// given.
        /// </summary>
        private string msCalculatorResKey;
        private string msUpResKey;
        private string msDownResKey;
        #endregion

        #region コンストラクタ 
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckDoubleCalculator2()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化 
        /// </summary>
        /// <param name="inputTextUp"></param>
        /// <param name="checkDoubleUp"></param>
        /// <param name="inputTextDown"></param>
        /// <param name="checkDoubleDown"></param>
        /// <param name="eCompare"></param>
        /// <param name="calculatorResKey"></param>
        /// <param name="upResKey"></param>
        /// <param name="downResKey"></param>
        public void InitData(MLangInputDoubleBase inputTextUp, ICheckDouble checkDoubleUp,
                            MLangInputDoubleBase inputTextDown, ICheckDouble checkDoubleDown,
                            E_Compare eCompare, string calculatorResKey, string upResKey, string downResKey)
        {
            ctlInputTextUp = inputTextUp;
            ctlInputTextDown = inputTextDown;
            moCheckDoubleTextUp = checkDoubleUp;
            moCheckDoubleTextDown = checkDoubleDown;
            meCompare = eCompare;
            msCalculatorResKey = calculatorResKey;
            msUpResKey = upResKey;
            msDownResKey = downResKey;
            // The converters depend on each check's ValueType, so they are fetched after the
            // checks are stored and before DisplayValue, which uses them; a null check throws
            // here.
            moUnitChangeUp = UnitManager.UnitChange(moCheckDoubleTextUp.ValueType);
            moUnitChangeDown = UnitManager.UnitChange(moCheckDoubleTextDown.ValueType);
            // Fills both text boxes at once so the controls match the stored data right after
            // setup.
            DisplayValue();
        }
        /// <summary>
        /// 表示値を設定する
        /// </summary>
        public void DisplayValue()
        {
            // The display digit count comes from the converter, worked out from the check's own
            // Digit.
            int iDigitUp = moUnitChangeUp.CalcDigit(moCheckDoubleTextUp.Digit);

            string sDisplayUp;
            double dDisplayUp;
            // Degree-type data is held in radians and is converted to degrees here instead of
            // going through ToSystemString. For example, Data of π/2 becomes 90 and is then
            // formatted below.
            if (moCheckDoubleTextUp.ValueType == UnitManager.E_ValueType.E_ValueDegreeStep)
            {
                dDisplayUp = UnitChangeFunction.RadianToDegree(moCheckDoubleTextUp.Data);
                if (moUnitChangeUp.IsDms)
                {
                    // DMS output uses whole seconds and gets no unit suffix, unlike the rounded
                    // form.
                    sDisplayUp = UnitChangeFunction.DegToDms(dDisplayUp, E_DmsFormat.IntegerSecond);
                }
                else
                {
                    // Without DMS, the degrees are rounded to iDigitUp digits and followed by the
                    // converter's unit text.
                    sDisplayUp = UnitChangeFunction.ToRoundString(dDisplayUp, iDigitUp) + moUnitChangeUp.UnitString;
                }
            }
            else
            {
                // Other value types are converted and formatted by the converter itself, then
                // given its unit text.
                sDisplayUp = moUnitChangeUp.ToSystemString(moCheckDoubleTextUp.Data, iDigitUp) + moUnitChangeUp.UnitString;
            }
            ctlInputTextUp.Text = sDisplayUp;
            // The lower value goes through the same steps with its own converter and digit count.
            int iDigitDown = moUnitChangeDown.CalcDigit(moCheckDoubleTextDown.Digit);

            string sDisplayDown;
            if (moCheckDoubleTextDown.ValueType == UnitManager.E_ValueType.E_ValueDegreeStep)
            {
                double dDisplayDown = UnitChangeFunction.RadianToDegree(moCheckDoubleTextDown.Data);
                if (moUnitChangeDown.IsDms)
                {
                    sDisplayDown = UnitChangeFunction.DegToDms(dDisplayDown, E_DmsFormat.IntegerSecond);
                }
                else
                {
                    sDisplayDown = UnitChangeFunction.ToRoundString(dDisplayDown, iDigitDown) + moUnitChangeDown.UnitString;
                }
            }
            else
            {
                sDisplayDown = moUnitChangeDown.ToSystemString(moCheckDoubleTextDown.Data, iDigitDown) + moUnitChangeDown.UnitString;
            }
            ctlInputTextDown.Text = sDisplayDown;
        }
        /// <summary>
        /// 電卓を表示する
        /// </summary>
        /// <returns>Ok/Cancel</returns>
        public DialogResult DisplayCalculator(E_FocusControl eFocusControl)
        {
            CalculatorCond2 obCond;
            // E_NoRelation, E_GreaterEqual and E_GreaterThan build a condition; any other value
            // leaves obCond null and the property sets below throw.
            switch (meCompare)
            {
                case E_Compare.E_NoRelation:
                    obCond = new CalculatorCond2();
                    break;
                case E_Compare.E_GreaterEqual:
                    obCond = new CalculatorCond2GE();
                    break;
                case E_Compare.E_GreaterThan:
                    obCond = new CalculatorCond2GT();
                    break;
                default:
                    obCond = null;
                    break;
            }
            // A null or empty title key gives a single-space title instead of a resource lookup.
            if (string.IsNullOrEmpty(msCalculatorResKey))
            {
                obCond.MainTitle = " ";
            }
            else
            {
                obCond.MainTitle = ResManager.GetString(msCalculatorResKey);
            }

            // FocusPosition 1 is the first (upper) field and 2 is the second; any value other than
            // E_Up focuses the lower field.
            if (eFocusControl == E_FocusControl.E_Up)
            {
                obCond.FocusPosition = 1;
            }
            else
            {
                obCond.FocusPosition = 2;
            }

            int iDigitUp = moUnitChangeUp.CalcDigit(moCheckDoubleTextUp.Digit);

            obCond.TargetCalculatorCond1.Unit = moUnitChangeUp.UnitString;
            // For degree data the bounds and the value are converted from radians. The bounds are
            // rounded to the check's own Digit, while the value is rounded to the converter's
            // iDigitUp.
            if (moCheckDoubleTextUp.ValueType == UnitManager.E_ValueType.E_ValueDegreeStep)
            {
                double max = UnitChangeFunction.RadianToDegree(moCheckDoubleTextUp.Max);
                double min = UnitChangeFunction.RadianToDegree(moCheckDoubleTextUp.Min);
                double val = UnitChangeFunction.RadianToDegree(moCheckDoubleTextUp.Data);
                obCond.TargetCalculatorCond1.MaxValue = UnitChangeFunction.ToRound(max, moCheckDoubleTextUp.Digit);
                obCond.TargetCalculatorCond1.MinValue = UnitChangeFunction.ToRound(min, moCheckDoubleTextUp.Digit);
                obCond.TargetCalculatorCond1.Value = UnitChangeFunction.ToRound(val, iDigitUp);
            }
            else
            {
                // Other types pass the bounds and the value through ToSystem with iDigitUp.
                obCond.TargetCalculatorCond1.MaxValue = moUnitChangeUp.ToSystem(moCheckDoubleTextUp.Max, iDigitUp);
                obCond.TargetCalculatorCond1.MinValue = moUnitChangeUp.ToSystem(moCheckDoubleTextUp.Min, iDigitUp);
                obCond.TargetCalculatorCond1.Value = moUnitChangeUp.ToSystem(moCheckDoubleTextUp.Data, iDigitUp);
            }
            // The digit count, title and DMS flag tell the calculator how to show and accept the
            // first value.
            obCond.TargetCalculatorCond1.Digit = iDigitUp;
            obCond.TargetCalculatorCond1.Title = ResManager.GetString(msUpResKey);
            obCond.TargetCalculatorCond1.IsDms = moUnitChangeUp.IsDms;
            // The second field is filled in the same way from the lower check and its converter.
            int iDigitDown = moUnitChangeDown.CalcDigit(moCheckDoubleTextDown.Digit);

            obCond.TargetCalculatorCond2.Unit = moUnitChangeDown.UnitString;
            if (moCheckDoubleTextDown.ValueType == UnitManager.E_ValueType.E_ValueDegreeStep)
            {
                double max = UnitChangeFunction.RadianToDegree(moCheckDoubleTextDown.Max);
                double min = UnitChangeFunction.RadianToDegree(moCheckDoubleTextDown.Min);
                double val = UnitChangeFunction.RadianToDegree(moCheckDoubleTextDown.Data);
                obCond.TargetCalculatorCond2.MaxValue = UnitChangeFunction.ToRound(max, moCheckDoubleTextDown.Digit);
                obCond.TargetCalculatorCond2.MinValue = UnitChangeFunction.ToRound(min, moCheckDoubleTextDown.Digit);
                obCond.TargetCalculatorCond2.Value = UnitChangeFunction.ToRound(val, iDigitDown);
            }
            else
            {
                obCond.TargetCalculatorCond2.MaxValue = moUnitChangeDown.ToSystem(moCheckDoubleTextDown.Max, iDigitDown);
                obCond.TargetCalculatorCond2.MinValue = moUnitChangeDown.ToSystem(moCheckDoubleTextDown.Min, iDigitDown);
                obCond.TargetCalculatorCond2.Value = moUnitChangeDown.ToSystem(moCheckDoubleTextDown.Data, iDigitDown);
            }
            obCond.TargetCalculatorCond2.Digit = iDigitDown;
            obCond.TargetCalculatorCond2.Title = ResManager.GetString(msDownResKey);
            obCond.TargetCalculatorCond2.IsDms = moUnitChangeDown.IsDms;
            // Shows the dialog; Value1 and Value2 are read back only when it returns OK.
            DialogResult dialogResult = FormCalculator2.ShowCaluculator(obCond);
            if (dialogResult == DialogResult.OK)
            {
                // Both results go back through FromSystem with the same digit counts used to fill
                // the dialog, whatever the value type.
                double dCalcValueUp = moUnitChangeUp.FromSystem(FormCalculator2.Value1, iDigitUp);
                double dCalcValueDn = moUnitChangeDown.FromSystem(FormCalculator2.Value2, iDigitDown);
                // Both checks are updated before DisplayValue runs, so the text boxes show the new
                // data; on Cancel nothing is changed.
                moCheckDoubleTextUp.Data = dCalcValueUp;
                moCheckDoubleTextDown.Data = dCalcValueDn;
                DisplayValue();
            }
            // The dialog result is returned so the caller can tell OK from Cancel.
            return dialogResult;
        }
        #endregion
        #region 定数
        /// <summary>
        /// Gives the relation between the two values. DisplayCalculator maps E_GreaterThan to
        /// CalculatorCond2GT, E_GreaterEqual to CalculatorCond2GE and E_NoRelation to the plain
        /// CalculatorCond2.
        /// </summary>
        public enum E_Compare
        {
            E_NoRelation = 0,
            E_GreaterThan = 1,
            E_GreaterEqual = 2,
        }
        /// <summary>
        /// Chooses which calculator field gets the first focus in DisplayCalculator.
        /// </summary>
        public enum E_FocusControl
        {
            E_Up = 0,
            E_Down = 1,
        }
        #endregion
    }
}
