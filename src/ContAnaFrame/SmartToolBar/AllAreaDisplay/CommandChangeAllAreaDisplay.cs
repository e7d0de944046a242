/*
 * Undoable command that turns the active controller's whole-area display flag on or off for a
 * FrameContAna and then redraws. The constructor saves the zoom toolbar's horizontal and vertical
 * zoom. Execute and Undo both reapply that saved pair after fitting the draw area to the frame's
 * inner size. Each direction clears dimension-line state, sets the flag, resizes and rezooms,
 * marks all layers for redraw, then paints the frame.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay
{
    public class CommandChangeAllAreaDisplay : AbstractUndoCommand
    {
        // ユーザー定義ログ
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // フレームコントローラーインスタンス保持変数
        FrameContAna moFrameContAna;
        // 全体表示フラグ
        bool mtChangeAllAreaDisplay;

        // データのXズーム値
        private double mdXDataZoom;
        // データのYズーム値
        private double mdYDataZoom;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="oFrameContAna">表示対象ウェーハフォームクラス</param>
        /// <param name="tChangeAllAreaDisplay">変更後の全体表示フラグ</param>
        public CommandChangeAllAreaDisplay(FrameContAna oFrameContAna, bool tChangeAllAreaDisplay)
        {
            moFrameContAna = oFrameContAna;

            // コマンド実行前のデータズーム値を保存
            mdXDataZoom = oFrameContAna.FrameContAnaToolBar.ZoomToolBar.Value.HZoom;
            // The zoom is captured when the command is built, not when Execute runs. A redo after
            // Undo reapplies this same pair.
            mdYDataZoom = oFrameContAna.FrameContAnaToolBar.ZoomToolBar.Value.VZoom;

            mtChangeAllAreaDisplay = tChangeAllAreaDisplay;
        }

        /// <summary>
        /// AllAreaDisplayの変更を行う
        /// </summary>
        private void ChangeAllAreaDisplay()
        {
            // 描画エリアサイズの再設定
            moFrameContAna.ActiveController.DrawManagerSize = moFrameContAna.InnerSizePixel;
            // The size is assigned first and then applied, so SetDrawManagerSize works from the
            // frame's current inner pixel size.
            moFrameContAna.ActiveController.SetDrawManagerSize();

            // データ描画前に、ズーム値をセット
            moFrameContAna.ActiveController.ZoomSettings.HZoom = mdXDataZoom;
            moFrameContAna.ActiveController.ZoomSettings.VZoom = mdYDataZoom;
            moFrameContAna.ActiveController.ZoomSettings.Zoom = mdYDataZoom;
            // The general Zoom value follows the vertical zoom. ZoomData runs after the settings
            // are written, so the stored zoom and the drawn data agree before the redraw.
            moFrameContAna.ActiveController.DrawManager.ZoomData(mdXDataZoom, mdYDataZoom);
        }

        /// <summary>
        /// コマンドの処理内容を記述します
        /// </summary>
        public override void Execute()
        {
            // The flag must be set before ChangeAllAreaDisplay resizes and rezooms. Layers are
            // flagged before FrameContAnaDisplayFrame paints.
            moTimsLog.Debug("Execute");

            // 寸法線情報の初期化
            this.moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // 全体表示フラグの変更
            moFrameContAna.ActiveController.AllAreaDisplay = mtChangeAllAreaDisplay;

            //全体表示領域の変更
            ChangeAllAreaDisplay();

            // 描画フラグ更新
            moFrameContAna.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            // 描画処理
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// コマンドが編集コマンドかどうかを返します
        /// </summary>
        /// <returns>編集コマンドかどうかの布尔値</returns>
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// 元に戻す時の処理
        /// </summary>
        public override void Undo()
        {
            // Undo does not restore a saved earlier flag. It sets the negation of the value
            // Execute applied, which assumes the flag held the opposite value before the command
            // ran.
            moTimsLog.Debug("Undo");

            // 寸法線情報の初期化
            this.moFrameContAna.ActiveController.ClearDimesionLineOperation();

            // 全体表示フラグを戻す
            moFrameContAna.ActiveController.AllAreaDisplay = !mtChangeAllAreaDisplay;

            // 全体表示領域の変更
            ChangeAllAreaDisplay();

            // 描画フラグ更新
            moFrameContAna.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);

            // 描画処理
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 対象オブジェクト変更時に以前の選択状態を維持するかを取得します
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// 対象フレーム取得
        /// </summary>
        public override Frame TargetFrame
        {
            get { return this.moFrameContAna; }
        }
    }
}
