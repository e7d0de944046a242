/*
 * Shows the line style of one form comparison as a single table row: a resource-keyed label, then
 * colour, line type and line width inputs. InitData passes the three check items of the
 * condition's ContAnaLineStyle to those inputs and keeps no reference to the condition.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataCollation
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle;

    /// <summary>
    /// 形態比較条件コントロール
    /// </summary>
    public partial class CtlFormDataCollationCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlFormDataCollationCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// ラベルのリソースキー
        /// </summary>
        [Description("ラベルのリソースキーを指定します"), Category("MultiLanguage")]
        public string LabelResKey
        {
            // Forwarded to the label, whose key the designer leaves empty so each host sets it.
            get { return this.lblFormName.ResKey; }
            set { this.lblFormName.ResKey = value; }
        }

        /// <summary>
        /// 内容初期化
        /// </summary>
        /// <param name="obj">形態比較情報</param>
        public void InitData(FormDataStyleCond obj)
        {
            this.txtLineStyleColor.InitData(obj.ContAnaLineStyle.CheckLineColor);
            this.cboLineStyleLineType.InitData(obj.ContAnaLineStyle.CheckLineType);
            this.cboWidthComboBox.InitData(obj.ContAnaLineStyle.CheckLineWidth);
        }
    }
}
