// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    /// <summary>
    /// The pages of an outlook bar (its child controls).
    /// </summary>
    public partial class C1OutPages
    {
        #region Fields
        private readonly C1OutBar moBar;
        #endregion

        #region Constructors
        /// <summary>
        /// Makes the page list of a bar.
        /// </summary>
        internal C1OutPages(C1OutBar oBar)
        {
            this.moBar = oBar;
        }
        #endregion

        #region Members
        /// <summary>Number of pages.</summary>
        public int Count { get { return this.moBar.Controls.Count; } }
        /// <summary>The page at an index.</summary>
        public C1OutPage this[int nIndex] { get { return (C1OutPage)this.moBar.Controls[nIndex]; } }

        /// <summary>
        /// Takes a page off the bar.
        /// </summary>
        public void Remove(C1OutPage oPage)
        {
            this.moBar.Controls.Remove(oPage);
        }
        #endregion
    }
}
