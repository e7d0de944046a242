/*
 * Gives the analysis forms shared access to eight icons from the project's resources. Each icon is
 * read from Properties.Resources into a private static field during type initialization, no later
 * than first use. The matching internal property returns that same instance on every call, so
 * callers share one Icon object per entry and no copy is made per form.
 */
using System;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.IconManager
{
    /// <summary>
    /// 解析装置アイコン一覧クラス
    /// </summary>
    internal static class ContAnaFormIconManager
    {
        #region インスタンス変数
        /// <summary>
        /// 解析にて使用のアイコン
        /// </summary>
        internal static Icon SurfContAnaIcon
        {
            get
            {
                // Icon is IDisposable, and every caller receives this shared instance, so
                // disposing it affects all other users.
                return ContAnaFormIconManager.moSurfContAnaIcon;
            }
        }
        /// <summary>
        /// データ編集にて使用のアイコン
        /// </summary>
        internal static Icon ContAnaDataIcon
        {
            get
            {
                // Returns the icon loaded from the ContAnaData resource.
                return ContAnaFormIconManager.moContAnaDataIcon;
            }
        }
        /// <summary>
        /// 計測条件設定結果　計算結果図にて使用のアイコン
        /// </summary>
        internal static Icon FrameCalcResultIcon
        {
            get
            {
                // Returns the icon loaded from the FrameCalcResult resource.
                return ContAnaFormIconManager.moFrameCalcResultIcon;
            }
        }
        /// <summary>
        /// 計測条件設定結果　照合結果一覧にて使用のアイコン
        /// </summary>
        internal static Icon FrameCollationResultIcon
        {
            get
            {
                // Returns the icon loaded from the FrameCollationResult resource.
                return ContAnaFormIconManager.moFrameCollationResultIcon;
            }
        }
        /// <summary>
        /// 計測項目と判定値にて使用のアイコン
        /// </summary>
        internal static Icon MeasureInfoIcon
        {
            get
            {
                return ContAnaFormIconManager.moMeasureInfoIcon;
            }
        }
        /// <summary>
        /// 計測条件設定結果にて使用のアイコン
        /// </summary>
        internal static Icon FrameContAnaIcon
        {
            get
            {
                return ContAnaFormIconManager.moFrameContAnaIcon;
            }
        }
        /// <summary>
        /// 複製にて使用のアイコン
        /// </summary>
        internal static Icon ContAnaCloneDataIcon
        {
            get
            {
                // Returns the instance loaded from the ContAnaDataClone resource, whose name
                // differs from this property's name.
                return ContAnaFormIconManager.moContAnaCloneDataIcon;
            }
        }
        /// <summary>
        /// 適用にて使用のアイコン
        /// </summary>
        internal static Icon ContAnaApplyDataIcon
        {
            get
            {
                // Returns the instance loaded from the ApplyContAna resource.
                return ContAnaFormIconManager.moContAnaApplyDataIcon;
            }
        }
        /// <summary>
        /// Static initializers run once for the type, so all eight resources are loaded together
        /// when any of them is first needed.
        /// </summary>
        [NonSerialized]
        private static Icon moSurfContAnaIcon
            = Properties.Resources.SurfContAna;
        [NonSerialized]
        private static Icon moContAnaDataIcon
            = Properties.Resources.ContAnaData;
        [NonSerialized]
        private static Icon moFrameCalcResultIcon
            = Properties.Resources.FrameCalcResult;
        [NonSerialized]
        private static Icon moFrameCollationResultIcon
            = Properties.Resources.FrameCollationResult;
        [NonSerialized]
        private static Icon moMeasureInfoIcon
            = Properties.Resources.MeasureInfo;
        [NonSerialized]
        private static Icon moFrameContAnaIcon
            = Properties.Resources.FrameContAna;
        /// <summary>
        /// ContAnaDataClone backs ContAnaCloneDataIcon.
        /// </summary>
        [NonSerialized]
        private static Icon moContAnaCloneDataIcon
            = Properties.Resources.ContAnaDataClone;
        /// <summary>
        /// ApplyContAna backs ContAnaApplyDataIcon.
        /// </summary>
        [NonSerialized]
        private static Icon moContAnaApplyDataIcon
            = Properties.Resources.ApplyContAna;
        #endregion
    }
}
