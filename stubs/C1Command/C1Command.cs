// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// A command with text, icon, enabled/checked state and a Click event; links show it as toolbar buttons or menu items.
    /// </summary>
    public partial class C1Command : Component
    {
        #region Fields
        private readonly List<ToolStripItem> moItems = new List<ToolStripItem>();
        private string msText = "";
        private Icon moIcon;
        private Image moIconImage;
        private bool mtEnabled = true;
        private bool mtVisible = true;
        private bool mtChecked;
        private bool mtPressed;
        private string msToolTipText;
        private string msShortcutText;
        private Shortcut meShortcut = Shortcut.None;
        private int mnImageIndex = -1;
        #endregion

        #region Properties
        /// <summary>Name of the command.</summary>
        public string Name { get; set; }
        /// <summary>Free data the caller keeps on the command.</summary>
        public object UserData { get; set; }
        /// <summary>Category of the command.</summary>
        public string Category { get; set; }
        /// <summary>True: a click flips Checked.</summary>
        public bool CheckAutoToggle { get; set; }
        /// <summary>The holder that owns the command.</summary>
        internal C1CommandHolder Holder { get; set; }

        /// <summary>Text of the command.</summary>
        public string Text { get { return msText; } set { msText = value ?? ""; UpdateItems(); } }
        /// <summary>Icon of the command.</summary>
        public Icon Icon { get { return moIcon; } set { moIcon = value; moIconImage = value?.ToBitmap(); UpdateItems(); } }
        /// <summary>Index of the image in the holder's image list.</summary>
        public int ImageIndex { get { return mnImageIndex; } set { mnImageIndex = value; UpdateItems(); } }
        /// <summary>True when the command can be clicked.</summary>
        public virtual bool Enabled { get { return mtEnabled; } set { mtEnabled = value; UpdateItems(); } }
        /// <summary>True when the command's buttons and items are shown.</summary>
        public bool Visible { get { return mtVisible; } set { mtVisible = value; UpdateItems(); } }
        /// <summary>Checked state.</summary>
        public bool Checked { get { return mtChecked; } set { mtChecked = value; UpdateItems(); } }
        /// <summary>Pressed state of the toolbar button.</summary>
        public bool Pressed { get { return mtPressed; } set { mtPressed = value; UpdateItems(); } }
        /// <summary>Tool tip.</summary>
        public string ToolTipText { get { return msToolTipText; } set { msToolTipText = value; UpdateItems(); } }
        /// <summary>Shortcut text shown in menus.</summary>
        public string ShortcutText { get { return msShortcutText; } set { msShortcutText = value; UpdateItems(); } }
        /// <summary>Shortcut key.</summary>
        public Shortcut Shortcut { get { return meShortcut; } set { meShortcut = value; UpdateItems(); } }
        #endregion

        #region Events
        /// <summary>The command was clicked.</summary>
        public event ClickEventHandler Click;
        /// <summary>The command's button or item was selected (pointed at).</summary>
        public event EventHandler Select;
        #endregion

        #region Click
        /// <summary>
        /// Clicks the command from code.
        /// </summary>
        public void PerformClick()
        {
            this.DoClick(new ClickEventArgs(ClickSourceEnum.Code, null, null));
        }

        /// <summary>
        /// Runs a click: toggles Checked when asked and raises Click, if the command is enabled.
        /// </summary>
        internal void DoClick(ClickEventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            if (this.CheckAutoToggle)
            {
                this.Checked = !this.Checked;
            }
            this.Click?.Invoke(this, e);
        }
        #endregion

        #region Items
        /// <summary>
        /// Makes the toolbar button (tMenu false) or menu item (tMenu true) that shows the command through a link.
        /// </summary>
        internal virtual ToolStripItem MakeItem(C1CommandLink oLink, bool tMenu)
        {
            ToolStripItem loItem = tMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            loItem.Click += (o, e) => this.DoClick(new ClickEventArgs(ClickSourceEnum.Mouse, oLink, o));
            return this.Attach(loItem, oLink);
        }

        /// <summary>
        /// Keeps an item in step with the command from now on.
        /// </summary>
        protected ToolStripItem Attach(ToolStripItem oItem, C1CommandLink oLink)
        {
            oItem.Tag = oLink;
            oItem.MouseEnter += (o, e) => this.Select?.Invoke(this, EventArgs.Empty);
            this.moItems.Add(oItem);
            this.UpdateItem(oItem);
            return oItem;
        }

        /// <summary>
        /// Has the toolbars and menus that show the command make its items afresh.
        /// </summary>
        protected void Remake()
        {
            foreach (ToolStripItem loItem in this.moItems.ToArray())
            {
                (loItem.Tag as C1CommandLink)?.Owner?.Changed();
            }
        }

        /// <summary>
        /// Stops keeping an item in step with the command.
        /// </summary>
        internal void Detach(ToolStripItem oItem)
        {
            this.moItems.Remove(oItem);
        }

        /// <summary>
        /// Brings all items of the command up to date.
        /// </summary>
        private void UpdateItems()
        {
            foreach (ToolStripItem loItem in this.moItems)
            {
                this.UpdateItem(loItem);
            }
        }

        /// <summary>
        /// Brings one item up to date with the command and its link.
        /// </summary>
        private void UpdateItem(ToolStripItem oItem)
        {
            C1CommandLink loLink = oItem.Tag as C1CommandLink;
            bool ltMenu = oItem.Owner is ToolStripDropDown || oItem is ToolStripMenuItem;
            if (!(oItem is ToolStripControlHost))
            {
                oItem.Text = loLink?.Text ?? this.msText;
            }
            oItem.Enabled = this.mtEnabled;
            oItem.Available = this.mtVisible;
            oItem.ToolTipText = this.msToolTipText;
            if (oItem is ToolStripControlHost)
            {
                return;
            }
            Image loImage = this.moIconImage;
            if (loImage == null && this.mnImageIndex >= 0 && this.Holder?.ImageList != null && this.mnImageIndex < this.Holder.ImageList.Images.Count)
            {
                loImage = this.Holder.ImageList.Images[this.mnImageIndex];
            }
            oItem.Image = loImage;
            bool ltTextOnly = loImage == null || (loLink != null && loLink.ButtonLook == ButtonLookFlags.Text);
            oItem.DisplayStyle = ltMenu ? ToolStripItemDisplayStyle.ImageAndText : ltTextOnly ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            if (oItem is ToolStripButton loButton)
            {
                loButton.Checked = this.mtChecked || this.mtPressed;
            }
            else if (oItem is ToolStripMenuItem loMenuItem)
            {
                loMenuItem.Checked = this.mtChecked;
                loMenuItem.ShortcutKeyDisplayString = this.msShortcutText;
                if (this.meShortcut != Shortcut.None && ToolStripManager.IsValidShortcut((Keys)this.meShortcut))
                {
                    loMenuItem.ShortcutKeys = (Keys)this.meShortcut;
                }
            }
        }
        #endregion
    }
}
