/*
 * Exposes to the frame, as read-only properties, the cursor error band and the clicked screen
 * point produced by calculation point input.
 */
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>ContAnaFrame用
    /// 演算点入力情報参照インターフェース
    /// </summary>
    public interface IContAnaFrameCalcPointInput
    {
        #region プロパティ

        /// <summary>
        /// カーソル誤差帯の取得
        /// </summary>
        CursorInputBand ErrorBand
        {
            get;
        }

        /// <summary>
        /// 画面上のクリック値取得
        /// </summary>
        IRPoint2d ClickPoint
        {
            get;
        }

        #endregion
    }
}
