// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A label whose text is the text of its resource key.
    /// </summary>
    public partial class MLangLabel : System.Windows.Forms.Label, IMLangComponent
    {
        private string msResKey;
        /// <summary>Resource key of the text.</summary>
        public string ResKey { get { return this.msResKey; } set { this.msResKey = value; this.LoadResource(); } }
        /// <summary>Shows the text of the resource key.</summary>
        public void LoadResource() { MLangText.Load(this, this.msResKey); }
        protected override void OnCreateControl() { base.OnCreateControl(); this.LoadResource(); }
    }
}
