using System.Drawing;
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 情報表示背景色を変更するコマンドクラス
    /// </summary>
    public class CommandChangeInfoBackColor : CommandBaseChangeBackColor
    {
        #region -------------コンストラクタ ------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oReference">変更対象</param>
        /// <param name="oNewData">変更先データ</param>
        public CommandChangeInfoBackColor(FrameContAna oReference, Color oNewData) : base(oReference, oNewData, oReference.InfoBackColor)
        {
        }
        #endregion -------------コンストラクタ --------------------
        #region ------------------ パブリック メソッド ------------------
        /// <summary>派生クラスでのメイン処理</summary>
        /// <param name="oData">設定情報</param>
        protected override void DoAction(Color oData)
        {
            ((FrameContAna)base.TargetFrame).InfoBackColor = oData;
        }
        #endregion ------------------ パブリック メソッド -------------------
    }
}
