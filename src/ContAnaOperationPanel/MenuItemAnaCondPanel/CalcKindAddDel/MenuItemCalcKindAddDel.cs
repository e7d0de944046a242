/*
 * Menu command that opens the custom calculation list dialog on the active controller's page list.
 * Only when the user confirms with OK does it write the edited custom list back and refresh the
 * custom page.
 */
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcKindAddDel
{
    /// <summary>
    /// 良く使う計算グループ登録
    /// </summary>
    public class MenuItemCalcKindAddDel : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// TimsLoggerのインスタンスを作成
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemCalcKindAddDel()
            : base("Res_AddRemoveCalcKind", "", true, "I0126100")
        {
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="oFrameContAna">計算プログラム本体フレーム</param>
        public void Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");

            //良く使う計算リストデータ挿入
            ContAnaProcessPageList oList = oFrameContAna.ActiveController.ProcessPageList();

            // The using block disposes the form, and with it the form's image lists, whether or
            // not the user confirms.
            using (FrmCalcKindAddDel form = new FrmCalcKindAddDel())
            {
                form.InitData(oList);

                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // On cancel GetData is not called; it runs before UpdateCustomPage so that the
                    // refresh sees the new list.
                    form.GetData(oList);
                    oFrameContAna.CtlContAnaOperation.UpdateCustomPage();
                }
            }
        }
    }
}
