/*
 * Radio-button list whose choices are built by the base class from the E_CollationDirType enum
 * passed to it, with the selection exposed as that enum type.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir
{
    public partial class CtlCollationDirRadioButton : MLangRadioButtonListBase
    {
        #region コンストラクタ

        public CtlCollationDirRadioButton() : base(typeof(CollationDirCond.E_CollationDirType))
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        // デザイナによる SelectValue プロパティの変更を避けるため
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CollationDirCond.E_CollationDirType SelectValue
        {
            // The getter casts the base class's untyped SelectedValueBase to the enum; the setter
            // writes the enum value back into that same base property.
            get { return (CollationDirCond.E_CollationDirType)(this.SelectedValueBase); }
            set { this.SelectedValueBase = value; }
        }

        #endregion
    }
}
