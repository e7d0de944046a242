/*
 * Editing panel for a polar interpolation condition. A radio list picks fixed-A, fixed-R or
 * thin-out, and its SelectedChanged handler shows only the input for that choice. InitData binds
 * the angle, radius and thin-out inputs to the condition's fields, then passes the type to the
 * radio list. All three inputs start hidden at the same position, so showing more than one would
 * make them overlap.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.ResourceKeyConst;
using Brasanor.Selrazo.Tims.SerializationTools;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationPolar
{
    /// <summary>
    /// 極座標補間のユーザーコントロールパネルクラス.
    /// </summary>
    public partial class CtlInterpolationPolarCond : UserControl
    {
        #region =============== レジスター ================
        /// <summary>
        /// These child controls are created and placed by InitializeComponent in the designer part
        /// of this class.
        /// </summary>
        MLangGroupBox grbInterpolation;
        CtlInterpolationPolarRadioButton ctlInterpolationPolarRadioButton;
        MLangInputDoubleLabel ctlCheckDoubleR;
        MLangInputDoubleLabel ctlCheckDoubleA;
        MLangInputIntLabel ctlCheckIntThinOut;
        #endregion


        #region =============== コンストラクタ ================

        /// <summary>
        /// コンストラクタ（引数なし）
        /// </summary>
        public CtlInterpolationPolarCond()
        {
            // This creates the child controls that InitData and the handler use, so both depend on
            // it having run.
            InitializeComponent();
        }

        #endregion


        #region =============== 公開メソッド ================

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj">極座標補間条件データ</param>
        public void InitData(InterpolationPolarCond obj)
        {
            // Each input is bound to its field before the type is set. A null obj throws on the
            // first member access.
            ctlCheckDoubleA.InitData(obj.CheckA);
            ctlCheckDoubleR.InitData(obj.CheckR);
            ctlCheckIntThinOut.InitData(obj.CheckThinOut);

            // This comes last because the SelectedChanged handler calls DisplayValue on the inputs
            // bound above.
            ctlInterpolationPolarRadioButton.InitData(obj.CheckType);
        }

        /// <summary>
        /// 種別変更(全コントロール).
        /// </summary>
        private void ctlInterpolationPolarRadioButton_SelectedChanged(object sender, EventArgs e)
        {
            // Every case sets all three Visible flags. For example, choosing Rfixed shows the R
            // input and hides A and thin-out.
            InterpolationPolarCond.E_InterpolationPolarType type
            = ctlInterpolationPolarRadioButton.SelectValue;

            switch (type)
            {
                 //◇固定角度
                case InterpolationPolarCond.E_InterpolationPolarType.Afixed:
                    ctlCheckDoubleA.Visible = true;
                    ctlCheckDoubleR.Visible = false;
                    ctlCheckIntThinOut.Visible = false;
                    break;
 
                 //◇固定動径
                case InterpolationPolarCond.E_InterpolationPolarType.Rfixed:
                    ctlCheckDoubleA.Visible = false;
                    ctlCheckDoubleR.Visible = true;
                    ctlCheckIntThinOut.Visible = false;
                    break;
   
                 //◇間引き
                case InterpolationPolarCond.E_InterpolationPolarType.ThinOut:
                    ctlCheckDoubleA.Visible = false;
                    ctlCheckDoubleR.Visible = false;
                    ctlCheckIntThinOut.Visible = true;
                    break;

                // Any type value not listed above hides all three inputs.
                default:
                    ctlCheckDoubleA.Visible = false;
                    ctlCheckDoubleR.Visible = false;
                    ctlCheckIntThinOut.Visible = false;
                    break;
            }

            // Both double inputs are refreshed whatever their visibility.
            ctlCheckDoubleA.DisplayValue();
            ctlCheckDoubleR.DisplayValue();
        }


        #endregion
    }

    /// <summary>
    /// 極座標補間種別のラジオボタンのクラス.
    /// </summary>
    public partial class CtlInterpolationPolarRadioButton : MLangRadioButtonListBase
    {
        #region =============== コンストラクタ ================

        /// <summary>
        /// コンストラクタ（引数なし）
        /// </summary>
        public CtlInterpolationPolarRadioButton()
            : base(typeof(InterpolationPolarCond.E_InterpolationPolarType))
        {
            // By the time this runs, the base constructor has already been given the polar type
            // enum. SelectValue casts back to that same enum.
            InitializeComponent();
        }
        #endregion

        #region =============== 公開プロパティ ================
        /// <summary>
        /// This property is hidden from the property grid and from designer-generated code, so the
        /// selection is set only by code at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InterpolationPolarCond.E_InterpolationPolarType SelectValue
        {
            get
            {
                return (InterpolationPolarCond.E_InterpolationPolarType)base.SelectedValueBase;
            }

            set
            {
                base.SelectedValueBase = value;
            }
        }
        #endregion

    }

}
