// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A label and a box editing a double value holder.
    /// </summary>
    public partial class MLangInputDoubleLabel : MLangInputLabelBase<MLangInputDouble>
    {
        /// <summary>
        /// Passes the box's changes on as TextChange.
        /// </summary>
        public MLangInputDoubleLabel()
        {
            this.Input.OnChangeText += (o, e) => this.TextChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The value took a new text.</summary>
        public event EventHandler<EventArgs> TextChange;

        /// <summary>
        /// Binds the value and shows it.
        /// </summary>
        public void InitData(ICheckDouble oData)
        {
            this.Input.InitData(oData);
        }
    }
}
