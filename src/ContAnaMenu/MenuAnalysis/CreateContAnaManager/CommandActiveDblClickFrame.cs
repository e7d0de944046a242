/*
 * Undoable command bound to one FrameContAna that activates that frame on double-click. Activation
 * happens only when the auto flag given at construction is set and the CPU analysis system's
 * TransferData is false. Execute and DblClick share that gate, but DblClick first makes this frame
 * the only selection, and the selection change happens even when TransferData blocks activation.
 * Undo only logs, so activation is not reversed.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager
{
    /// <summary>
    /// ダブルクリックフレーム アクティブ化コマンドクラス
    /// </summary>
    internal class CommandActiveDblClickFrame : AbstractUndoCommand, IDblClickCommand
    {
        #region ----- Variable -----

        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>実行対象フレーム</summary>
        private readonly FrameContAna moFrameContAna;
        /// <summary>自動でフレームをアクティブ化するか</summary>
        private readonly bool mbIsAutoContAna;

        #endregion

        #region ----- Open Variable -----

        /// <summary>実行対象フレーム</summary>
        private FrameContAna FrameContAna { get { return this.moFrameContAna; } }
        /// <summary>自動でフレームをアクティブ化するか</summary>
        private bool IsAutoContAna { get { return this.mbIsAutoContAna; } }

        #endregion

        #region ----- 構築 -----
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">実行対象フレーム</param>
        public CommandActiveDblClickFrame(FrameContAna oFrameContAna, bool bIsAutoContAna)
        {
            moFrameContAna = oFrameContAna;
            this.mbIsAutoContAna = bIsAutoContAna;
        }

        #endregion

        #region ----- Method -----
        /// <summary>
        /// コマンド実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            // When the flag is false, Execute does nothing beyond logging.
            if (this.IsAutoContAna)
            {
                //ContAnaの起動条件
                if (SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.Cpu).TransferData) return;
                //フレームをアクティブ化する
                moFrameContAna.Document.DocumentControl.ActiveDblClickFrame(moFrameContAna);
            }
        }

        /// <summary>
        /// 編集状態か
        /// </summary>
        /// <returns></returns>
        public override bool IsEdit()
        {
            // Always reports an edit, whether or not Execute activated anything.
            return true;
        }
        /// <summary>
        /// アンドゥ
        /// </summary>
        public override void Undo()
        {
            // Only logs; the activation from Execute is left in place.
            moTimsLog.Debug("Undo");
        }
        /// <summary>　フレーム選択クリアが必要か</summary>
        public override bool IsSelectFrameClear { get { return true; } }
        /// <summary>対象フレーム</summary>
        public override Frame TargetFrame { get { return FrameContAna; } }

        #endregion

        #region KeyEvent

        /// <summary>ダブルクリック</summary>
        public void DblClick()
        {
            // Selection is replaced before the TransferData check, so the frame ends up selected
            // even when activation is skipped.
            if (this.IsAutoContAna)
            {
                this.moFrameContAna.Document.DocumentControl.SelectFrameClear();
                this.moFrameContAna.Document.DocumentControl.SelectFrame(this.moFrameContAna);
                //ContAnaの起動条件
                if (SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.Cpu).TransferData) return;
                this.moFrameContAna.Document.DocumentControl.ActiveDblClickFrame(this.moFrameContAna);
            }
        }

        #endregion
    }
}
