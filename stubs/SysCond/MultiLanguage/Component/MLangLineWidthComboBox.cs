// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Linq;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box of pen widths editing a line width value holder (the holder checks the range).
    /// </summary>
    public partial class MLangLineWidthComboBox : MLangLineComboBoxBase
    {
        /// <summary>
        /// Lists the pen widths and selects the holder's.
        /// </summary>
        public void InitData(CheckEnumLineWidth oData)
        {
            this.Bind(Enum.GetValues(typeof(PenWidth)).Cast<PenWidth>().Distinct().Cast<object>(),
                () => oData.Data, o => oData.Data = (PenWidth)o);
        }

        protected override Pen MakePen(object oValue, Color oColor)
        {
            return new Pen(oColor, CheckEnumLineWidth.PenWidthPixel((PenWidth)oValue));
        }
    }
}
