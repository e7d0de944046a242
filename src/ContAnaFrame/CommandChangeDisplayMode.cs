/*
 * Provides an undoable command that switches a FrameContAna between coordinate display modes. The
 * frame's current mode is captured when the command is built. Execute and Undo run the same four
 * steps with the new or the old mode: set DisplayMode, raise the change event, save the frame
 * defaults, then redraw.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    #region 表示モード変更

    /// <summary>
    /// 表示モードの変更
    /// </summary>
    public class CommandChangeDisplayMode : AbstractUndoCommand
    {
        private FrameContAna moReference;
        private E_ContAnaCoordinateMode meNewData;
        private E_ContAnaCoordinateMode meOldData;

        /// <summary>
        /// The previous mode is read from the frame here, so build the command right before it is
        /// executed; otherwise Undo would restore an outdated mode.
        /// </summary>
        public CommandChangeDisplayMode(FrameContAna oFrame, E_ContAnaCoordinateMode eNewData)
        {
            moReference = oFrame;
            meNewData = eNewData;

            //Undo用に保存しておく
            meOldData = oFrame.DisplayMode;
        }
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            //変更する値をFrameにセットする
            moReference.DisplayMode = meNewData;

            // The event is raised after the mode is assigned, so handlers see the new value.
            // Saving and redrawing come last so they include any changes those handlers make.
            moReference.ExecChangeDisplayModeEvent();

            //設定ファイル更新する
            moReference.SaveDefault();
            
            //再描画する
            moReference.FrameContAnaDisplayFrame();
        }
        public override bool IsEdit()
        {
            return true;
        }
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            //逆の状態にする
            moReference.DisplayMode = meOldData;

            moReference.ExecChangeDisplayModeEvent();

            //設定ファイル更新する
            moReference.SaveDefault();

            //再描画する
            moReference.FrameContAnaDisplayFrame();
        }
        /// <summary>
        /// Running this command clears the frame selection, and IsEdit marks it as an editing
        /// action.
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }
        public override Frame TargetFrame
        {
            get { return moReference; }
        }

        private readonly static TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


    }
    #endregion 表示モード変更
}
