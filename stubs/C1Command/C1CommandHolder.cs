// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// Holds the commands of a form or control.
    /// </summary>
    public partial class C1CommandHolder : Component, ISupportInitialize
    {
        #region Constructors
        /// <summary>
        /// Makes an empty holder.
        /// </summary>
        public C1CommandHolder()
        {
            this.Commands = new C1Commands(this);
        }
        #endregion

        #region Properties
        /// <summary>The commands.</summary>
        public C1Commands Commands { get; }
        /// <summary>Images for the commands' ImageIndex.</summary>
        public ImageList ImageList { get; set; }
        /// <summary>The form or control that owns the commands.</summary>
        public Control Owner { get; set; }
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
