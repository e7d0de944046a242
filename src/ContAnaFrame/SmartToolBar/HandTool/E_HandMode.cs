/*
 * Serializable status of the toolbar Hand and Grip buttons; an unset value reads as None.
 */
using System;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool
{
    /// <summary>
    /// ToolBar Hand,Gripボタンのステータス
    /// </summary>
    [Serializable]
    public enum E_HandMode
    {
        None,
        Hand,
        Grip
    }
}
