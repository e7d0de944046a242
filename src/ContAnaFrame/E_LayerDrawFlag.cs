/*
 * Bit flags that select which display layers to redraw; the values combine with bitwise OR.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 再描画指定
    /// 全てはXMLの書き込みなどで使用
    /// </summary>
    [Flags]
    public enum E_LayerDrawFlag
	{
		GridLayer = 0x01,
		FrameLayer = 0x02,
        ResultLayer = 0x04,
        SelectionLayer = 0x08,
        InfoLayer = 0x10,
        /// <summary>
        /// Equals the OR of the five layer bits, 0x01 through 0x10.
        /// </summary>
        AllLayer = 0x1f,
        None = 0x00,
    }
}
