/*
 * Menu entry that builds a collation-result frame from FrameCollationResult.NewDefault and links
 * it to the document's selected form data before returning it. It follows the same pattern as the
 * calculation-result entry. The base constructor receives the resource keys, the display menu, a
 * "D" argument, a false flag, an identifier string and the toolbar category.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
    public class MenuItemCreateFrameCollationResult : MenuItemElementDisplay
    {
        /// <summary>
        /// Logger keyed to this class through the reflected declaring type.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public MenuItemCreateFrameCollationResult() : base("Res_CollationResult", E_Menu.Disp, "D", false,
            "Res_CollationResult_Explanation", "I0120950", E_ToolbarCategory.ALL)
        {
        }

        /// <summary>
        ///     フレームを作成して返す。
        /// </summary>
        /// <param name="oDocumentControl">ドキュメント</param>
        /// <returns>フレーム</returns>
        protected override Frame GetMakeFrame(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetMakeFrame");
            // NewDefault provides a fresh frame built from that class's default.
            FrameCollationResult oFrame = FrameCollationResult.NewDefault();

            // 描画する関連フレームを登録する
            oFrame.AddFormData(oDocumentControl.SelectFormData);
            // Returns the frame already linked to the form data selected in the document.
            return oFrame;
        }
    }
}
