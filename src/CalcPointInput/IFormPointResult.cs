using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 演算点入力　データシート指定
    /// 結果インターフェース
    /// </summary>
    public interface IFormPointResult
    {
        /// <summary>
        /// ポイントの取得
        /// </summary>
        SerializablePoint2d Point
        {
            // The point chosen on the data sheet.
            get;
        }

        /// <summary>
        /// ポイントのインデックスの取得
        /// </summary>
        int PointIndex
        {
            // The index of that point on the data sheet.
            get;
        }
    }
}
