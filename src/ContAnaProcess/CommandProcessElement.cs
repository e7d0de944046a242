/*
 * Wraps a process element in an undoable command. Execute runs a subclass hook, saves the
 * process's conditions as defaults, registers the process as a calculation result, replays its
 * label transaction and refreshes the frame. Undo reverses those steps. The constructor captures
 * what Undo relies on: the live process, a second process from CreateContAnaProcess whose
 * SaveDefault puts back the earlier defaults, and the label manager's current transaction.
 * Subclasses do their own work in ExecuteProcess and UndoProcess, and can skip the redraw through
 * IsDisplayFrame.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    public class CommandProcessElement : AbstractUndoCommand, ICommandProcess
    {
        private readonly FrameContAna moFrameContAna;
        private readonly ContAnaManager moContAnaManager;
        private readonly BaseContAnaProcess moBaseContAnaProcess;
        /// <summary>
        /// Built when the command is created. For CreateFileElement subclasses the new instance's
        /// constructor copies in the saved defaults, so saving it on Undo writes back the defaults
        /// as they stood before Execute saved the live process's.
        /// </summary>
        private readonly BaseContAnaProcess moOldCondProcess;
        /// <summary>
        /// Label transaction that is current at construction; Execute redoes this same transaction
        /// and Undo undoes it.
        /// </summary>
        private ElementLabelManagerTransaction moElemName;

        /// <summary>
        /// 
        /// </summary>
        protected FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        /// <summary>
        /// 測定結果
        /// </summary>
        protected ContAnaManager ContAnaManager
        {
            get { return moContAnaManager; }
        }

        /// <summary>
        /// 
        /// </summary>
        protected BaseContAnaProcess BaseContAnaProcess
        {
            get { return moBaseContAnaProcess; }
        }

        private BaseContAnaProcess OldCondProcess
        {
            get { return moOldCondProcess; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oFrameContAna"></param>
        /// <param name="oBaseContAnaProcess"></param>
        public CommandProcessElement(FrameContAna oFrameContAna, BaseContAnaProcess oBaseContAnaProcess)
        {
            moFrameContAna = oFrameContAna;
            moBaseContAnaProcess = oBaseContAnaProcess;
            moOldCondProcess = oBaseContAnaProcess.CreateContAnaProcess();
            moContAnaManager = oBaseContAnaProcess.ContAnaManager;
            //ラベンネーム
            moElemName = moContAnaManager.ElementLabelManager.CurrentTransaction;
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // The hook runs before SaveDefault, so any change it makes to the process's conditions
            // is what gets stored as the new default.
            ExecuteProcess();
            BaseContAnaProcess.SaveDefault();
            // Only processes that report IsAddCalcResult enter the result list and have their
            // label transaction replayed; others only update defaults and the active process.
            if (BaseContAnaProcess.IsAddCalcResult == true)
            {
                ContAnaManager.AddResultProcessList(BaseContAnaProcess);
                ContAnaManager.ElementLabelManager.RedoTransaction(moElemName);
            }
            ContAnaManager.MakeSameActiveProcess();

            if (IsDisplayFrame == true)
            {
                FrameContAna.FrameContAnaDisplayFrame();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        protected virtual void ExecuteProcess()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        protected virtual bool IsDisplayFrame
        {
            // A subclass overrides this with false to skip the frame redraw at the end of both
            // Execute and Undo.
            get { return true; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            UndoProcess();
            // Defaults are restored from the snapshot taken at construction, not from the live
            // process, which still holds the executed conditions.
            OldCondProcess.SaveDefault();
            if (BaseContAnaProcess.IsAddCalcResult == true)
            {
                // After removal, the angle base point manager is given the process to check and
                // the manager raises its process-list change; the label transaction is undone
                // last.
                ContAnaManager.RemoveResultProcessList(BaseContAnaProcess);
                ContAnaManager.AngleBasePointManager.ElementDeleteCheck(BaseContAnaProcess);
                ContAnaManager.OnChangeProcessList();
                ContAnaManager.ElementLabelManager.UndoTransaction(moElemName);
            }
            ContAnaManager.MakeSameActiveProcess();

            if (IsDisplayFrame == true)
            {
                FrameContAna.FrameContAnaDisplayFrame();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        protected virtual void UndoProcess()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override Document.Elements.Frame TargetFrame
        {
            get { return FrameContAna; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="tCalcCondChange"></param>
        public virtual void UpdateProcess(bool tCalcCondChange)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public virtual void DeleteProcess()
        {
        }

        /// <summary>
        /// Static logger shared by all instances; static initialisers run before any instance
        /// exists, so its place at the end of the class does not matter to Execute and Undo.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
