/*
 * Editing panel for an interpolation-data condition. A radio list picks the interpolation type,
 * and its SelectedChanged handler shows only the input that type uses. InitData binds the fixed-X,
 * fixed-Z, combined X/Z and thin-out inputs to the condition's fields, then passes the type to the
 * radio list. All four inputs start hidden. The X, thin-out and X/Z inputs share one position, so
 * at most one input is shown at a time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.ResourceKeyConst;
using Brasanor.Selrazo.Tims.SerializationTools;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData
{
    public partial class CtlInterpolationDataCond : UserControl
    {
        /// <summary>
        /// These child controls are created and placed by InitializeComponent, so they exist only
        /// after the constructor has run.
        /// </summary>
        private MLangGroupBox                 grbInterpolationData;
        private CtlInterpolationDataRadioButton ctlInterpolationDataRadioButton;
        private MLangInputDoubleLabel         ctlCheckDoubleZ;
        private MLangInputDoubleLabel         ctlCheckDoubleX;
        private MLangInputIntLabel            ctlCheckIntThinOut;
        private MLangInputDouble2             ctlCheckDoubleXZ;

        public CtlInterpolationDataCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This must be called after construction, because it uses the child controls. A null obj
        /// throws on the first member access.
        /// </summary>
        public void InitData(InterpolationDataCond obj)
        {
            ctlCheckDoubleX.InitData(obj.CheckX);
            ctlCheckDoubleZ.InitData(obj.CheckZ);
            // The combined input gets the same CheckX and CheckZ as the two single-axis inputs,
            // with E_Compare.Lesser as its comparison mode. So the X/Z-auto type and the fixed
            // types are bound to the same two fields.
            ctlCheckDoubleXZ.InitData(obj.CheckX, obj.CheckZ, MLangInputDouble2.E_Compare.Lesser);
            ctlCheckIntThinOut.InitData(obj.CheckThinOut);

            // The type is handed over after the inputs are bound, because the SelectedChanged
            // handler calls DisplayValue on them.
            ctlInterpolationDataRadioButton.InitData(obj.CheckType);
        }

        // 種別変更(全コントロール)
        private void ctlInterpolationDataRadioButton_SelectedChanged(object sender, EventArgs e)
        {
            // Each case sets all four Visible flags, so none is left showing from an earlier
            // choice. For example, choosing Zfixed shows the Z input and hides X, X/Z and
            // thin-out.
            InterpolationDataCond.E_InterpolationDataType type 
                = ctlInterpolationDataRadioButton.SelectValue;

            switch (type)
            {
                // ◇固定X
                case InterpolationDataCond.E_InterpolationDataType.Xfixed:
                    ctlCheckDoubleX.Visible = true;
                    ctlCheckDoubleZ.Visible = false;
                    ctlCheckDoubleXZ.Visible = false;
                    ctlCheckIntThinOut.Visible = false;
                    break;

                // ◇固定Z
                case InterpolationDataCond.E_InterpolationDataType.Zfixed:
                    ctlCheckDoubleX.Visible = false;
                    ctlCheckDoubleZ.Visible = true;
                    ctlCheckDoubleXZ.Visible = false;
                    ctlCheckIntThinOut.Visible = false;
                    break;

                // ◇X、Z自動
                case InterpolationDataCond.E_InterpolationDataType.XZauto:
                    ctlCheckDoubleX.Visible = false;
                    ctlCheckDoubleZ.Visible = false;
                    ctlCheckDoubleXZ.Visible = true;
                    ctlCheckIntThinOut.Visible = false;
                    break;

                // ◇間引き
                case InterpolationDataCond.E_InterpolationDataType.ThinOut:
                    ctlCheckDoubleX.Visible = false;
                    ctlCheckDoubleZ.Visible = false;
                    ctlCheckDoubleXZ.Visible = false;
                    ctlCheckIntThinOut.Visible = true;
                    break;

                // Any type value not listed above hides every input.
                default:
                    ctlCheckDoubleX.Visible = false;
                    ctlCheckDoubleZ.Visible = false;
                    ctlCheckDoubleXZ.Visible = false;
                    ctlCheckIntThinOut.Visible = false;
                    break;
            }

            // The three double inputs are refreshed whatever their visibility.
            ctlCheckDoubleX.DisplayValue();
            ctlCheckDoubleZ.DisplayValue();
            ctlCheckDoubleXZ.DisplayValue();
        }
    }


    public partial class CtlInterpolationDataRadioButton : MLangRadioButtonListBase
    {
        /// <summary>
        /// The enum type given to the base must be the same one SelectValue casts to, or the cast
        /// in the getter fails.
        /// </summary>
        public CtlInterpolationDataRadioButton()
            : base(typeof(InterpolationDataCond.E_InterpolationDataType))
        {
            InitializeComponent();
        }

        /// <summary>
        /// This property is hidden from the property grid and kept out of designer-generated code,
        /// so the selection is set only by code at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InterpolationDataCond.E_InterpolationDataType SelectValue
        {
            get
            {
                return (InterpolationDataCond.E_InterpolationDataType)base.SelectedValueBase;
            }
            set
            {
                base.SelectedValueBase = value;
            }
        }
    }

}
