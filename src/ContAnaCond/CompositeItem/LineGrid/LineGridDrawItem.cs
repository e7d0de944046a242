/*
 * Supplies the line-grid specifics to the shared grid drawer. It turns a LineGridCond into the
 * AutoGridDrawCond that the base class reads, and it formats the axis labels. UpdateCond must run
 * before drawing so that moCond and miVDigits hold the current settings. The horizontal pitch and
 * the horizontal labels both use DrawLinePitchValue: the pitch multiplies by it and the label
 * divides by it, so labels show positions in pitch units.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.Drawing.Grid;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid
{
    class LineGridDrawItem : AutoGridDrawItem
    {
        /// <summary>
        /// Stays 7 until UpdateCond replaces it with VerticalDecimalPlace. It is passed as the
        /// digits argument of ToSystem.
        /// </summary>
        int miVDigits = 7;                     //表示桁数
        private AutoGridDrawCond moCond = new AutoGridDrawCond();

        public LineGridDrawItem() 
        { 
        }

        /// <summary>
        /// Converts the value with ToSystem only when the unit manager returns a
        /// UnitChangeContLength, otherwise leaves it unchanged. The format prints up to nine
        /// decimals and drops trailing zeros, e.g. 1.50 prints as 1.5.
        /// </summary>
        protected override string VLabel(double dValue)
        {
            var _oDisplayUnit = Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager.UnitChange(Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager.E_ValueType.Length) as UnitChangeContLength;
            if(_oDisplayUnit != null)
            {
                dValue = _oDisplayUnit.ToSystem(dValue, miVDigits);
            }
            return dValue.ToString("0.#########");
        }

        protected override string HLabel(double dValue, Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.DisplayController oDisplayController)
        {
            // Undoes the scaling applied to HPitch in UpdateCond. E.g. with HorizontalGridPitch 5
            // and DrawLinePitchValue 2, HPitch is 10, and the tick at position 20 is labelled 20 /
            // 2 = 10.
            dValue = dValue / oDisplayController.FrameContAna.ContAnaManager.FormDisplayCollationCond.DrawLinePitchValue;
            return dValue.ToString("0.#########");
        }

        protected override AutoGridDrawCond DrawCond => moCond;

        public void UpdateCond(LineGridCond oCond, Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.DisplayController oDisplayController)
        {
            miVDigits = oCond.LineTypeGridCond.VerticalDecimalPlace;
            // Auto mode is on only for the DisplayStandard grid type. In auto mode the base class
            // derives pitches from zoom and ignores HPitch and VPitch, but it still uses the scale
            // pitches and section visibility.
            moCond.IsAuto = oCond.GridStandardCond.Type == Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard.GridStandardCond.E_GridType.DisplayStandard;

            moCond.IsGridVisible = oCond.LineTypeGridCond.GridDisplayFlag;
            moCond.IsScaleVisible = oCond.LineTypeGridCond.ScaleDisplayFlag;
            moCond.IsSeparatorVisible = oCond.LineTypeGridCond.SeparatorDisplayFlag;
            moCond.GridColor = oCond.LineTypeGridCond.GridLineStyle.LineColor;
            moCond.GridStyle = oCond.LineTypeGridCond.GridLineStyle.LineType;
            // Enumerated line widths become pixel pen widths here. The base class applies
            // GetWithDpiValue to them when drawing.
            moCond.GridWidth = CheckEnumLineWidth.PenWidthPixel(oCond.LineTypeGridCond.GridLineStyle.CheckLineWidth.Data);
            moCond.SeparatorColor = oCond.LineTypeGridCond.SeparatorStyle.LineColor;
            moCond.SeparatorStyle = oCond.LineTypeGridCond.SeparatorStyle.LineType;
            moCond.SeparatorWidth = CheckEnumLineWidth.PenWidthPixel(oCond.LineTypeGridCond.SeparatorStyle.CheckLineWidth.Data);
            moCond.HSectionCount = oCond.LineTypeGridCond.HorizontalSectionCount;
            moCond.VSectionCount = oCond.LineTypeGridCond.VerticalSectionCount;
            moCond.HScalePitch = oCond.LineTypeGridCond.HorizontalScalePitch;
            moCond.VScalePitch = oCond.LineTypeGridCond.VerticalScalePitch;

            // Only the horizontal pitch is multiplied by DrawLinePitchValue; the vertical pitch is
            // copied unchanged.
            moCond.HPitch = oCond.LineTypeGridCond.HorizontalGridPitch * oDisplayController.FrameContAna.ContAnaManager.FormDisplayCollationCond.DrawLinePitchValue;
            moCond.VPitch = oCond.LineTypeGridCond.VerticalGridPitch;
            
        }

        /// <summary>
        /// Fixes the horizontal pitch base for CalcGridPitch to mm; the vertical axis keeps the
        /// base default of Auto.
        /// </summary>
        protected override AutoGridSettings.E_PitchBase HPitchBase => AutoGridSettings.E_PitchBase.mm;
    }
}
