/*
 * Declares a hit test for dimension lines: given a click point in millimetres and an element,
 * report true when the element can be selected.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
    public interface ISelectDimensionLine
    {
        /// <summary>
        /// 座標は選択可能かどうかを取得
        /// </summary>
        /// <param name="oClickPoint">選択座標(mm)</param>
        /// <param name="oSelectObj">要素</param>
        /// <returns>要素が選択可能ならばtrue、それ以外ならばfalseを返す</returns>
        bool IsSelect(IRPoint2d oClickPoint, IElementSelectionControl oSelectObj);

    }
}
