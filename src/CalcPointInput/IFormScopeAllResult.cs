using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>ContAna用
    /// 演算点入力　データシート範囲指定
    /// 結果インターフェース
    /// </summary>
    public interface IFormScopeAllResult : IRangeIndex
    {
        /// <summary>
        /// データシート番号の取得
        /// </summary>
        int FormNumber
        {
            get;
        }

        /// <summary>
        /// 範囲のスタートの指定位置のインデックス取得
        /// </summary>
        int StartIndex
        {
            // StartIndex and EndIndex mark the range ends as the user picked them, so StartIndex
            // is not assumed to be the smaller one.
            get;
        }

        /// <summary>
        /// 範囲のエンドの指定位置のインデックス取得
        /// </summary>
        int EndIndex
        {
            get;
        }

        /// <summary>
        /// スタート位置のX座標・Y座標を2次元座標に変換したもの
        /// </summary>
        IRPoint2d Coord2DrawStartPoint
        {
            // The start and end points are the X and Y of the range ends, turned into 2D
            // coordinates for drawing.
            get;
        }

        /// <summary>
        /// エンド位置のX座標・Y座標を2次元座標に変換したもの
        /// </summary>
        IRPoint2d Coord2DrawEndPoint
        {
            get;
        }

        /// <summary>
        /// 生の計測データのポイント配列の取得
        /// </summary>
        IRPointArray2d RawMeasureFormData
        {
            // The raw measured points, not the converted drawing coordinates.
            get;
        }
    }
}
