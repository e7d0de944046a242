// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// The links of a toolbar or menu; tells its owner when they change and makes their items.
    /// </summary>
    public partial class C1CommandLinks : Collection<C1CommandLink>
    {
        #region Fields
        private readonly Action moChanged;
        #endregion

        #region Constructors
        /// <summary>
        /// Makes the collection; oChanged runs after every change.
        /// </summary>
        internal C1CommandLinks(Action oChanged)
        {
            this.moChanged = oChanged;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds links in order.
        /// </summary>
        public void AddRange(C1CommandLink[] oLinks)
        {
            foreach (C1CommandLink loLink in oLinks)
            {
                this.Add(loLink);
            }
        }

        /// <summary>
        /// Tells the owner that the links changed.
        /// </summary>
        internal void Changed()
        {
            this.moChanged?.Invoke();
        }

        /// <summary>
        /// Makes the items of the links (a separator before each delimited link but the first).
        /// </summary>
        internal List<ToolStripItem> MakeItems(bool tMenu)
        {
            List<ToolStripItem> loItems = new List<ToolStripItem>();
            foreach (C1CommandLink loLink in this)
            {
                if (loLink.Command == null)
                {
                    continue;
                }
                if (loLink.Delimiter && loItems.Count > 0)
                {
                    loItems.Add(new ToolStripSeparator());
                }
                loItems.Add(loLink.Command.MakeItem(loLink, tMenu));
            }
            return loItems;
        }

        /// <summary>
        /// Lets go of items made before (their commands stop updating them).
        /// </summary>
        internal static void Release(ToolStripItemCollection oItems)
        {
            foreach (ToolStripItem loItem in oItems)
            {
                (loItem.Tag as C1CommandLink)?.Command?.Detach(loItem);
            }
            oItems.Clear();
        }

        /// <summary>
        /// Puts fresh items of the links into oItems.
        /// </summary>
        internal void Fill(ToolStripItemCollection oItems, bool tMenu)
        {
            Release(oItems);
            oItems.AddRange(this.MakeItems(tMenu).ToArray());
        }
        #endregion

        #region Collection
        protected override void InsertItem(int nIndex, C1CommandLink oItem)
        {
            base.InsertItem(nIndex, oItem);
            oItem.Owner = this;
            this.Changed();
        }

        protected override void SetItem(int nIndex, C1CommandLink oItem)
        {
            base.SetItem(nIndex, oItem);
            oItem.Owner = this;
            this.Changed();
        }

        protected override void RemoveItem(int nIndex)
        {
            this[nIndex].Owner = null;
            base.RemoveItem(nIndex);
            this.Changed();
        }

        protected override void ClearItems()
        {
            foreach (C1CommandLink loLink in this)
            {
                loLink.Owner = null;
            }
            base.ClearItems();
            this.Changed();
        }
        #endregion
    }
}
