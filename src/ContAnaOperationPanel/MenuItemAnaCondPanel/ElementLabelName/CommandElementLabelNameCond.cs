/*
 * Applies a new element label name setting to the frame's ContAnaManager as an undoable command.
 * The constructor snapshots the manager's current ElementLabelNameCond as a clone. Execute and
 * Undo then copy the new or the old values into that live object, store them as the default
 * through SaveDefault, call RollBack on the element label manager and refresh the frame. Unlike
 * CommandCalcElementDisplayCond, it does not call OnUpdateLayerDraw.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName
{
    #region Undoコマンド 要素ラベル名称設定
    /// <summary>
    /// Undoコマンド 要素ラベル名称設定
    /// </summary>
    public class CommandElementLabelNameCond : AbstractUndoCommand
    {
        #region メンバ
        /// <summary> ログ出力 </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary> フレーム </summary>
        private readonly FrameContAna moFrameContAna;

        /// <summary> フレーム </summary>
        private FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }

        /// <summary> 新設定 </summary>
        private readonly ElementLabelNameCond moNewData;

        /// <summary> 新設定 </summary>
        private ElementLabelNameCond NewData
        {
            get { return moNewData; }
        }

        /// <summary> 旧設定 </summary>
        private readonly ElementLabelNameCond moOldData;

        /// <summary> 旧設定 </summary>
        private ElementLabelNameCond OldData
        {
            get { return moOldData; }
        }
        #endregion

        #region メソッド
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">FrameContAna</param>
        /// <param name="oNewData">新設定</param>
        public CommandElementLabelNameCond(
            FrameContAna oFrameContAna,
            ElementLabelNameCond oNewData)
        {
            moFrameContAna = oFrameContAna;
            // Stored by reference and not cloned, so changes made to the passed object after
            // construction show up on the next Execute.
            moNewData = oNewData;
            // Taken at construction, before Execute, so it holds the values in effect before this
            // command. If the command were built after the settings had already changed, Undo
            // would restore the new values.
            moOldData = FrameContAna.ContAnaManager.ElementLabelNameCond.Clone();
        }
        #endregion

        #region Execute
        /// <summary>
        /// 処理実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            // The values are copied into the existing object and saved as the default before
            // RollBack runs, so RollBack and the frame refresh both come after the new settings
            // are in place.
            FrameContAna.ContAnaManager.ElementLabelNameCond.Copy(NewData);
            FrameContAna.ContAnaManager.ElementLabelNameCond.SaveDefault();
            FrameContAna.ContAnaManager.ElementLabelManager.RollBack();
            FrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 更新実行しているか
        /// </summary>
        /// <returns>更新実行しているか</returns>
        public override bool IsEdit()
        {
            // Always true, because the new and old settings are never compared.
            return true;
        }
        #endregion

        #region Undo
        /// <summary>
        /// 処理Undo
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            // Repeats the Execute steps using the constructor's snapshot, so the stored default
            // also returns to its earlier value.
            FrameContAna.ContAnaManager.ElementLabelNameCond.Copy(OldData);
            FrameContAna.ContAnaManager.ElementLabelNameCond.SaveDefault();
            FrameContAna.ContAnaManager.ElementLabelManager.RollBack();
            FrameContAna.FrameContAnaDisplayFrame();
        }
        #endregion

        #region IsSelectFrameClear プロパティ
        /// <summary>
        /// GetterのみのIsSelectFrameClear
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region TargetFrame プロパティ
        /// <summary>
        /// GetterのみのTargetFrame
        /// </summary>
        public override Frame TargetFrame
        {
            get
            {
                // Binds the command to the frame passed at construction, the same frame that
                // Execute and Undo refresh.
                return FrameContAna;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
