/*
 * Turns a polar grid condition into the drawing settings and axis labels that the automatic grid
 * base class uses. UpdateCond copies the angle settings into the horizontal fields of one
 * AutoGridDrawCond and the radius settings into its vertical fields; DrawCond hands that object
 * back. UpdateCond also stores the two digit counts used for rounding. HLabel treats a horizontal
 * value as radians, matching HAxisUnit, and writes it as degrees or in degrees-minutes-seconds
 * form, while VLabel converts a radius through the radius unit converter. Until UpdateCond runs,
 * both digit counts stay at 7 and the condition keeps its constructed values.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.Drawing.Grid;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.PolarGrid
{
    /// <summary>
    /// 極座標表示用自動グリッド描画アイテムクラスです。
    /// </summary>
    internal class PolarGridDrawItem : AutoGridDrawItem
    {
        /// <summary>
        /// 小数点以下有効桁数（角度）。
        /// </summary>
        private int miHDigits = 7;

        /// <summary>
        /// 小数点以下有効桁数（長さ）。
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
            // Looks up the radius converter; when none is returned, the raw value is formatted
            // unchanged.
            IUnitChange oUnit = UnitManager.UnitChange(UnitManager.E_ValueType.ContAna_PlanPrfSetPolarRadius);
            if (oUnit != null)
            {
                // miVDigits comes from RadiusDecimalPlace after UpdateCond, and is 7 before that.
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
            // Horizontal values arrive in radians (see HAxisUnit), so they are converted to
            // degrees before formatting.
            double dAngle = UnitChangeFunction.RadianToDegree(dValue);

            IUnitChange oUnit = UnitManager.UnitChange(UnitManager.E_ValueType.ContAna_PlanPrfSetPolarAngle);

            // The angle unit decides the text: a DMS unit yields the symbol form, otherwise the
            // degrees are rounded to miHDigits and printed with up to nine decimals and no
            // trailing zeros, so 45.5000000 prints as 45.5 and 90 prints as 90.
            return oUnit.IsDms ?
                UnitChangeFunction.DegToDms(dAngle, E_DmsFormat.Symbol) :
                UnitChangeFunction.ToRound(dAngle, miHDigits).ToString("0.#########");
        }

        /// <summary>
        /// 描画条件を取得します。
        /// </summary>
        protected override AutoGridDrawCond DrawCond
        {
            get
            {
                // The same instance is returned each time, so values written by UpdateCond show up
                // here without replacing the object.
                return this.moCond;
            }
        }

        /// <summary>
        /// 描画条件のアップデートをおこないます。
        /// </summary>
        /// <param name="oCond">極座標表示用グリッド条件。</param>
        public void UpdateCond(PolarGridCond oCond)
        {
            miHDigits = oCond.PolarTypeGridCond.AngleDecimalPlace;
            miVDigits = oCond.PolarTypeGridCond.RadiusDecimalPlace;

            // Automatic grid spacing is on only when the grid standard type is DisplayStandard;
            // every other type turns it off.
            moCond.IsAuto = oCond.GridStandardCond.Type == SingleItem.GridStandard.GridStandardCond.E_GridType.DisplayStandard;

            // Grid
            moCond.IsGridVisible = oCond.PolarTypeGridCond.GridDisplayFlag;
            moCond.GridColor = oCond.PolarTypeGridCond.GridLineStyle.LineColor;
            moCond.GridStyle = oCond.PolarTypeGridCond.GridLineStyle.LineType;
            // The stored line width setting is converted into a pen width in pixels, and the
            // separator width below is converted the same way.
            moCond.GridWidth = CheckEnumLineWidth.PenWidthPixel(oCond.PolarTypeGridCond.GridLineStyle.CheckLineWidth.Data);

            // Scale
            moCond.IsScaleVisible = oCond.PolarTypeGridCond.ScaleDisplayFlag;

            // Separator line
            moCond.IsSeparatorVisible = oCond.PolarTypeGridCond.SeparatorDisplayFlag;
            moCond.SeparatorColor = oCond.PolarTypeGridCond.SeparatorStyle.LineColor;
            moCond.SeparatorStyle = oCond.PolarTypeGridCond.SeparatorStyle.LineType;
            moCond.SeparatorWidth = CheckEnumLineWidth.PenWidthPixel(oCond.PolarTypeGridCond.SeparatorStyle.CheckLineWidth.Data);

            // Param
            moCond.HSectionCount = oCond.PolarTypeGridCond.AngleSectionCount;
            // Angle values fill the horizontal (H) settings and radius values fill the vertical
            // (V) settings, matching HLabel and VLabel.
            moCond.VSectionCount = oCond.PolarTypeGridCond.RadiusSectionCount;
            moCond.HScalePitch = oCond.PolarTypeGridCond.AngleScalePitch;
            moCond.VScalePitch = oCond.PolarTypeGridCond.RadiusScalePitch;
            moCond.HPitch = oCond.PolarTypeGridCond.AnglePitch;
            moCond.VPitch = oCond.PolarTypeGridCond.RadiusPitch;
        }

        /// <summary>
        /// 水平軸の長さの単位を取得します。
        /// </summary>
        protected override E_DataUnit HAxisUnit
        {
            get
            {
                // Declares horizontal axis values as radians, which is why HLabel converts them to
                // degrees.
                return E_DataUnit.Radian;
            }
        }
    }
}
