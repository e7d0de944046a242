using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterStyle
{
    /// <summary>
    /// パラメーター情報表示設定画面（1 行に 1 件：表示有無・フォント・文字色）
    /// </summary>
    /// <remarks>
    /// 渡された ParamStyleData をその場で編集する。呼び出し側は複製を渡し、OK のときだけ反映する。
    /// </remarks>
    public class FrmParamStyle : FormCondSetButtonBase
    {
        #region メンバ変数

        /// <summary>設定行の並び</summary>
        private readonly TableLayoutPanel moRows = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true, AutoScroll = true };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmParamStyle()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.moRows);
            this.moRows.BringToFront();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 設定行を追加する
        /// </summary>
        /// <param name="oData">表示設定（表示有無はIsUseStyleDispのときだけ変更できる）</param>
        public void AddStyleData(ParamStyleData oData)
        {
            MLangInputBool loDisp = new MLangInputBool { ResKey = oData.ResKey, AutoSize = true, Enabled = oData.IsUseStyleDisp };
            loDisp.InitData(oData.CheckDisp);
            MLangInputFont loFont = new MLangInputFont { Dock = DockStyle.Fill };
            loFont.InitData(oData.FontSet.FontSettings);
            MLangInputColor loColor = new MLangInputColor();
            loColor.InitData(oData.CheckStyleColor);
            this.moRows.Controls.AddRange(new Control[] { loDisp, loFont, loColor });
        }

        #endregion
    }
}
