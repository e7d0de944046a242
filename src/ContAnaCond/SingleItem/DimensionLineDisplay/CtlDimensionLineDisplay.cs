/*
 * Binds one dimension-line parameter to a single table row holding a label, a visibility check box
 * and two text inputs. After construction, call InitData to load the parameter's values into these
 * controls.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineDisplay
{
    /// <summary>
    /// 測定項目 寸法線表示用のコントロールです
    /// </summary>
    public partial class CtlDimensionLineDisplay : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlDimensionLineDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// パラメータの内容をコントロールに表示させます
        /// </summary>
        /// <param name="oParameter">パラメータ</param>
        public void InitData(IDimensionLineParam oParameter)
        {
            // The designer leaves the label's resource key empty, so this key from the parameter
            // supplies the label's text.
            this.lblSymbol.ResKey = oParameter.DimensionLineResKey;
            this.chkDimensionLineVisibled.InitData(oParameter.CheckDimensionLineVisibled);

            // These casts require both addition values to implement ICheckString. Any other type
            // throws InvalidCastException before the input is filled.
            this.txtAdditionFront.InitData(
                (ICheckString)oParameter.DimensionLineCond.CheckAdditionFront);
            this.txtAdditionBack.InitData(
                (ICheckString)oParameter.DimensionLineCond.CheckAdditionBack);
        }
    }
}
