/*
 * Holds the calculation settings of a cross-angle element, which here consist only of an
 * absolute-display condition. Validation, copying and recalculation detection each call the
 * same-named method on that condition and nothing else.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle
{
    /// <summary>
    /// 交差角Element用計算条件クラス
    /// </summary>
    /// <remarks>
    /// 独自の計算条件を持つ場合、当クラスを継承して作成する。
    /// 独自条件の追加部分の実装のみ行えば良いように作られています。
    /// </remarks>
    [Serializable]
    public class CrossAngleCalcCond
    {
        /// <summary>
        /// 絶対値表示条件を取得・設定する。
        /// </summary>
        public AbsoluteDisplayCond AbsoluteDisplayCond
        {
            get
            {
                return moAbsoluteDisplayCond;
            }
            set
            {
                moAbsoluteDisplayCond = value;
            }
        }

        // フィールド
        private AbsoluteDisplayCond moAbsoluteDisplayCond = new AbsoluteDisplayCond();


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CrossAngleCalcCond()
        { }
        #endregion

        #region public method
        /// <summary>
        /// 検査する。
        /// </summary>
        public void CheckData()
        {
            // Validation is only the absolute-display condition's own check.
            AbsoluteDisplayCond.CheckData();
        }

        /// <summary>
        /// インスタンスの内容を設定する。
        /// </summary>
        /// <param name="obj">計算条件</param>
        public void Copy(CrossAngleCalcCond obj)
        {
            // Calls Copy on this instance's own condition object instead of assigning obj's
            // reference, so the two calculation conditions never end up sharing one condition
            // object through this call.
            AbsoluteDisplayCond.Copy(obj.AbsoluteDisplayCond);
        }

        /// <summary>
        /// 再計算条件が変更されているかをチェックする。
        /// </summary>
        /// <param name="obj">比較先インスタンス</param>
        /// <returns>true:再計算の必要あり、false:再計算の必要なし</returns>
        public bool RecalcCondCheck(CrossAngleCalcCond obj)
        {
            // A recalculation is needed exactly when the absolute-display condition reports a
            // change, so the if/return pair is equivalent to returning that call's result.
            if (AbsoluteDisplayCond.RecalcCondCheck(obj.AbsoluteDisplayCond))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
