/*
 * Wraps one stylus comment text box in a group box; InitData binds the box to the stylus name
 * check object and DisableItem turns off the whole group, box included.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter.StylusGeneralInfo
{
    /// <summary>
    /// スタイラスの汎用情報設定コントロール
    /// </summary>
    public partial class CtlStylusGeneralInfo : UserControl
    {

        public CtlStylusGeneralInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データをセットする
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(MeasStylusGeneralInfo obj)
        {
            // Binds the comment box to CheckStylusName of the given data, so obj must not be null.
            txtStylusComment.InitData(obj.CheckStylusName);
        }


        /// <summary>
        /// コントロールを利用不可状態にする
        /// </summary>
        public void DisableItem()
        {
            this.grbStylusComment.Enabled = false;
        }


    }
}
