/*
 * Undoable command that replaces the frame's reference and analysis info display style, redraws,
 * and saves it. The constructor fixes two snapshots: a copy of the requested style and a clone of
 * the frame's current style. Execute and Undo differ only in which snapshot they copy into the
 * frame's style object. Each then resizes the draw area, flags all layers, calls SaveDefault and
 * repaints.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle
{
    /// <summary>
    /// パラメータ情報表示設定情報変更コマンド
    /// </summary>
    public class CommandChangeParameterStyle : AbstractUndoCommand
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private FrameContAna moFrameContAna;

        // 設定値（変更後のもの）
        private CondReferenceInfoStyle moCondReferenceInfoStyle = new CondReferenceInfoStyle();
        // 設定値（変更前のもの）
        private readonly CondReferenceInfoStyle moCondReferenceInfoStyleBack = new CondReferenceInfoStyle();
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">ウエハフレーム</param>
        /// <param name="oCondReferenceInfoStyle">設定値</param>
        public CommandChangeParameterStyle(FrameContAna oFrameContAna, CondReferenceInfoStyle oCondReferenceInfoStyle)
        {
            moFrameContAna = oFrameContAna;

            // Copying into the command's own instance means later edits to the caller's object do
            // not change what Execute applies.
            moCondReferenceInfoStyle.Copy(oCondReferenceInfoStyle);

            // The backup is taken from the frame at construction, so it holds the style in effect
            // before Execute. It replaces the instance made by the field initializer.
            moCondReferenceInfoStyleBack = oFrameContAna.CondDrawContAna.CondReferenceInfoStyle.Clone();
        }

        /// <summary>
        /// コマンドの処理内容を記述します
        /// </summary>
        public sealed override void Execute()
        {
            moTimsLog.Debug("Execute");

            // The frame's existing style object is filled in place, not replaced, so every holder
            // of that object sees the new values.
            moFrameContAna.CondDrawContAna.CondReferenceInfoStyle.Copy(moCondReferenceInfoStyle);

            // Called after the copy so the resize sees the new display settings.
            moFrameContAna.ActiveController.SetDrawManagerSize();

            // 描画フラグ更新
            moFrameContAna.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            //　保存
            moFrameContAna.SaveDefault();

            // 描画する
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// コマンドが編集コマンドかどうかを返します
        /// </summary>
        /// <returns>編集コマンドかどうかの布尔値</returns>
        public sealed override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// 元に戻す時の処理
        /// </summary>
        public sealed override void Undo()
        {
            moTimsLog.Debug("Undo");

            // 寸法線情報の初期化
            moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // Restores the constructor's snapshot, so repeated undo and redo cycle between the
            // same two fixed styles.
            moFrameContAna.CondDrawContAna.CondReferenceInfoStyle.Copy(moCondReferenceInfoStyleBack);

            moFrameContAna.ActiveController.SetDrawManagerSize();

            // 描画フラグ更新
            moFrameContAna.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            //　保存
            moFrameContAna.SaveDefault();

            // 描画する
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 対象オブジェクト変更時に以前の選択状態を維持するかを取得します
        /// </summary>
        public sealed override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// 対象フレーム取得
        /// </summary>
        public sealed override Frame TargetFrame
        {
            get { return moFrameContAna; }
        }
    }
}
