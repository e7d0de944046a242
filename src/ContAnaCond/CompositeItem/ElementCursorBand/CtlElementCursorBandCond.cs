/*
 * Wraps a single CtlCursorBandCond in a CondPanelBase panel. InitData passes the cursor band
 * settings straight to it, and ApplyData is empty, so this panel writes nothing back itself.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCursorBand
{
    /// <summary>
    /// 要素カーソル帯色のコントロールを表示するクラス
    /// </summary>
    public partial class CtlElementCursorBandCond : CondPanelBase
    {
        /// <summary>コンストラクタ</summary>
        public CtlElementCursorBandCond()
        {
            InitializeComponent();
        }

        /// <summary>初期化処理</summary>
        /// <param name="oCursorBandCond">カーソル帯色設定</param>
        public void InitData(CursorBandCond oCursorBandCond)
        {
            this.ctlCursorBandCond.InitData(oCursorBandCond);
        }

        /// <summary> 入力値をクラスに反映する</summary>
        public override void ApplyData()
        {
        }
    }
}
