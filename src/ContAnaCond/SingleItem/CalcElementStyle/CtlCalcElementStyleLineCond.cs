/*
 * Provides one row of the line style settings: a caption label, a colour input, a line type combo
 * box and a line width combo box. InitData passes each checked value of a ContAnaLineStyle to its
 * control, and editing then happens inside those controls.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.ContAna.DrawItem;

    /// <summary>
    /// 図形設定（ラインプロパティ）【共通要素】の入力項目GroupBoxの部品クラス
    /// </summary>
    public partial class CtlCalcElementStyleLineCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCalcElementStyleLineCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// ラベルのリソースキー使用用プロパティ。
        /// </summary>
        [Description("ラベルのリソースキーを指定します"), Category("MultiLanguage")]
        public string LabelResKey
        { 
            // Passes the caption's resource key straight through to lblShapeName.
            get { return this.lblShapeName.ResKey; }
            set { this.lblShapeName.ResKey = value; }
        }

        /// <summary>
        /// データを各コントロールにセットする
        /// </summary>
        /// <param name="obj">contAnaLineStyle</param>
        public void InitData(ContAnaLineStyle obj)
        {
            // Line Style Color.
            this.txtLineStyleColor.InitData(obj.CheckLineColor);
            // Line type and width go to separate combo boxes, which sit in the third and fourth
            // columns of the layout.
            this.cboLineStyleLineType.InitData(obj.CheckLineType);
            this.cboLineWidthComboBox.InitData(obj.CheckLineWidth);
        }
    }
}
