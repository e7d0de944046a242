/*
 * Wraps a change to the tolerance-grade input conditions as an undoable edit command. The
 * constructor snapshots the manager's current conditions by cloning them, so the command must be
 * built before the live values change. Execute and Undo run the same sequence, with the new data
 * or with the snapshot. Each copies the values into the manager's live object and stores them as
 * the default. It then reapplies the option conditions, redraws every layer, refreshes the process
 * list and active process, and redisplays the frame.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Command
{
    /// <summary>寸法公差に関する入力条件</summary>
    public class CommandToleranceGradeCond : AbstractUndoCommand
    {
        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>フレーム</summary>
        private readonly FrameContAna moFrameContAna;
        /// <summary>寸法公差に関する入力条件</summary>
        private readonly ToleranceGradeCond moNewData;
        /// <summary>寸法公差に関する入力条件</summary>
        private readonly ToleranceGradeCond moOldData;

        /// <summary>初期化</summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oNewData">寸法公差に関する入力条件</param>
        public CommandToleranceGradeCond( FrameContAna oFrameContAna, ToleranceGradeCond oNewData )
        {
            this.moFrameContAna = oFrameContAna;
            this.moNewData = oNewData;
            // The old data is cloned rather than referenced because Execute copies into this same
            // live object in place. A plain reference would already hold the new values when Undo
            // runs.
            this.moOldData = this.moFrameContAna.ContAnaManager.ToleranceGradeCond.Clone();

            return;
        }

        /// <summary>実行</summary>
        public override void Execute()
        {
            moTimsLog.Debug( "Execute" );

            this.moFrameContAna.ContAnaManager.ToleranceGradeCond.Copy( this.moNewData );
            // Saving as default means later NewDefault calls on ToleranceGradeCond start from the
            // values just applied.
            this.moFrameContAna.ContAnaManager.ToleranceGradeCond.SaveDefault();
            // The option conditions are reapplied only after the live object and default are both
            // updated, so the steps that follow work from the new grade settings.
            this.moFrameContAna.ContAnaManager.ApplyOptionCond();

            this.moFrameContAna.ContAnaManager.OnUpdateLayerDraw( E_LayerDrawFlag.AllLayer );

            this.moFrameContAna.ContAnaManager.OnChangeProcessList();
            this.moFrameContAna.ContAnaManager.MakeSameActiveProcess();

            this.moFrameContAna.FrameContAnaDisplayFrame();

            return;
        }

        /// <summary>編集コマンド</summary>
        /// <returns>編集結果ありならtrue</returns>
        public override bool IsEdit()
        {
            // Returns true unconditionally, even when the new data equals the snapshot taken in
            // the constructor.
            return true;
        }

        /// <summary>アンドゥー</summary>
        public override void Undo()
        {
            moTimsLog.Debug( "Undo" );

            // Mirrors Execute with the constructor's snapshot. The default is rewritten as well,
            // so it also returns to the old values.
            this.moFrameContAna.ContAnaManager.ToleranceGradeCond.Copy( this.moOldData );
            this.moFrameContAna.ContAnaManager.ToleranceGradeCond.SaveDefault();
            this.moFrameContAna.ContAnaManager.ApplyOptionCond();

            this.moFrameContAna.ContAnaManager.OnUpdateLayerDraw( E_LayerDrawFlag.AllLayer );

            this.moFrameContAna.ContAnaManager.OnChangeProcessList();
            this.moFrameContAna.ContAnaManager.MakeSameActiveProcess();

            this.moFrameContAna.FrameContAnaDisplayFrame();

            return;
        }

        /// <summary>処理時に位置フレームの指定をクリアする</summary>
        public override bool IsSelectFrameClear
        {
            // Always true, for both Execute and Undo of this command.
            get { return true; }
        }

        /// <summary>編集が及ぶフレーム</summary>
        public override Frame TargetFrame
        {
            // The edit is reported against the analysis frame passed to the constructor.
            get { return this.moFrameContAna; }
        }
    }
}
