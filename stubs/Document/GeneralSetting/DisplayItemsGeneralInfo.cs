// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.Document.GeneralSetting
{
    /// <summary>
    /// Display items handed to the general settings: all items, the selected ones and the layout
    /// </summary>
    public class DisplayItemsGeneralInfo
    {
        /// <summary>Constructor</summary>
        public DisplayItemsGeneralInfo(ImageList oImageList, List<string> oUnselectedItemList, List<string> oSelectedItemList, Dictionary<string, string> oItemShortNameList)
        {
            ImageList = oImageList;
            UnselectedItemList = oUnselectedItemList;
            SelectedItemList = oSelectedItemList;
            ItemShortNameList = oItemShortNameList;
        }

        /// <summary>Icons of the items by name</summary>
        public ImageList ImageList { get; }
        /// <summary>Items not selected</summary>
        public List<string> UnselectedItemList { get; }
        /// <summary>Items selected, in order</summary>
        public List<string> SelectedItemList { get; }
        /// <summary>Resource keys of the items by name</summary>
        public Dictionary<string, string> ItemShortNameList { get; }
        /// <summary>Layout</summary>
        public GeneralSettingLayoutInfo GeneralSetLayoutInfo { get; } = new GeneralSettingLayoutInfo();

        /// <summary>Takes over a layout</summary>
        public void SetGeneralSetLayoutInfo(GeneralSettingLayoutInfo oLayoutInfo)
        {
            GeneralSetLayoutInfo.Copy(oLayoutInfo);
        }
    }
}
