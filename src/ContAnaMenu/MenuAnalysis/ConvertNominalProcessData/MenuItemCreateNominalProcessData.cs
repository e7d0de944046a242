/*
 * Builds a nominal processing form from the currently selected form. GetCommand first runs the
 * document's CheckMakeFormDataCond. GetMakeFormData then rejects selections whose data condition
 * is ZERO or NOT_DATA, links a new NominalProcessData to the selection, and lets ShowProcessCond
 * supply a condition command, which it executes at once. The resulting form is wrapped in a
 * CommandCreateNominalProcess, which is also executed before it is returned.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ConvertNominalProcessData
{
    /// <summary>
    /// 名目化データ処理
    /// </summary>
    public class MenuItemCreateNominalProcessData : MenuItemCreateFormData
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Passes empty strings where MenuItemNominalProcessData passes its resource keys, while
        /// using the same menu id and the same code.
        /// </summary>
        public MenuItemCreateNominalProcessData()
            : base("", E_Menu.NOMINAL_DATA, "", true, "", "I0121180", E_ToolbarCategory.ALWAYS)
        {
        }

        #region MenuItemBase メンバ

        /// <summary>
        /// コマンド取得
        /// </summary>
        /// <param name="oDocumentControl">ドキュメント</param>
        /// <returns>ユーザ操作によるコマンド</returns>
        public override IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            // 名目データ処理の条件作成を行う
            moTimsLog.Debug("GetCommand");

            oDocumentControl.CheckMakeFormDataCond();

            IFormData oFormData = GetMakeFormData(oDocumentControl);
            if (oFormData != null)
            {
                IUndoCommand oCommand = new CommandCreateNominalProcess(oDocumentControl, oFormData);
                // The command is returned already executed, so callers keep it for undo without
                // running it again. A null return means nothing was created.
                oCommand.Execute();
                return oCommand;
            }

            return null;
        }

        #endregion

        #region CreateFormDataBase メンバ

        /// <summary>
        /// 帳票生成取得
        /// </summary>
        /// <param name="oDocumentControl">ドキュメントコントロール</param>
        /// <returns>帳票</returns>
        protected override IFormData GetMakeFormData(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetMakeFormData");

            // 作成に必要なデータが揃っていない時はエラー
            if (oDocumentControl.SelectFormData.DataCondition == E_DataCondition.ZERO)
            {
                throw new TimsErrorException("E0200007");
            }

            if (oDocumentControl.SelectFormData.DataCondition == E_DataCondition.NOT_DATA)
            {
                throw new TimsErrorException("E0200009");
            }

            // 名目化データ処理条件取得
            NominalProcessData oNominalProcessData = new NominalProcessData();

            // The parent link is set before ShowProcessCond, so the condition step runs on a form
            // that is already tied to the selection.
            oNominalProcessData.AddParentData(oDocumentControl.SelectFormData);

            IUndoCommand oCommand = oNominalProcessData.ShowProcessCond();
            if (oCommand != null)
            {
                oCommand.Execute();

                return oNominalProcessData;
            }

            // Returns null when ShowProcessCond gives no command, and GetCommand then returns null
            // as well.
            return null;
        }

        #endregion
    }
}
