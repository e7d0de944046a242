/*
 * Records a change to a nominal form's processing condition as an undoable command. The
 * constructor keeps private clones of the new and old conditions and a reference to the form.
 * Execute and Undo run the same steps and differ only in which stored condition they install. Each
 * one assigns a fresh clone to the form, calls Convert, calls SaveDefault on the installed
 * condition, and then calls UpdateCalcChild(false).
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ConvertNominalProcessData
{
    /// <summary>
    /// 名目化データ処理条件変更コマンド
    /// </summary>
    public class CommandChangeNominalProcess : AbstractUndoCommand
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 新しい名目化データ連続処理処理条件
        /// </summary>
        private MeasDataToNomDataCond moNewProcessCond;

        /// <summary>
        /// 古い名目化データ連続処理処理条件
        /// </summary>
        private MeasDataToNomDataCond moOldProcessCond;

        /// <summary>
        /// 帳票のポインタ
        /// </summary>
        private NominalProcessData moReference;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFormData">名目化帳票</param>
        /// <param name="oNewData">新しい名目化データ連続処理処理条件</param>
        /// <param name="oOldData">古い名目化データ連続処理処理条件</param>
        public CommandChangeNominalProcess(NominalProcessData oFormData, MeasDataToNomDataCond oNewData, MeasDataToNomDataCond oOldData)
        {
            // Both conditions are cloned here, so later edits to the caller's objects cannot
            // change what Execute and Undo install.
            moNewProcessCond = oNewData.Clone();

            moOldProcessCond = oOldData.Clone();

            moReference = oFormData;
        }

        #region IUndoCommandBase メンバ

        /// <summary>
        /// 実行処理
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // A new clone is installed on every call, so edits made to the form's condition after
            // one Execute do not reach the stored condition, and a redo after Undo applies the
            // same values again. It is assigned before Convert and SaveDefault so both run while
            // the form already holds it.
            moReference.ProcessCond = moNewProcessCond.Clone();
            moReference.Convert();
            moReference.ProcessCond.SaveDefault();

            moReference.UpdateCalcChild(false);
        }

        /// <summary>
        /// 戻す処理
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // Mirrors Execute using the stored old condition, with the same clone, convert, save
            // and update order.
            moReference.ProcessCond = moOldProcessCond.Clone();
            moReference.Convert();
            moReference.ProcessCond.SaveDefault();

            moReference.UpdateCalcChild(false);
        }

        /// <summary>
        /// 編集中かどうか
        /// </summary>
        /// <returns>成否</returns>
        public override bool IsEdit()
        {
            // Always true, so every instance of this command counts as an edit.
            return true;
        }

        /// <summary>
        /// 選択帳票の初期化が必要なコマンドかどうか
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// フレームオブジェクト繰返し実行有無(コマンド実行対象がフレーム下に無い場合)
        /// </summary>
        public override Brasanor.Selrazo.Tims.Document.Elements.Frame TargetFrame
        {
            get { return null; }
        }
        #endregion
    }
}
