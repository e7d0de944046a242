/*
 * One table row for a single data item, holding a name label, rectangular and polar display check
 * boxes, and line color, type and width inputs. Callers set LabelResKey for the label text, then
 * call InitData to bind the inputs to a style condition and set the check boxes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle
{
    public partial class CtlFormDataStyleCond : UserControl
    {
        public CtlFormDataStyleCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the row label's resource key directly, so the panel can give each row
        /// its own caption.
        /// </summary>
        [Category("MultiLanguage")]
        [Description("ラベルのリソースキーを指定します")]
        public string LabelResKey
        {
            get { return lblFormName.ResKey; }
            set { lblFormName.ResKey = value; }
        }

        /// <summary>
        /// 線種設定と直交・極表示の状態を設定します。
        /// </summary>
        public void InitData(FormDataStyleCond obj, CheckBool oIsRectChecked, bool tIsRectEnabled, CheckBool oIsPolarChecked, bool tIsPolarEnabled, bool tIsRectVisible, bool tIsPolarVisible)
        {
            txtLineStyleColor.InitData(obj.ContAnaLineStyle.CheckLineColor);
            cboLineStyleLineType.InitData(obj.ContAnaLineStyle.CheckLineType);
            cboWidthComboBox.InitData(obj.ContAnaLineStyle.CheckLineWidth);
            chkRectVisible.InitData(oIsRectChecked);
            chkPolarVisible.InitData(oIsPolarChecked);
            // Enabled and Visible come from separate flags, so a disabled or hidden check box is
            // still bound to its value.
            chkPolarVisible.Enabled = tIsPolarEnabled;
            chkRectVisible.Enabled = tIsRectEnabled;
            chkRectVisible.Visible = tIsRectVisible;
            chkPolarVisible.Visible = tIsPolarVisible;
        }
    }
}
