/*
 * Serializable on/off status of the toolbar zoom button; None is the default zero value.
 */
using System;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter
{
    /// <summary>
    /// ToolBar 拡大縮小ボタンのステータス
    /// </summary>
    [Serializable]
    public enum E_DrawingCenterMode
    {
        None,
        On
    }
}
