/*
 * Loads four icons from resources embedded alongside this type and hands them out, along with an
 * image list keyed by display item names. The Icon(Type, string) constructor reads a manifest
 * resource scoped by the type's namespace, so a missing .ico makes the class fail to initialize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;

namespace Brasanor.Selrazo.Tims.ContAna.CommonFrame
{
    /// <summary>
    /// 各アイテムのアイコン
    /// </summary>
    internal static class DispItemIcons
    {
        /// <summary>
        /// These static fields are created once, when the class is first used, and every caller
        /// shares them.
        /// </summary>
        [NonSerialized]
        private static Icon moFrameContAna = new Icon(typeof(DispItemIcons), "FrameContAna.ico");

        [NonSerialized]
        private static Icon moFrameCalcResult = new Icon(typeof(DispItemIcons), "FrameCalcResult.ico");

        [NonSerialized]
        private static Icon moFrameCollationResult = new Icon(typeof(DispItemIcons), "FrameCollationResult.ico");

        [NonSerialized]
        private static Icon moMeasureInfo = new Icon(typeof(DispItemIcons), "MeasureInfo.ico");

        internal static Icon IconFrameContAna
        {
            get
            {
                return moFrameContAna;
            }
        }

        internal static Icon IconFrameCalcResult
        {
            get
            {
                return moFrameCalcResult;
            }
        }

        internal static Icon IconFrameCollationResult
        {
            get
            {
                return moFrameCollationResult;
            }
        }

        internal static Icon IconMeasureInfo
        {
            get
            {
                return moMeasureInfo;
            }
        }

        /// <summary>
        /// Builds a new ImageList on each call, so each caller owns its own list; the list holds
        /// two of the four icons, keyed through Add(key, icon) by the enum member names.
        /// </summary>
        internal static ImageList ImageListContAna()
        {
            return new ImageList
            {
                Images =
                        { 
                            { DisplayItemsInfo.E_DisplayItems.ContAnaFrame.ToString(),   IconFrameContAna },
                            { DisplayItemsInfo.E_DisplayItems.DataInfoDisp.ToString(),   IconMeasureInfo },
                        }
            };
        }
    }
}
