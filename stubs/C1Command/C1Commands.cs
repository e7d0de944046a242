// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System.Collections.ObjectModel;

namespace C1.Win.C1Command
{
    /// <summary>
    /// The commands of a holder.
    /// </summary>
    public partial class C1Commands : Collection<C1Command>
    {
        #region Fields
        private readonly C1CommandHolder moHolder;
        #endregion

        #region Constructors
        /// <summary>
        /// Makes the commands of a holder.
        /// </summary>
        internal C1Commands(C1CommandHolder oHolder)
        {
            this.moHolder = oHolder;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds commands in order.
        /// </summary>
        public void AddRange(C1Command[] oCommands)
        {
            foreach (C1Command loCommand in oCommands)
            {
                this.Add(loCommand);
            }
        }

        protected override void InsertItem(int nIndex, C1Command oItem)
        {
            base.InsertItem(nIndex, oItem);
            oItem.Holder = this.moHolder;
        }
        #endregion
    }
}
