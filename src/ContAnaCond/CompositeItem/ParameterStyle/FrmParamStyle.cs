/*
 * Dialog that lists display style rows in a three-column table, one row per added style. Each row
 * has a display check box, a font editor and a colour editor, each bound to that style's values.
 * The client size is fitted to the table only once, at load time, so rows are added before the
 * form is shown.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterStyle
{
    /// <summary>
    /// パラメーター情報表示設定（表示有無・フォント・文字色）のダイアログです。
    /// 追加した表示設定を1行ずつ並べ、その場で編集します。
    /// </summary>
    public class FrmParamStyle : FormCondSetButtonBase
    {
        /// <summary>表示設定の行を並べる表</summary>
        private readonly TableLayoutPanel mtblStyle = new TableLayoutPanel();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmParamStyle()
        {
            this.SuspendLayout();
            this.mtblStyle.AutoSize = true;
            this.mtblStyle.ColumnCount = 3;
            this.mtblStyle.Dock = DockStyle.Fill;
            this.mtblStyle.Padding = new Padding(8);
            this.CancelButtonVisible = true;
            this.OkButtonVisible = true;
            this.Controls.Add(this.mtblStyle);
            this.Name = "FrmParamStyle";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 表と、その下のボタンが収まる大きさにする（表はボタンの上の残りを埋める）
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // A preferred size measured with Size.Empty means no constraint. The width is the
            // wider of the table and the button panel, and the height is the table plus the button
            // panel. For example, a 300x120 table with a 250-wide, 34-high button panel gives
            // 300x154.
            System.Drawing.Size loTable = this.mtblStyle.GetPreferredSize(System.Drawing.Size.Empty);
            this.ClientSize = new System.Drawing.Size(System.Math.Max(loTable.Width, this.ButtonPanel.PreferredSize.Width), loTable.Height + this.ButtonPanel.Height);
        }

        /// <summary>
        /// 表示設定を1行追加する（表示有無・フォント・文字色を直接編集する）
        /// </summary>
        /// <param name="oStyle">パラメーター情報表示設定</param>
        public void AddStyleData(ParamStyleData oStyle)
        {
            MLangInputBool lchkDisp = new MLangInputBool();
            lchkDisp.AutoSize = true;
            // The caption is the resolved text for the style's resource key, not the key itself.
            lchkDisp.Text = ResManager.GetString(oStyle.ResKey);
            lchkDisp.InitData(oStyle.CheckDisp);
            // The check box still loads its bound value, but it is disabled when the style does
            // not allow the display setting to be changed.
            lchkDisp.Enabled = oStyle.IsUseStyleDisp;

            MLangInputFont lctlFont = new MLangInputFont();
            lctlFont.Size = new System.Drawing.Size(200, 24);
            lctlFont.InitData(oStyle.FontSet.FontSettings);

            MLangInputColor lctlColor = new MLangInputColor();
            lctlColor.Size = new System.Drawing.Size(60, 24);
            lctlColor.InitData(oStyle.CheckStyleColor);

            // RowCount++ returns the old count as the new row index, so rows are filled as 0, 1, 2
            // and so on in call order.
            int nRow = this.mtblStyle.RowCount++;
            this.mtblStyle.Controls.Add(lchkDisp, 0, nRow);
            this.mtblStyle.Controls.Add(lctlFont, 1, nRow);
            this.mtblStyle.Controls.Add(lctlColor, 2, nRow);
        }
    }
}
