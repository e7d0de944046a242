/*
 * Provides one row of the text style settings: a caption label, a colour input and two clickable
 * labels that show the font name and size. InitData fills the colour control from a TextStyle,
 * keeps that style's FontSettings in moFontSettings and shows its name and size. Clicking either
 * label opens a font dialog seeded from moFontSettings and, on OK, writes the chosen font back
 * into it and refreshes both labels. InitData must therefore run before either label is clicked.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcElementStyle
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Brasanor.Selrazo.Tims.Document.Elements;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;

    /// <summary>
    /// 図形設定（テキスプロパティ）【共通要素】の入力項目GroupBoxの部品クラス
    /// </summary>
    public partial class CtlCalcElementStyleFontCond : UserControl
    {
        /// <summary>
        /// Font settings set by InitData; both click handlers read and update them.
        /// </summary>
        private FontSettings moFontSettings;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlCalcElementStyleFontCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// ラベルのリソースキー使用用プロパティ。
        /// </summary>
        [Description("ラベルのリソースキーを指定します"), Category("MultiLanguage")]
        public string LabelResKey
        { 
            // Passes the caption's resource key straight through to lblShapeName, so the designer
            // can set it per instance.
            get { return this.lblShapeName.ResKey; }
            set { this.lblShapeName.ResKey = value; }
        }

        /// <summary>
        /// データを各コントロールにセットする
        /// </summary>
        /// <param name="obj">TextStyle</param>
        public void InitData(TextStyle obj)
        {
            this.txtLineStyleColor.InitData(obj.CheckColor);
            // Kept so the click handlers can seed the dialog and write the user's choice back into
            // it.
            this.moFontSettings = obj.FontSettings;            
            this.lblFontName.Text = obj.FontSettings.Name;
            this.lblFontSize.Text = obj.FontSettings.Size.ToString();            
        }

        /// <summary>
        /// Font名の選択
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void lblFontName_Click(object sender, EventArgs e)
        {
            using (var dialog = new FontDialog())
            {
                dialog.Font = this.moFontSettings.ConvertFont;
                // The size limits come from CheckSize and are cast to int, which drops any
                // fraction: a Max of 72.9 becomes 72.
                dialog.MinSize = (int)this.moFontSettings.CheckSize.Min;
                dialog.MaxSize = (int)this.moFontSettings.CheckSize.Max;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Name and size are both read back from moFontSettings after the assignment,
                    // so the labels show what the settings hold.
                    this.moFontSettings.ConvertFont = dialog.Font;
                    this.lblFontName.Text = this.moFontSettings.Name;
                    this.lblFontSize.Text = this.moFontSettings.Size.ToString();
                }
            }
        }

        /// <summary>
        /// Fontサイズの選択
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void lblFontSize_Click(object sender, EventArgs e)
        {
            // Does exactly what the name label's handler does, so a click on either label can
            // change both the name and the size.
            using (var dialog = new FontDialog())
            {
                dialog.Font = this.moFontSettings.ConvertFont;
                dialog.MinSize = (int)this.moFontSettings.CheckSize.Min;
                dialog.MaxSize = (int)this.moFontSettings.CheckSize.Max;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.moFontSettings.ConvertFont = dialog.Font;
                    this.lblFontName.Text = this.moFontSettings.Name;
                    this.lblFontSize.Text = this.moFontSettings.Size.ToString();
                }
            }
        }
    }
}
