/*
 * Base for menu items that toggle whether one form data entry is shown in the current coordinate
 * mode, plus helpers that test an entry's display and existence flags per mode. GetCommand copies
 * the rectangular and polar display flags of every FormDataInfo into matching old and new lists
 * and flips one flag at the subclass's FormNumber, in the list for the frame's display mode. It
 * passes both pairs, with a clone of the current FormDisplayCond, to a CommandFormDisplayCond,
 * then executes and returns it. IsFormDataDisplay and IsFormDataExist pick the rectangular or
 * polar property by mode, return false in collation mode and throw ArgumentException for any other
 * mode.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange
{
    /// <summary>
    /// MenuItemFormDisplayChange&lt;number&gt; 用の基底クラス
    /// </summary>
    public abstract class AbstractMenuItemFormDisplayChange
        : ContAnaMenuItemBase, IMenuItemCmdFrame
    {
        /// <summary>
        /// ロギング用インスタンス
        /// </summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sResKey"></param>
        /// <param name="sHotKey"></param>
        /// <param name="tShowDialog"></param>
        /// <param name="sInfoLogId"></param>
        protected AbstractMenuItemFormDisplayChange(
            string sResKey,
            string sHotKey,
            bool tShowDialog,
            string sInfoLogId)
            : base(sResKey, sHotKey, tShowDialog, sInfoLogId)
        {
        }

        /// <summary>
        /// Zero-based index into FormDataManager.FormDataInfoList of the entry this item toggles;
        /// it must be below the list's count, or the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal abstract int FormNumber { get; }

        internal abstract E_AnaCondMenu AnaCondMenu { get; }

        /// <summary>
        /// コマンドを取得する。
        /// </summary>
        /// <param name="oFrameContAna">解析データ設定フレーム</param>
        /// <returns>Command</returns>
        public IUndoCommand GetCommand(
            FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("GetCommand");

            // Cloned so the command receives its own copy of the current condition rather than the
            // manager's instance.
            FormDisplayCond oNewFormDisplayCond
                = oFrameContAna.ContAnaManager.FormDisplayCond.Clone();

            // Old and new lists start as identical copies of every entry's flags, so after the
            // toggle they differ only at FormNumber.
            List<bool> oRectDisplayFlagList_Old = new List<bool>();

            List<bool> oRectDisplayFlagList_New = new List<bool>();

            List<bool> oPolarDisplayFlagList_Old = new List<bool>();

            List<bool> oPolarDisplayFlagList_New = new List<bool>();

            // 現在の表示フラグを取得する
            for (int i = 0; i < oFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList.Count; i++)
            {
                FormDataInfo oFormDataInfo =
                    oFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i];
                oRectDisplayFlagList_Old.Add(oFormDataInfo.RectDisplayFlag);
                oRectDisplayFlagList_New.Add(oFormDataInfo.RectDisplayFlag);

                oPolarDisplayFlagList_Old.Add(oFormDataInfo.PolarDisplayFlag);
                oPolarDisplayFlagList_New.Add(oFormDataInfo.PolarDisplayFlag);
            }

            // Only the list for the current mode changes; in collation or any other mode no case
            // matches and the new lists equal the old ones. With rectangular flags [true, false,
            // true], FormNumber 1 and rectangular mode, the new rectangular list becomes [true,
            // true, true].
            switch (oFrameContAna.DisplayMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    oRectDisplayFlagList_New[FormNumber] = !oRectDisplayFlagList_New[FormNumber];
                    break;

                case E_ContAnaCoordinateMode.PolarCoord:
                    oPolarDisplayFlagList_New[FormNumber] = !oPolarDisplayFlagList_New[FormNumber];
                    break;
            }

            // For both the rectangular and the polar lists, the new list is passed before the old
            // one.
            IUndoCommand oCmd = new CommandFormDisplayCond(
                oFrameContAna,
                oNewFormDisplayCond,
                oRectDisplayFlagList_New,
                oRectDisplayFlagList_Old,
                oPolarDisplayFlagList_New,
                oPolarDisplayFlagList_Old);

            // Executed immediately and returned, so this method never returns null.
            oCmd.Execute();

            return oCmd;
        }

        /// <summary>
        /// 直交座標データが表示モードか調べる。
        /// </summary>
        /// <param name="eMode">受け取った値が直交座標モードか調べるための列挙型</param>
        /// <param name="oFormDataInfo">取得データ</param>
        /// <returns>判定結果</returns>
        /// <exception cref="ArgumentException">直交座標モード、極座標モード、照合モード以外のモードであれば例外発生</exception>
        internal static bool IsFormDataDisplay(
            E_ContAnaCoordinateMode eMode,
            FormDataInfo oFormDataInfo)
        {
            // Collation mode reports the entry as not displayed without reading either flag.
            switch (eMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    return oFormDataInfo.RectDisplayFlag;

                case E_ContAnaCoordinateMode.PolarCoord:
                    return oFormDataInfo.PolarDisplayFlag;

                case E_ContAnaCoordinateMode.Collation:
                    return false;

                default:
                    throw new ArgumentException("IsFormDataDisplay is illegal.");
            }
        }

        /// <summary>
        /// 直交座標データの存在チェックを行う。
        /// </summary>
        /// <param name="eMode">受け取った値が直交座標モードか調べるための列挙型</param>
        /// <param name="oFormDataInfo">取得データ</param>
        /// <returns>判定結果</returns>
        /// <exception cref="ArgumentException">直交座標モード、極座標モード、照合モード以外のモードであれば例外発生</exception>
        internal static bool IsFormDataExist(
            E_ContAnaCoordinateMode eMode,
            FormDataInfo oFormDataInfo)
        {
            // Existence is read from IsRectPointList in rectangular mode and from IsPolarFormData
            // in polar mode; collation mode reports no data.
            switch (eMode)
            {
                case E_ContAnaCoordinateMode.RectCoord:
                    return oFormDataInfo.IsRectPointList;

                case E_ContAnaCoordinateMode.PolarCoord:
                    return oFormDataInfo.IsPolarFormData;

                case E_ContAnaCoordinateMode.Collation:
                    return false;

                default:
                    // Any mode outside the three handled ones throws rather than returning false.
                    throw new ArgumentException("IsFormDataExist is illegal.");
            }
        }
    }
}
