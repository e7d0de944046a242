/*
 * An undoable command that applies new asphere nominal settings to the shared ContAnaSystemCond
 * instance. The constructor snapshots the current settings, Execute copies the new settings in,
 * and Undo copies the snapshot back. Both then save the result as the default for new instances.
 */
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Nominal;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    public class CommandAsphereNominal : AbstractUndoCommand
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 非球面設定の設定の変更前
        /// </summary>
        private readonly AsphereNominalCond moOldData;

        /// <summary>
        /// 非球面設定の設定の変更後
        /// </summary>
        private readonly AsphereNominalCond moNewData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oNewData">非球面設定の設定の</param>
        public CommandAsphereNominal(AsphereNominalCond oNewData)
        {
            // Cloned at construction, so the snapshot holds what was current when the command was
            // created, not when Execute first runs.
            moOldData = ContAnaSystemCond.GetInstance.AsphereNominalCond.Clone(); //変更前の非球面設定の設定
            // Kept as passed, without a clone, so later changes to this object by the caller also
            // reach any later Execute.
            moNewData = oNewData; //変更後の非球面設定の設定 
        }

        /// <summary>
        /// 実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            ContAnaSystemCond.GetInstance.AsphereNominalCond.Copy(moNewData);
            // Saving after the copy makes AsphereNominalCond.NewDefault start from the applied
            // values.
            ContAnaSystemCond.GetInstance.AsphereNominalCond.SaveDefault();
        }

        /// <summary>
        /// コマンドが変更するか
        /// </summary>
        /// <returns>常にtrue</returns>
        public override bool IsEdit()
        { return true; }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");
            ContAnaSystemCond.GetInstance.AsphereNominalCond.Copy(moOldData);
            // Undo resaves the default as well, so new instances also return to the earlier
            // values.
            ContAnaSystemCond.GetInstance.AsphereNominalCond.SaveDefault();
        }

        /// <summary>
        /// 選択枠をクリアするかどうか
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return false; }
        }

        /// <summary>
        /// 影響枠
        /// </summary>
        public override Frame TargetFrame
        {
            get { return null; }
        }
    }
}
