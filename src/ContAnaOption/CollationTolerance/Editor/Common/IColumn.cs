using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common
{
    /// <summary>
    /// カラムインターフェース
    /// </summary>
    public interface IColumn
    {
        /// <summary>
        /// カラムクラス生成
        /// </summary>
        /// <returns>カラムクラス</returns>
        IColumn NewInstance();

        /// <summary>
        /// 各リストのアイテムを初期化する
        /// </summary>
        /// <param name="iIndex">カラムのインデックス</param>
        /// <param name="oItem">公差データ</param>
        /// <param name="oPrevItem">前回の公差データ</param>
        /// <param name="bReadOnly">true:Readonly更新しない、false:Readonly更新する</param>
        void InitData(int iIndex, Tolerance oItem, Tolerance oPrevItem, bool bReadOnly);
    }
}
