/*
 * Menu entry that, when run, creates a calculation-result frame by cloning the FrameCalcResult
 * template. It attaches the document's selected form data so the frame has data to draw. The base
 * constructor receives the caption and explanation resource keys, the display menu, a "C"
 * argument, a false flag, an identifier string and the toolbar category.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult
{
    public class MenuItemCreateFrameCalcResult : MenuItemElementDisplay
    {
        /// <summary>
        /// Logger keyed to this class through the reflected declaring type.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region ----- コンストラクタ -----

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public MenuItemCreateFrameCalcResult() : base("Res_CalcResult", E_Menu.Disp, "C", false,
            "Res_CalcResult_Explanation", "I0120900", E_ToolbarCategory.ALL)
        {
        }

        #endregion

        /// <summary>
        ///     フレームを作成して返す。
        /// </summary>
        /// <param name="oDocumentControl">ドキュメント</param>
        /// <returns>フレーム</returns>
        protected override Frame GetMakeFrame(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetMakeFrame");
            // Starts from a clone of the shared template, so the template itself is not modified.
            FrameCalcResult oFrame = FrameCalcResult.NewDefault();

            // 描画する関連フレームを登録する
            oFrame.AddFormData(oDocumentControl.SelectFormData);
            // Returns the frame already linked to the document's current form selection.
            return oFrame;
        }
    }
}
