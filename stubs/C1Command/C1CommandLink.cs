// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System.ComponentModel;

namespace C1.Win.C1Command
{
    /// <summary>
    /// Places a command in a toolbar or menu.
    /// </summary>
    public partial class C1CommandLink : Component
    {
        #region Fields
        private C1Command moCommand;
        private string msText;
        private bool mtDelimiter;
        private ButtonLookFlags meButtonLook;
        #endregion

        #region Constructors
        /// <summary>
        /// Makes an empty link.
        /// </summary>
        public C1CommandLink()
        {
        }

        /// <summary>
        /// Makes a link to a command.
        /// </summary>
        public C1CommandLink(C1Command oCommand)
        {
            this.moCommand = oCommand;
        }
        #endregion

        #region Properties
        /// <summary>The link collection that shows this link.</summary>
        internal C1CommandLinks Owner { get; set; }
        /// <summary>Order of the link among its neighbours.</summary>
        public int SortOrder { get; set; }
        /// <summary>The linked command.</summary>
        public C1Command Command { get { return this.moCommand; } set { this.moCommand = value; this.Owner?.Changed(); } }
        /// <summary>Text shown instead of the command's text (null: the command's).</summary>
        public string Text { get { return this.msText; } set { this.msText = value; this.Owner?.Changed(); } }
        /// <summary>True: a separator goes before the link.</summary>
        public bool Delimiter { get { return this.mtDelimiter; } set { this.mtDelimiter = value; this.Owner?.Changed(); } }
        /// <summary>What the link's button shows.</summary>
        public ButtonLookFlags ButtonLook { get { return this.meButtonLook; } set { this.meButtonLook = value; this.Owner?.Changed(); } }
        #endregion
    }
}
