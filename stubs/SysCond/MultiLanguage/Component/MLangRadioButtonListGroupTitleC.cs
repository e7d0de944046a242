// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A titled radio button group set up after it is made (SetControl).
    /// </summary>
    public partial class MLangRadioButtonListGroupTitleC : MLangRadioButtonListGroupBase
    {
        /// <summary>The checked value (null leaves the buttons as they are).</summary>
        public object SelectValue
        {
            get { return this.SelectedValueBase; }
            set
            {
                if (value != null)
                {
                    this.SelectedValueBase = value;
                }
            }
        }
    }
}
