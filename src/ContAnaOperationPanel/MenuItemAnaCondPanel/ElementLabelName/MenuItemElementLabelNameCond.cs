/*
 * Opens the element label name dialog on a cloned copy of the analysis manager's
 * ElementLabelNameCond. When the user confirms, it wraps the edited copy in an undoable command,
 * executes it and returns it.
 */
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.Log;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName
{
    /// <summary>
    /// 要素ラベル名条件のMenu処理
    /// </summary>
    public class MenuItemElementLabelNameCond : ContAnaMenuItemBase, IMenuItemCmdFrame
    {
        static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemElementLabelNameCond() : base(Res.Res_ElementLabelNameCond, "", true, "I0108350") { }

        /// <summary>
        /// Returns null when the dialog is not confirmed. On OK the command has already been
        /// executed by the time the caller receives it, so its effect is already in place.
        /// </summary>
        public Document.Command.IUndoCommand GetCommand(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("GetCommand");

            // The using block disposes the form on both paths, including the return from inside
            // it.
            using (FrmElementLabelNameCond frm = new FrmElementLabelNameCond())
            {
                //コマンドを用意
                ElementLabelNameCond oCond = oFrameContAna.ContAnaManager.ElementLabelNameCond.Clone();

                //コマンドにデータ設定
                frm.InitData(oCond);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.GetData(oCond);

                    Document.Command.IUndoCommand oCmd = new CommandElementLabelNameCond(oFrameContAna, oCond);

                    //コマンド実行
                    oCmd.Execute();

                    return oCmd;
                }
            }
            return null;
        }
    }
}
