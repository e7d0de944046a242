// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// A panel where toolbars dock.
    /// </summary>
    public partial class C1CommandDock : Panel, ISupportInitialize
    {
        #region Properties
        /// <summary>Toolbars may dock at the top.</summary>
        public bool AutoDockTop { get; set; }
        /// <summary>Toolbars may dock at the bottom.</summary>
        public bool AutoDockBottom { get; set; }
        /// <summary>Toolbars may dock at the left.</summary>
        public bool AutoDockLeft { get; set; }
        /// <summary>Toolbars may dock at the right.</summary>
        public bool AutoDockRight { get; set; }
        /// <summary>Id of the dock.</summary>
        public int Id { get; set; }
        #endregion

        #region ISupportInitialize
        /// <summary>Starts initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends initialisation.</summary>
        public void EndInit()
        {
        }
        #endregion
    }
}
