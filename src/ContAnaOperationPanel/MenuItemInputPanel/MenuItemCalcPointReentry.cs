/*
 * Replays the calculation points of the last run process into the active process, adding a clone
 * of each in order through the manager. If no process has run yet, it does nothing.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　計算点再登録（要求1）
    /// </summary>
    public class MenuItemCalcPointReentry : ContAnaMenuItemBase, IMenuItemFrameProcess
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemCalcPointReentry()
            : base("Res_CalcPointReentry", "", false, "I0120812")
        {
        }

        /// <summary>
        /// 直前に実行されたプロセスの計算点を、アクティブなプロセスに順に登録し直す
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess)
        {
            BaseContAnaProcess oLastProcess = oFrameContAna.ContAnaManager.LastContAnaProcess();
            if (oLastProcess == null)
            {
                return;
            }
            // The loop walks a copy of the list, so changes to the source buffer while points are
            // added cannot disturb it.
            List<CalcPointInputTypeResult> lstResult = new List<CalcPointInputTypeResult>(oLastProcess.CalcPointBuffer.CalcPointList);
            foreach (CalcPointInputTypeResult oResult in lstResult)
            {
                // 登録で実行されプロセスが切り替わったら残りは登録しない
                if (!ReferenceEquals(oFrameContAna.ContAnaManager.ActiveProcess, oProcess))
                {
                    break;
                }
                // Each point is added as a clone rather than the stored object. For example, with
                // three stored points, if adding the second one switches the active process, the
                // third is skipped.
                oFrameContAna.ContAnaManager.CalcPointAdd(oResult.Clone());
            }
        }
    }
}
