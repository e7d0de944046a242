/*
 * Menu item that switches the input type to segment picking and creates the segment input process
 * for a frame.
 */
using System.Windows.Forms;
using System.Reflection;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputSegment
{
    /// <summary>
    /// 始点終点取得処理メニュ−項目
    /// </summary>
    public class MenuItemInputSegment : ContAnaMenuItemBase, IMenuItemInputFrame
    {
        /// <summary>
        /// ログ
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemInputSegment()
            : base("Res_InputSegment", "", false, "I0120826")       // 始点,終点取得
        {
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="oFrameContAna">コンテクスト</param>
        public CalcPointInputType Execute(FrameContAna oFrameContAna)
        {
            CalcPointInputType oCalcPointInputType = null;

            // Logs each call at debug level.
            moTimsLog.Debug("Execute");
            // 始点終点取得に変更
            ContAnaSystemCond.GetInstance.OperationCond.InputType = E_InputType.Segment;

            // The global operation condition is set to Segment before this line, so the
            // InputSegment is built while that mode is already in effect. A new instance is
            // returned on every call.
            oCalcPointInputType = new InputSegment(oFrameContAna);
            return oCalcPointInputType;
        }

    }
}
