using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// マウスカーソルの優先度を制御するクラス
    /// </summary>
    public class MouseCursorControl
    {
        #region メンバ変数

        /// <summary>
        /// Holds one cursor per operation level; setting a level again replaces its earlier cursor.
        /// </summary>
        private Dictionary<E_OperationLevel, CustomCursors.E_CursorType> moCursors = new Dictionary<E_OperationLevel, CustomCursors.E_CursorType>();

        #endregion

        #region 外部アクセスメソッド

        /// <summary>
        /// カーソルを適用する
        /// </summary>
        /// <param name="eLevel">優先度</param>
        /// <param name="eCursor">カーソル</param>
        public void ApplyCursor(E_OperationLevel eLevel, CustomCursors.E_CursorType eCursor)
        {
            // The dictionary indexer adds or overwrites, so repeated calls for the same level
            // never fail.
            moCursors[eLevel] = eCursor;
        }

        /// <summary>
        /// カーソルを取得する
        /// </summary>
        public CustomCursors.E_CursorType GetCursorType(E_OperationLevel eLevel)
        {
            // Throws KeyNotFoundException if no cursor has been applied for this level yet.
            return moCursors[eLevel];
        }
        #endregion

        #region 列挙型

        /// <summary>
        /// 操作モードの定義
        /// 上にあるほど優先度が高い
        /// </summary>
        public enum E_OperationLevel
        {
            /// <summary>
            /// ズーム操作中
            /// </summary>
            Zoom,
            /// <summary>
            /// 図形を移動中
            /// </summary>
            LayoutChange,
            /// <summary>
            /// 図形作成中
            /// </summary>
            Input,
            /// <summary>
            /// 移動中
            /// </summary>
            Hand,
            /// <summary>
            /// 図形中心部
            /// </summary>
            DrawingCenter
        }
        #endregion
    }
}
