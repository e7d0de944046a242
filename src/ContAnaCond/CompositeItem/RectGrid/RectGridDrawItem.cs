/*
 * Turns a rectangular grid condition into the drawing settings and axis labels that the automatic
 * grid base class uses. UpdateGridCond copies the horizontal and vertical grid, scale, separator
 * and pitch settings into one AutoGridDrawCond, which DrawCond returns. It also stores the decimal
 * digit counts that the label methods use. HLabel and VLabel each fetch a length converter for
 * their own axis, convert the value with their digit count and print it with up to nine decimals,
 * dropping trailing zeros. Until UpdateGridCond runs, both digit counts are 7.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.Drawing.Grid;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid
{
    /// <summary>
    /// 直交座標表示用自動グリッド描画アイテムクラスです。
    /// </summary>
    internal class RectGridDrawItem : AutoGridDrawItem
    {
        /// <summary>
        /// 小数点以下有効桁数（水平方向）。
        /// </summary>
        private int miHDigits = 7;

        /// <summary>
        /// 小数点以下有効桁数（垂直方向）。
        /// </summary>
        private int miVDigits = 7;

        /// <summary>
        /// 自動グリッド描画条件。
        /// </summary>
        private AutoGridDrawCond moCond = new AutoGridDrawCond();

        /// <summary>
        /// 垂直方向値表記用メソッド。
        /// </summary>
        /// <param name="dValue">表記対象の値。</param>
        /// <returns>表記値。</returns>
        protected override string VLabel(double dValue)
        {
            // The as cast yields null when the returned converter is not a UnitChangeContLength,
            // and in that case the value is printed without conversion.
            UnitChangeContLength oUnit = UnitManager.UnitChange(UnitManager.E_ValueType.ContAna_PlanPrfSetRectY) as UnitChangeContLength;
            if (oUnit != null)
            {
                // miVDigits is VerticalDecimalPlace after UpdateGridCond, and is 7 before that.
                dValue = oUnit.ToSystem(dValue, miVDigits);
            }

            // convert
            return dValue.ToString("0.#########");
        }

        /// <summary>
        /// 水平方向値表記用メソッド。
        /// </summary>
        /// <param name="dValue">表記対象の値。</param>
        /// <param name="oDisplayController">表示コントローラー。</param>
        /// <returns>表記値。</returns>
        protected override string HLabel(double dValue, DisplayController oDisplayController)
        {
            // Follows the same pattern as VLabel but uses the X converter and miHDigits, so the
            // two axes can differ in unit and precision.
            UnitChangeContLength oUnit = UnitManager.UnitChange(UnitManager.E_ValueType.ContAna_PlanPrfSetRectX) as UnitChangeContLength;
            if (oUnit != null)
            {
                dValue = oUnit.ToSystem(dValue, miHDigits);
            }

            // convert
            return dValue.ToString("0.#########");
        }


        /// <summary>
        /// 描画条件を取得します。
        /// </summary>
        protected override AutoGridDrawCond DrawCond
        {
            get
            {
                // Returns the one instance that UpdateGridCond fills, so updates show through
                // without creating a new object.
                return this.moCond;
            }
        }

        /// <summary>
        /// 描画条件のアップデートをおこないます。
        /// </summary>
        /// <param name="oCond">直交座標表示用グリッド条件。</param>
        public void UpdateGridCond(RectGridCond oCond)
        {
            miHDigits = oCond.RectTypeGridCond.HorizontalDecimalPlace;
            miVDigits = oCond.RectTypeGridCond.VerticalDecimalPlace;

            // Automatic spacing is on only for the DisplayStandard grid type; any other type turns
            // it off.
            moCond.IsAuto = oCond.GridStandardCond.Type == SingleItem.GridStandard.GridStandardCond.E_GridType.DisplayStandard;

            // Grid
            moCond.IsGridVisible = oCond.RectTypeGridCond.GridDisplayFlag;
            moCond.GridColor = oCond.RectTypeGridCond.GridLineStyle.LineColor;
            moCond.GridStyle = oCond.RectTypeGridCond.GridLineStyle.LineType;
            // Converts the stored width setting into a pen width in pixels; the separator width
            // below is converted the same way.
            moCond.GridWidth = CheckEnumLineWidth.PenWidthPixel(oCond.RectTypeGridCond.GridLineStyle.CheckLineWidth.Data);

            // Scale
            moCond.IsScaleVisible = oCond.RectTypeGridCond.ScaleDisplayFlag;

            // Separator line
            moCond.IsSeparatorVisible = oCond.RectTypeGridCond.SeparatorDisplayFlag;
            moCond.SeparatorColor = oCond.RectTypeGridCond.SeparatorStyle.LineColor;
            moCond.SeparatorStyle = oCond.RectTypeGridCond.SeparatorStyle.LineType;
            moCond.SeparatorWidth = CheckEnumLineWidth.PenWidthPixel(oCond.RectTypeGridCond.SeparatorStyle.CheckLineWidth.Data);

            // Param
            moCond.HSectionCount = oCond.RectTypeGridCond.HorizontalSectionCount;
            // Section counts, scale pitches and grid pitches map one to one from the horizontal
            // and vertical settings onto H and V.
            moCond.VSectionCount = oCond.RectTypeGridCond.VerticalSectionCount;
            moCond.HScalePitch = oCond.RectTypeGridCond.HorizontalScalePitch;
            moCond.VScalePitch = oCond.RectTypeGridCond.VerticalScalePitch;
            moCond.HPitch = oCond.RectTypeGridCond.HorizontalGridPitch;
            moCond.VPitch = oCond.RectTypeGridCond.VerticalGridPitch;
        }
    }
}
