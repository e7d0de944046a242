/*
 * Provides one row of label line settings: a caption label, a colour input, a font input and a
 * line width combo box. InitData takes the colour and font from the label style of a
 * DimensionLineElementLabelCond, and the width from the condition itself.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;

    /// <summary>
    /// 図形設定（ラインテキストプロパティ）【共通要素】の入力項目GroupBoxの部品クラス
    /// </summary>
    public partial class CtlCalcElementStyleLineFontCond : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCalcElementStyleLineFontCond()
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
        /// <param name="obj">DimensionLineElementLabelCond　最終設定用</param>
        public void InitData(DimensionLineElementLabelCond obj)
        {
            // Line Style Color.
            this.txtLineStyleColor.InitData(obj.ElementLabelStyle.CheckColor);
            // The font comes from ElementLabelStyle, while the line width on the next line is read
            // from obj itself.
            this.ctlLangInputFont.InitData(obj.ElementLabelStyle.FontSettings);
            this.cboLineWidthComboBox.InitData(obj.CheckLineWidth);
        }
    }
}
