/*
 * Edits polar-coordinate interpolation settings for output. A radio button list picks the
 * interpolation type, and two numeric inputs, A and R, hold its parameter. InitData gives each
 * input and the list its check item from the condition. Each SelectedChanged event from the list
 * then shows at most one input, A for Afixed or R for Rfixed, and asks both inputs to redisplay
 * their values.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 補間方法（出力用）極座標条件コントロール
    /// </summary>
    public partial class CtlInterpolationFileOutputPolarCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInterpolationFileOutputPolarCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 内容初期化
        /// </summary>
        /// <param name="obj">補間方法（出力用）情報</param>
        public void InitData(InterpolationFileOutputPolarCond obj)
        {
            // The inputs get their data before the list does, so if the list's InitData raises
            // SelectedChanged, the handler's DisplayValue calls act on inputs that already have
            // their data.
            this.ctlCheckDoubleA.InitData(obj.CheckA);
            this.ctlCheckDoubleR.InitData(obj.CheckR);
            this.ctlInterpolationFileOutputPolarRadioButton.InitData(obj.CheckType);
        }

        /// <summary>
        /// 選択変更イベント
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント</param>
        private void ctlInterpolationFileOutputPolarRadioButton_SelectedChanged(object sender, EventArgs e)
        {
            Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar.InterpolationFileOutputPolarCond.E_PolarType type
               = this.ctlInterpolationFileOutputPolarRadioButton.SelectValue;

            // Both inputs start hidden in the designer. Uninterpolated, and any value outside the
            // three named types, keeps both hidden.
            switch (type)
            {
                case InterpolationFileOutputPolarCond.E_PolarType.Afixed:
                    this.ctlCheckDoubleA.Visible = true;
                    this.ctlCheckDoubleR.Visible = false;
                    break;

                case InterpolationFileOutputPolarCond.E_PolarType.Rfixed:
                    this.ctlCheckDoubleA.Visible = false;
                    this.ctlCheckDoubleR.Visible = true;
                    break;

                case InterpolationFileOutputPolarCond.E_PolarType.Uninterpolated:
                    this.ctlCheckDoubleA.Visible = false;
                    this.ctlCheckDoubleR.Visible = false;
                    break;

                default:
                    this.ctlCheckDoubleA.Visible = false;
                    this.ctlCheckDoubleR.Visible = false;
                    break;
            }

            // Runs for both inputs on every selection change, whether they are visible or not.
            this.ctlCheckDoubleA.DisplayValue();
            this.ctlCheckDoubleR.DisplayValue();
        }
    }
}
