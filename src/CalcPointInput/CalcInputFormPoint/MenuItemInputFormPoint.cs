/*
 * Menu entry for form-vertex input that picks which input-mode object to create from the frame's
 * display state. In Collation display mode it creates a substantial-draw or a line-draw variant,
 * depending on the frame's collation mode. In any other mode it records FormPoint as the current
 * input type in the system condition and creates the plain InputFormPoint mode.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    /// <summary>
    /// 頂点演算のメニューアイテムです。
    /// </summary>
    public class MenuItemInputFormPoint : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        //---

        /// <summary>
        /// 頂点演算のメニューアイテムの新しいインスタンスを初期化します。
        /// </summary>
        public MenuItemInputFormPoint()
            : base("Res_InputFormPoint", "", false,"I0120800")
        {
        }

        /// <summary>
        /// コマンド処理
        /// 通常
        /// </summary>
        /// <param name="oFrameContAna">対象のフレーム</param>
        /// <returns>入力モードのインスタンス</returns>
        public CalcPointInputType Execute(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FrameContAna oFrameContAna)
        {
            CalcPointInputType calcPointInputType = null;
            moTimsLog.Debug("Execute");
            // The display mode is checked before the collation mode, so the collation mode only
            // matters while Collation display is active.
            if (oFrameContAna.DisplayMode == E_ContAnaCoordinateMode.Collation)
            {
                if (oFrameContAna.CollationMode == E_CollationMode.SubstantialDraw)
                {
                    calcPointInputType = new InputFormPointSubstantialDraw(oFrameContAna);
                }
                else
                {
                    calcPointInputType = new InputFormPointLineDraw(oFrameContAna);
                }
            }
            else
            {
                // Only this non-collation branch updates the global input type; both collation
                // branches leave it as it was.
                ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.FormPoint;
                calcPointInputType = new InputFormPoint(oFrameContAna);
            }
            // Each branch assigns a new mode object, so the null set at the start is never what
            // gets returned.
            return calcPointInputType;
        }

        /// <summary>
        /// ロガーインスタンスを生成
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
