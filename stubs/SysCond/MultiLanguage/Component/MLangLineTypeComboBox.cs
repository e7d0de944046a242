// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box of dash styles editing a line type value holder.
    /// </summary>
    public partial class MLangLineTypeComboBox : MLangLineComboBoxBase
    {
        /// <summary>
        /// Lists the dash styles and selects the holder's.
        /// </summary>
        public void InitData(CheckEnumLineType oData)
        {
            this.Bind(new object[] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot },
                () => oData.Data, o => oData.Data = (DashStyle)o);
        }

        protected override Pen MakePen(object oValue, Color oColor)
        {
            return new Pen(oColor) { DashStyle = (DashStyle)oValue };
        }
    }
}
