/*
 * Wraps one column count as a dropdown item: DisplayWord shows it as text and Value returns it
 * boxed, which CtlAngleRow unboxes with an int cast.
 */
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
    /// <summary>
    /// コンボボックス用の呼び長さ区分(数)クラス
    /// </summary>
    class NominalLengthNumber : IListControlItem
    {
        private int miNumber;

        public NominalLengthNumber(int number)
        {
            this.miNumber = number;
        }

        /// <summary>
        /// コンボボックスに表示する文字列を取得します。
        /// </summary>
        public string DisplayWord
        {
            get { return this.miNumber.ToString(); }
        }

        /// <summary>
        /// コンボボックスで選択した項目に対応する値を取得します。
        /// </summary>
        public object Value
        {
            // Boxed int, so readers must cast to int, not another numeric type.
            get { return this.miNumber; }
        }
    }
}
