/*
 * Holds the shared default text appearance for the parameter and error display areas: black as the
 * parameter text color, and two fonts built through FontManager.FontChange at 8 points, regular
 * style, measured in points. The fonts are created once when the class's static fields are first
 * initialized. Each property then hands back those same stored objects instead of building new
 * ones.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common
{
    /// <summary>
    /// コンフレームコモンライブラリで共通に使われる項目のセッティングです
    /// </summary>
    public static class ContFrameCommonSettings
    {
        /// <summary>
        /// パラメータエリア文字表示のデフォルトフォントサイズ
        /// </summary>
        private const float ParameterDefaultFontSize = 8;

        /// <summary>
        /// パラメータエリア文字表示のデフォルトフォントスタイル
        /// </summary>
        private const FontStyle ParameterDefaultFontStyle = FontStyle.Regular;

        /// <summary>
        /// パラメータエリア文字表示のデフォルトフォントの色
        /// </summary>
        private static readonly Color moParameterDefaultFontColor = Color.Black;

        /// <summary>
        /// パラメータエリア文字表示のデフォルトフォント
        /// </summary>
        private static readonly Font moParameterDefaultFont = FontManager.FontChange(ParameterDefaultFontSize, ParameterDefaultFontStyle, GraphicsUnit.Point);

        /// <summary>
        /// エラーエリア文字表示のデフォルトフォントサイズ
        /// </summary>
        private const float ErrorDefaultFontSize = 8;

        /// <summary>
        /// エラーエリア文字表示のデフォルトフォントスタイル
        /// </summary>
        private const FontStyle ErrorDefaultFontStyle = FontStyle.Regular;

        /// <summary>
        /// エラーエリア文字表示のデフォルトフォント
        /// </summary>
        private static readonly Font moErrorDefaultFont = FontManager.FontChange(ErrorDefaultFontSize, ErrorDefaultFontStyle, GraphicsUnit.Point);

        #region プロパティー メンバー =============

        /// <summary>
        /// パラメータエリア文字表示のデフォルトフォントの色プロパティです
        /// </summary>
        public static Color ParameterDefaultFontColor
        {
            // Color is a struct, so each caller receives its own copy of Color.Black and cannot
            // change the shared default.
            get { return moParameterDefaultFontColor; }
        }

        /// <summary>
        /// パラメータエリア文字表示のデフォルトフォントプロパティです
        /// </summary>
        public static Font ParameterDefaultFont
        {
            // Returns the one shared Font object, so callers do not own it and should not dispose
            // it or rely on getting a fresh instance.
            get { return moParameterDefaultFont; }
        }

        /// <summary>
        /// エラーエリア文字表示のデフォルトフォントプロパティです
        /// </summary>
        public static Font ErrorDefaultFont
        {
            // Built with the same size and style as the parameter font, but kept as a separate
            // Font object, so the two defaults can diverge without affecting each other.
            get { return moErrorDefaultFont; }
        }

        #endregion  ======================================
    }
}
