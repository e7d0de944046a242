/*
 * Opens the calculator dialog for one ICheckDouble value and writes the accepted result back.
 * InitData must be called first to supply the value and the resource key for the dialog title.
 * DisplayCalculator then converts the value and its limits into display units and shows the
 * dialog. On OK it converts the entered number back before assigning Data.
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
    /// <summary>
    /// CheckDouble用電卓クラス
    /// </summary>
    public class CheckDoubleCalculator
    {
        #region property
        private ICheckDouble moCheckDouble;
        /// <summary>
        /// モデル
        /// </summary>
        public ICheckDouble CheckDouble
        {
           get { return moCheckDouble; }
           set { moCheckDouble = value; }
        }
        #endregion property

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oCheckDouble">対象CheckDouble</param>
        /// <param name="sResKey">リソースキー</param>
        public void InitData(ICheckDouble oCheckDouble, string sResKey)
        {
            // There is no null check; a null model makes DisplayCalculator throw a
            // NullReferenceException on its first line.
            this.moCheckDouble = oCheckDouble;
            this.msResKey = sResKey;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckDoubleCalculator()
        {
        }

        /// <summary>
        /// CheckDoubleの値を表示
        /// </summary>
        /// <returns>電卓の結果</returns>
        public DialogResult DisplayCalculator()
        {
            UnitManager.E_ValueType valueType = this.moCheckDouble.ValueType;
            // The digit count for the display unit is derived from the stored digit count. Every
            // conversion in both directions uses it, so the limits, the value and the result are
            // rounded alike.
            int iDigit = UnitManager.UnitChange(valueType).CalcDigit(moCheckDouble.Digit);

            // 最大、最小値の単位変更
            double dMax = this.moCheckDouble.Max;
            double dMin = this.moCheckDouble.Min;

            // 電卓の条件
            CalculatorCond oCondition = new CalculatorCond();
            oCondition.Title = ResManager.GetString(this.msResKey);
            // ValueType.DMSの時は、切り捨て
            if (valueType == UnitManager.E_ValueType.DMS)
            {
                // For DMS, the limits are converted without a digit argument and then rounded by
                // ToRound with the same digit count. Other types pass the digits to ToSystem
                // directly.
                oCondition.MaxValue = UnitChangeFunction.ToRound(UnitManager.UnitChange(valueType).ToSystem(dMax), iDigit);
                oCondition.MinValue = UnitChangeFunction.ToRound(UnitManager.UnitChange(valueType).ToSystem(dMin), iDigit);
            }
            else
            {
                oCondition.MaxValue = UnitManager.UnitChange(valueType).ToSystem(dMax, iDigit);
                oCondition.MinValue = UnitManager.UnitChange(valueType).ToSystem(dMin, iDigit);
            }
            oCondition.Value = UnitManager.UnitChange(valueType).ToSystem(moCheckDouble.Data, iDigit);
            oCondition.Digit = iDigit;
            oCondition.Unit = UnitManager.UnitChange(valueType).UnitString;

            // 電卓オープン
            DialogResult result = FormCalculator.ShowCaluculator(oCondition);

            // Only OK writes back; for any other result, Data is left as it was.
            if (result == DialogResult.OK)
            {
                // 値を変更する時は、単位を戻す
                double dValue = UnitManager.UnitChange(valueType).FromSystem(FormCalculator.Value, iDigit);
                moCheckDouble.Data = dValue;
            }

            return result;
        }

        #endregion メソッド

        private string msResKey;
    }
}
