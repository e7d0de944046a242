/*
 * Tree of display flags for one analysis process. ParameterVisibleList holds its parameter
 * visibility flags, and ContAnaProcessList holds the same kind of record for each element
 * belonging to an array element, so the nesting follows the array structure. Both lists exist from
 * construction, and the properties have no setters, so only their contents change.
 */
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting
{
    /// <summary>
    /// 解析ウィンドウ上のパラメータ表示情報
    /// </summary>
    public class ParameterDisplayInfo
    {
        /// <summary>
        /// パラメータ表示フラグ
        /// </summary>
        internal List<bool> ParameterVisibleList
        {
            get
            {
                return moParameterVisibleList;
            }
        }

        /// <summary>
        /// アレイ要素に属する要素のパラメータ表示情報
        /// </summary>
        internal List<ParameterDisplayInfo> ContAnaProcessList
        {
            get
            {
                return moContAnaProcessList;
            }
        }

        /// <summary>
        /// パラメータ表示フラグ
        /// </summary>
        private List<bool> moParameterVisibleList = new List<bool>();

        /// <summary>
        /// アレイ要素に属する要素のパラメータ表示情報
        /// </summary>
        private List<ParameterDisplayInfo> moContAnaProcessList = new List<ParameterDisplayInfo>();

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterDisplayInfo() { }
    }
}
