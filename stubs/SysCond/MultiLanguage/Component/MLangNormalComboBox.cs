// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A combo box of the maker's control set.
    /// </summary>
    public partial class MLangNormalComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>True while the items are being replaced.</summary>
        private bool mtRefilling;

        /// <summary>True: the height may be set apart from the font.</summary>
        public bool CanResizeHeight { get; set; }

        /// <summary>
        /// Replaces the items without telling of the selection changes on the way.
        /// </summary>
        protected void Refill(System.Collections.IEnumerable oItems)
        {
            this.mtRefilling = true;
            try
            {
                this.Items.Clear();
                foreach (object loItem in oItems)
                {
                    this.Items.Add(loItem);
                }
            }
            finally
            {
                this.mtRefilling = false;
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            if (!this.mtRefilling)
            {
                base.OnSelectedIndexChanged(e);
            }
        }
    }
}
