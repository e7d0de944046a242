/*
 * Command run for a FrameContAna whose size or location changed. Execute notifies the active
 * controller, reinitializes the frame's data area, sets AutoZoomFlag on the polar, substantial and
 * line draw controllers, and deletes the active draw manager so drawing information is rebuilt on
 * the next draw. Undo only logs, so none of these steps is reversed.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager
{
    /// <summary>
    /// Frame Sizeの変化を制御するコマンド
    /// </summary>
    public class CommandFrameSizeLocationChanged : AbstractUndoCommand
    {
        #region ----- Variable -----

        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>オブジェクト</summary>
        private readonly FrameContAna moFrameContAna;

        #endregion

        #region ----- Open Variable -----

        /// <summary>オブジェクト</summary>
        public override Frame TargetFrame { get { return moFrameContAna; } }

        #endregion

        #region ----- 構築 -----
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">実行対象フレーム</param>
        public CommandFrameSizeLocationChanged(FrameContAna oFrameContAna)
        {
            moFrameContAna = oFrameContAna;
        }

        #endregion

        #region ----- Method -----
        /// <summary>
        /// コマンド実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            // The data area is reinitialized only after the controller has been told of the
            // change.
            moFrameContAna.ActiveController.FrameSizeLocationChanged(moFrameContAna, true);

            //データエリアを初期化する
            moFrameContAna.InitDataArea();

            //AutoZoomFlagをTrueにする
            this.moFrameContAna.FrameDisplayManager.PolarCoordController.AutoZoomFlag = true;
            // The flag is set on all three controllers alike, not only on the one in use.
            this.moFrameContAna.FrameDisplayManager.SubstantialDrawController.AutoZoomFlag = true;
            this.moFrameContAna.FrameDisplayManager.LineDrawController.AutoZoomFlag = true;

            // 再描画のために描画情報を消す
            moFrameContAna.DeleteActiveDrawManager();
        }

        /// <summary>
        /// 編集状態か
        /// </summary>
        public override bool IsEdit()
        {
            return true;
        }
        /// <summary>
        /// アンドゥ
        /// </summary>
        public override void Undo()
        {
            // Only logs; the size or location change and the reset draw state stay as they are.
            moTimsLog.Debug("Undo");
        }
        /// <summary>　フレーム選択クリアが必要か</summary>
        public override bool IsSelectFrameClear { get { return true; } }

        #endregion
    }
}
