/*
 * Loads the vertical and horizontal cursor icons from the project resources once, when the static
 * fields are first initialized. The properties return those same Icon objects on every access.
 */
using System.Drawing;

using Brasanor.Selrazo.Tims.ContAna.Properties;

namespace Brasanor.Selrazo.Tims.ContAna.IconManager
{
    /// <summary>
    /// マウスカーソル用アイコンを管理するクラス
    /// </summary>
    internal static class CursorVerticalHorizontalIconManager
    {
        /// <summary>
        /// CursorVertical 用アイコン
        /// </summary>
        [System.NonSerialized]
        private static Icon moCursorVertical = Resources.CursorVertical;

        /// <summary>
        /// CursorHorizontal 用アイコン
        /// </summary>
        [System.NonSerialized]
        private static Icon moCursorHorizontal = Resources.CursorHorizontal;
        
        /// <summary>
        /// CursorVertical 用アイコンを取得するプロパティ
        /// </summary>
        internal static Icon CursorVertical
        {
            // Every call returns the same shared Icon, so callers should not dispose it.
            get { return CursorVerticalHorizontalIconManager.moCursorVertical; }
        }
        
        /// <summary>
        /// CursorHorizontal 用アイコンを取得するプロパティ
        /// </summary>
        internal static Icon CursorHorizontal
        {
            // Same shared-instance rule as CursorVertical: the icon is loaded once and reused.
            get { return CursorVerticalHorizontalIconManager.moCursorHorizontal; }
        }
    }
}
