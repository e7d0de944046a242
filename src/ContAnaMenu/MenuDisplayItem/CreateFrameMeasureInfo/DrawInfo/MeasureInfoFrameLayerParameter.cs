/*
 * Holds the pixel size and the margins of the data list area inside one frame, for drawing. The
 * constructor only stores the frame. CalcAllArea must be called with a Graphics before the two
 * properties carry values: until then DataListAreaSize is an empty Size and DataListAreaMargin is
 * null. The size comes from the frame's inner pixel size, and the margins come from the default
 * character size of the frame's draw manager.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.DrawInfo
{
    /// <summary>
    /// フレーム計測情報レイヤーパラメータ
    /// </summary>
    public class MeasureInfoFrameLayerParameter
    {
        #region メンバ変数
        /// <summary>
        /// 実データリストエリア余白
        /// </summary>
        private Margins moDataListAreaMargin;
        /// <summary>
        /// 実データリストエリアサイズ
        /// </summary>
        private Size moDataListAreaSize;
        /// <summary>
        /// フレーム
        /// </summary>
        private FrameMeasureInfo moFrame;

        #endregion

        #region プロパティ
        /// <summary>
        /// 実データリストエリア余白
        /// </summary>
        public Margins DataListAreaMargin { get { return moDataListAreaMargin; } }
        /// <summary>
        /// 実データリストエリアサイズ
        /// </summary>
        public Size DataListAreaSize { get { return moDataListAreaSize; } }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeasureInfoFrameLayerParameter(FrameMeasureInfo oFrame)
        {
            // The frame is kept and read again on every CalcAllArea call, so later changes to its
            // size or draw manager show up on the next calculation.
            moFrame = oFrame;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 全エリアサイズ計算
        /// </summary>
        /// <param name="oGraphics">グラフィック</param>
        public void CalcAllArea(Graphics oGraphics)
        {
            //各エリアサイズ設定
            SetAllAreaSize(oGraphics);
            //各エリア余白設定
            CalcDataListAreaMargin();
        }
        /// <summary>
        /// 各エリアサイズ設定
        /// </summary>
        /// <param name="oGraphics">グラフィック</param>
        private void SetAllAreaSize(Graphics oGraphics)
        {
            //実データリストエリアサイズ設定
            moDataListAreaSize = moFrame.InnerSizePixelGraphics(oGraphics);

        }
        /// <summary>
        /// 実データリストエリア余白計算
        /// </summary>
        private void CalcDataListAreaMargin()
        {
            // The Margins object is created once and then reused, so a repeated CalcAllArea
            // overwrites the same instance that DataListAreaMargin returned earlier, and any
            // caller holding it sees the new values.
            if (null == moDataListAreaMargin)
            {
                moDataListAreaMargin = new Margins();
            }
            // The left margin is two default character widths. For example, a width of 7 gives a
            // left margin of 14, and the right margin copies it.
            moDataListAreaMargin.Left = moFrame.DrawManager.DefaultCharWidth * 2;
            moDataListAreaMargin.Right = moDataListAreaMargin.Left;
            // The top leaves room for one character row, for example 12 for a height of 12. The
            // bottom is always zero.
            moDataListAreaMargin.Top = moFrame.DrawManager.DefaultCharHeight;
            moDataListAreaMargin.Bottom = 0;
        }

        #endregion
    }
}
