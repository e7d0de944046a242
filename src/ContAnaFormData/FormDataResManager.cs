
/*
 * Gives internal static access to the resource keys through one FormDataResKeyArray, created when
 * this class is first used. Every caller reads the same key list instead of building its own.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
    /// <summary>
    /// アプリケーションで使用する文字列の情報を扱うクラス。
    /// </summary>
    static class FormDataResManager
    {
        #region 定数宣言
        #endregion

        #region メンバ変数宣言

        /// <summary>アプリケーションで使用する文字列の情報を扱うクラス。</summary>
        private static FormDataResKeyArray moFormDataResKeyArray = new FormDataResKeyArray();

        #endregion

        #region プロパティ
        #endregion

        #region コンストラクタ
        #endregion

        #region メソッド
        
        /// <summary>
        /// リソースキーを取得します
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>リソースキー</returns>
        internal static string GetFormDataResKey(int index)
        {
            // Passes the index straight through, so the same 0 to 10 range and the same
            // out-of-range exception apply here.
            return FormDataResManager.moFormDataResKeyArray.GetResKey(index);
        }

        #endregion

        #region イベントハンドラ
        #endregion
    }
}
