using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// 座標系切替を実施
    /// </summary>
    public interface ICoordinateChange
    {
        /// <summary>
        /// 点の座標系2から座標系1切替を行う
        /// </summary>
        /// <param name="oPoint">対象の点</param>
        /// <returns> 座標系1の点</returns>
        Point2d CoordinateC2toC1(IRPoint2d oPoint);

        /// <summary>
        /// 点の座標系1から座標系2切替を行う
        /// </summary>
        /// <param name="oPoint">対象の点</param>
        /// <returns> 座標系2の点</returns>
        Point2d CoordinateC1toC2(IRPoint2d oPoint);

        /// <summary>
        /// ベクトルの座標系2から座標系1切替を行う
        /// </summary>
        /// <param name="oVector">対象のベクトル</param>
        /// <returns> 座標系1のベクトル</returns>
        Vector2d CoordinateC2toC1(IRVector2d oVector);

        /// <summary>
        /// ベクトルの座標系1から座標系2切替を行う
        /// </summary>
        /// <param name="oVector">対象のベクトル</param>
        /// <returns> 座標系2のベクトル</returns>
        Vector2d CoordinateC1toC2(IRVector2d oVector);
    }
}
