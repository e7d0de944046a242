/*
 * Draws a two-axis grid with optional separator lines, and horizontal and vertical scales with
 * ticks, tick labels and unit captions. Subclasses supply the settings through DrawCond, plus
 * label formatting, axis units and pitch bases. Pitch is chosen one of two ways. In auto mode it
 * comes from the zoom via AutoGridSettings.CalcGridPitch and is halved for inch display. Otherwise
 * it is the fixed pitch in DrawCond, widened by AdjustGridLine to cap the line count. Draw and the
 * two scale methods compute the pitch the same way, so ticks line up with grid lines.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Drawing.Scale;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.Drawing.Grid
{
    abstract class AutoGridDrawItem
    {
        /// <summary>
        /// Line cap for manual mode. AdjustGridLine enlarges the pitch, and AdjustGridSeparatorLine
        /// reduces section counts, so a visible range holds no more lines than this.
        /// </summary>
        public const double GridMaxLineCount = 100;
        public const double GridAngleMaxLineCount = 360;

        private readonly Color moScaleColor = Color.Black;

        public AutoGridDrawItem()
        {
            
        }

        /// <summary>
        /// Does nothing when the grid is hidden. It computes both pitches, draws main vertical and
        /// horizontal lines, then separators. In auto mode there is one separator midway in each
        /// cell; in manual mode each cell is split into the section count returned by
        /// AdjustGridSeparatorLine.
        /// </summary>
        public void Draw(IDrawControl oContext, Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.DisplayController oDisplayController)
        {
            if (DrawCond.IsGridVisible)
            {
                var _dhmm = 0.0; var _dvmm = 0.0;

                if (DrawCond.IsAuto)
                {
                    // Zoom goes through GetWithOutDpiValue before the pitch calculation, while the
                    // line widths below go through GetWithDpiValue.
                    _dhmm = AutoGridSettings.CalcGridPitch(oDisplayController.GetWithOutDpiValue(oContext.HZoom), HAxisUnit, HPitchBase);
                    _dvmm = AutoGridSettings.CalcGridPitch(oDisplayController.GetWithOutDpiValue(oContext.VZoom), VAxisUnit, VPitchBase);

                    // Inch display halves both pitches, e.g. 10 becomes 5. The exception is an
                    // Angle horizontal axis, which keeps its horizontal pitch.
                    if (AutoGridSettings.DisplayUnit == Brasanor.Selrazo.Tims.SysCond.UnitChange.E_LengthUnitType.Inch)
                    {
                        if (HAxisUnit != E_DataUnit.Angle)
                        {
                            _dhmm /= 2; ;
                        }
                        _dvmm /= 2;
                    }
                }
                else
                {
                    // In manual mode each pitch comes from DrawCond and is enlarged only if the
                    // bounds span would hold more than GridMaxLineCount lines.
                    _dvmm = AdjustGridLine(oContext.Bounds.Bottom - oContext.Bounds.Top, DrawCond.VPitch);
                    _dhmm = AdjustGridLine(oContext.Bounds.Right - oContext.Bounds.Left, DrawCond.HPitch);
                }

                // Starts one pitch before the nearest multiple at or toward zero from the left
                // edge, so the first line lies outside the bounds. E.g. Left 23 with pitch 10
                // gives (2-1)*10 = 10. Truncate rounds toward zero, so Left -23 gives (-2-1)*10 =
                // -30, still before the edge.
                double _dLeft = (Math.Truncate(oContext.Bounds.Left / _dhmm) - 1) * _dhmm;
                oContext.DrawGridVertical(_dLeft, _dhmm,
                    DrawCond.GridColor,
                    (float)oDisplayController.GetWithDpiValue(DrawCond.GridWidth),
                    DrawCond.GridStyle);
                
                double _dTop = (Math.Truncate(oContext.Bounds.Top / _dvmm) - 1) * _dvmm;
                oContext.DrawGridHorizontal(_dTop, _dvmm,
                    DrawCond.GridColor,
                    (float)oDisplayController.GetWithDpiValue(DrawCond.GridWidth),
                    DrawCond.GridStyle);

                //Separator
                if (DrawCond.IsSeparatorVisible)
                {
                    if (DrawCond.IsAuto)
                    {
                        // One extra set of lines, offset by half a pitch and drawn at the same
                        // spacing, puts a single separator midway in every cell.
                        oContext.DrawGridVertical(_dLeft + _dhmm / 2, _dhmm,
                                    DrawCond.SeparatorColor,
                                    (float)oDisplayController.GetWithDpiValue(DrawCond.SeparatorWidth),
                                    DrawCond.SeparatorStyle);
                    }
                    else
                    {
                        // Draws _siCount-1 extra sets of lines, each at the main pitch, offset by
                        // i/_siCount of a cell. E.g. pitch 10 with 4 sections gives sets at
                        // _dLeft+2.5, +5 and +7.5. A count of 1 draws none.
                        var _siCount = AdjustGridSeparatorLine(oContext.Bounds.Right - oContext.Bounds.Left, _dhmm, DrawCond.HSectionCount);
                        for (var i = 1; i < _siCount; i++)
                        {
                            oContext.DrawGridVertical(_dLeft + (i * _dhmm / _siCount), _dhmm,
                                        DrawCond.SeparatorColor,
                                        (float)oDisplayController.GetWithDpiValue(DrawCond.SeparatorWidth),
                                        DrawCond.SeparatorStyle);
                        }
                    }
                }
                // Horizontal separator lines follow the same scheme, using the vertical pitch,
                // _dTop and VSectionCount.
                if (DrawCond.IsSeparatorVisible)
                {
                    if (DrawCond.IsAuto)
                    {
                        oContext.DrawGridHorizontal(_dTop + _dvmm / 2, _dvmm,
                                    DrawCond.SeparatorColor,
                                    (float)oDisplayController.GetWithDpiValue(DrawCond.SeparatorWidth),
                                    DrawCond.SeparatorStyle);
                    }
                    else
                    {
                        var _siCount = AdjustGridSeparatorLine(oContext.Bounds.Bottom - oContext.Bounds.Top, _dvmm, DrawCond.VSectionCount);
                        for (var i = 1; i < _siCount; i++)
                        {
                            oContext.DrawGridHorizontal(_dTop + (i * _dvmm / _siCount), _dvmm,
                                        DrawCond.SeparatorColor,
                                        (float)oDisplayController.GetWithDpiValue(DrawCond.SeparatorWidth),
                                        DrawCond.SeparatorStyle);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the pitch unless range/pitch exceeds GridMaxLineCount. In that case it returns
        /// range/GridMaxLineCount, so exactly that many cells fit. E.g. range 500 with pitch 2
        /// would give 250 lines, so the pitch becomes 5.
        /// </summary>
        private double AdjustGridLine(double dDrawRenge, double dDrawPitch)
        {
            if (GridMaxLineCount < (dDrawRenge / dDrawPitch))
            {
                return dDrawRenge / GridMaxLineCount;
            }
            return dDrawPitch;
        }

        /// <summary>
        /// Keeps the section count unless lines at pitch/count spacing would exceed
        /// GridMaxLineCount. In that case it allows GridMaxLineCount divided by the number of main
        /// cells, truncated and at least 1. E.g. range 100, pitch 5 and count 10 give 100/0.5 = 200
        /// lines, so the count becomes (int)(100/20) = 5. A result of 1 yields no separators,
        /// because callers loop from 1 while below the count.
        /// </summary>
        private int AdjustGridSeparatorLine(double dDrawRenge, double dDrawPitch, int iSeparatorCount)
        {
            if (GridMaxLineCount < (dDrawRenge / (dDrawPitch / iSeparatorCount)))
            {
                int _iMin = (int)(GridMaxLineCount / (dDrawRenge / dDrawPitch));
                if (_iMin < 1)
                {
                    _iMin = 1;
                }
                return _iMin;
            }
            return iSeparatorCount;
        }

        #region Scale
        /// <summary>
        /// Draws the unit caption, a small tick at each main pitch position inside ActiveBounds,
        /// and a label on every HScalePitch-th tick. When separators are visible, it adds middle
        /// ticks at separator positions. Nothing is drawn when the scale is hidden.
        /// </summary>
        internal void DrawHScale(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.DisplayController oDisplayController)
        {
            if (!DrawCond.IsScaleVisible)
            {
                return;
            }

            var _oDrawManager = oDisplayController.DrawManager;
            IDrawControl _oFrame = _oDrawManager.FrameLayer;
            HorizontalScale _oItem = _oDrawManager.HScaleItem;

            var _dHGridDistance = 0.0;

            if (DrawCond.IsAuto)
            {
                _dHGridDistance = AutoGridSettings.CalcGridPitch(
                                                        oDisplayController.GetWithOutDpiValue(_oFrame.HZoom), 
                                                        HAxisUnit, 
                                                        HPitchBase);
                // Same inch halving as Draw, skipped for an Angle horizontal axis, so ticks match
                // the grid lines.
                if (AutoGridSettings.DisplayUnit == Brasanor.Selrazo.Tims.SysCond.UnitChange.E_LengthUnitType.Inch && HAxisUnit != E_DataUnit.Angle)
                {
                    _dHGridDistance /= 2;
                }
            }
            else
            {
                _dHGridDistance = AdjustGridLine(_oFrame.Bounds.Right - _oFrame.Bounds.Left,
                                                 DrawCond.HPitch);
            }
            

            {
                // Tick indices run from one before the left edge up to, but not including, one
                // past the right edge. E.g. Left 23, Right 87 and pitch 10 give indices 1 through
                // 8.
                var _iLeftEdgeCount = Math.Truncate(_oFrame.Bounds.Left / _dHGridDistance) - 1;
                var _iRightEdgeCount = Math.Truncate(_oFrame.Bounds.Right / _dHGridDistance) + 1;
                double _dEdge;
                // The unit caption sits at the right edge normally, and at the left edge when the
                // X axis setting reports inverted.
                if (_oDrawManager.DataXAxisSetting.IsIverted)
                {
                    _dEdge = _oFrame.Bounds.Left;
                }
                else
                {
                    _dEdge = _oFrame.Bounds.Right;
                }

                // The font from FontChange is disposed right after the caption is drawn; tick
                // labels use AutoGridSettings.GridFont instead.
                using (var oFont = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.FontManager.FontChange(9, FontStyle.Regular))
                {
                    _oItem.DrawUnit(oDisplayController.HUnit, _oDrawManager.DPtoGP(new PointD(_dEdge, 0)).X,
                        Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Small, oFont, moScaleColor);
                }


                double _dScalePosData = 0;
                double _dScalePosScreen = 0;
                var _iGridCount = _iLeftEdgeCount;
                while (_iGridCount < _iRightEdgeCount)
                {
                    // The data position is index times pitch, mapped to screen X by DPtoGP. Ticks
                    // outside ActiveBounds are skipped using the JudgeConstant comparisons.
                    _dScalePosData = _iGridCount * _dHGridDistance;
                    _dScalePosScreen = _oDrawManager.DPtoGP(new PointD(_dScalePosData, 0)).X;

                    //目盛線
                    if (!JudgeConstant.IsLessThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Left) &&
                        !JudgeConstant.IsGreaterThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Right))
                    {
                        _oItem.DrawScale(_dScalePosScreen,
                            Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Small,
                            moScaleColor);

                        //目盛テキスト
                        if (JudgeConstant.IsZero(_iGridCount % DrawCond.HScalePitch))
                        {
                            // Labels only indices that are multiples of HScalePitch, e.g. 0, 5 and
                            // 10 for pitch 5. _iGridCount is a double from Math.Truncate, so % is
                            // a floating remainder.
                            _oItem.DrawScaleString(HLabel(_dScalePosData, oDisplayController), 
                                                    _dScalePosScreen,
                                                    Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Small,
                                                    AutoGridSettings.GridFont, moScaleColor);
                        }
                    }
                    //区切線
                    if (DrawCond.IsSeparatorVisible)
                    {
                        if (DrawCond.IsAuto)
                        {
                            // Moves half a pitch forward for the midway separator tick.
                            // _dScalePosData is recomputed from the index at the top of each pass,
                            // so this shift does not accumulate.
                            _dScalePosData = _dScalePosData + _dHGridDistance / 2;      //次
                            _dScalePosScreen = _oDrawManager.DPtoGP(new PointD(_dScalePosData, 0)).X;

                            if (!JudgeConstant.IsLessThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Left) &&
                                !JudgeConstant.IsGreaterThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Right))
                            {
                                _oItem.DrawScale(_dScalePosScreen,
                                    Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Middle,
                                    moScaleColor);
                            }
                        }
                        else
                        {
                            // Uses the same section count as the separator lines in Draw, placing
                            // middle ticks at i/count of a pitch after the current main tick.
                            var _iSeparatorCount = AdjustGridSeparatorLine(_oFrame.Bounds.Right - _oFrame.Bounds.Left, _dHGridDistance, DrawCond.HSectionCount);
                            for(var i = 1; i < _iSeparatorCount; i++)
                            {
                                var _dSeparatorPos = _dScalePosData + (i * _dHGridDistance / _iSeparatorCount);
                                _dScalePosScreen = _oDrawManager.DPtoGP(new PointD(_dSeparatorPos, 0)).X;

                                if (!JudgeConstant.IsLessThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Left) &&
                                !JudgeConstant.IsGreaterThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Right))
                                {
                                    _oItem.DrawScale(_dScalePosScreen,
                                        Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Middle,
                                        moScaleColor);
                                }
                            }
                        }
                    }

                    _iGridCount++;
                }
            }
        }
        /// <summary>
        /// Vertical counterpart of DrawHScale, with three differences. The inch halving applies
        /// whatever the axis unit is. The caption sits at the top edge, or the bottom when Y is
        /// inverted, and is shifted 4 further along screen Y. Labels come from VLabel, which does
        /// not receive the controller.
        /// </summary>
        internal void DrawVScale(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.DisplayController oDisplayController)
        {
            if (!DrawCond.IsScaleVisible)
            {
                return;
            }

            var _oDrawManager = oDisplayController.DrawManager;
            IDrawControl _oFrame = _oDrawManager.FrameLayer;
            VerticalScale _oItem = _oDrawManager.VScaleItem;

            var _dVGridDistance = 0.0;

            if (DrawCond.IsAuto)
            {
                _dVGridDistance = AutoGridSettings.CalcGridPitch(
                                                        oDisplayController.GetWithOutDpiValue(_oFrame.VZoom), 
                                                        VAxisUnit, 
                                                        VPitchBase);
                if (AutoGridSettings.DisplayUnit == Brasanor.Selrazo.Tims.SysCond.UnitChange.E_LengthUnitType.Inch)
                {
                    _dVGridDistance /= 2;
                }
            }
            else
            {
                _dVGridDistance = AdjustGridLine(_oFrame.Bounds.Bottom - _oFrame.Bounds.Top,
                                                 DrawCond.VPitch);
            }
            
            {
                // Index range from one before the top edge to one past the bottom, with the upper
                // bound excluded as in DrawHScale.
                var _iTopEdgeCount = Math.Truncate(_oFrame.Bounds.Top / _dVGridDistance) - 1;
                var _iBottomEdgeCount = Math.Truncate(_oFrame.Bounds.Bottom / _dVGridDistance) + 1;

                double _dEdge;
                if (_oDrawManager.DataYAxisSettings.IsIverted)
                {
                    _dEdge = _oFrame.Bounds.Bottom;
                }
                else
                {
                    _dEdge = _oFrame.Bounds.Top;
                }

                using (var oFont = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.FontManager.FontChange(9, FontStyle.Regular))
                {
                    _oItem.DrawUnit(oDisplayController.VUnit, _oDrawManager.DPtoGP(new PointD(0, _dEdge)).Y + 4,
                        Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Small, oFont, moScaleColor);
                }

                double _dScalePosData = 0;
                double _dScalePosScreen = 0;
                var _iGridCount = _iTopEdgeCount;
                while (_iGridCount < _iBottomEdgeCount)
                {
                    _dScalePosData = _iGridCount * _dVGridDistance;
                    _dScalePosScreen = _oDrawManager.DPtoGP(new PointD(0, _dScalePosData)).Y;


                    //目盛線
                    if (!JudgeConstant.IsLessThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Top) &&
                        !JudgeConstant.IsGreaterThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Bottom))
                    {
                        _oItem.DrawScale(_dScalePosScreen,
                            Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Small,
                            moScaleColor);

                        //目盛テキスト
                        if (JudgeConstant.IsZero(_iGridCount % DrawCond.VScalePitch))
                        {
                            _oItem.DrawScaleString(VLabel(_dScalePosData),
                                _dScalePosScreen,
                                Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Small,
                                AutoGridSettings.GridFont, moScaleColor);
                        }
                    }

                    //区切線
                    if (DrawCond.IsSeparatorVisible)
                    {
                        if (DrawCond.IsAuto)
                        {
                            // Same non-accumulating half-pitch shift as on the horizontal scale.
                            _dScalePosData = _dScalePosData + _dVGridDistance / 2;     //次
                            _dScalePosScreen = _oDrawManager.DPtoGP(new PointD(0, _dScalePosData)).Y;

                            if (!JudgeConstant.IsLessThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Top) &&
                                !JudgeConstant.IsGreaterThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Bottom))
                            {
                                _oItem.DrawScale(_dScalePosScreen,
                                    Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Middle,
                                    moScaleColor);
                            }
                        }
                        else
                        {
                            // Section count comes from the vertical range, the vertical pitch and
                            // VSectionCount, matching the horizontal separators in Draw.
                            var _iSeparatorCount = AdjustGridSeparatorLine(_oFrame.Bounds.Bottom - _oFrame.Bounds.Top, _dVGridDistance, DrawCond.VSectionCount);
                            for(var i = 1; i < _iSeparatorCount; i++)
                            {
                                var _dSeparatorPos = _dScalePosData + (i * _dVGridDistance / _iSeparatorCount);
                                _dScalePosScreen = _oDrawManager.DPtoGP(new PointD(0, _dSeparatorPos)).Y;

                                if (!JudgeConstant.IsLessThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Top) &&
                                    !JudgeConstant.IsGreaterThan(_dScalePosScreen, _oDrawManager.ActiveBounds.Bottom))
                                {
                                    _oItem.DrawScale(_dScalePosScreen,
                                        Brasanor.Selrazo.Tims.Drawing.Scale.ScaleSize.Middle,
                                        moScaleColor);
                                }
                            }
                        }
                    }

                    _iGridCount++;
                }
            }
        }
        #endregion

        #region App Dependent
        /// <summary>
        /// Subclasses format the tick labels. HLabel also receives the display controller, so it
        /// can scale the value by display settings.
        /// </summary>
        protected abstract string HLabel(double dValue, Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.DisplayController oDisplayController);
        protected abstract string VLabel(double dValue);

        /// <summary>
        /// Axis units passed to CalcGridPitch. An Angle horizontal unit also skips the inch
        /// halving.
        /// </summary>
        protected virtual E_DataUnit HAxisUnit => E_DataUnit.None;
        protected virtual E_DataUnit VAxisUnit => E_DataUnit.None;

        /// <summary>
        /// Pitch bases passed to CalcGridPitch; both default to Auto.
        /// </summary>
        protected virtual AutoGridSettings.E_PitchBase VPitchBase => AutoGridSettings.E_PitchBase.Auto;
        protected virtual AutoGridSettings.E_PitchBase HPitchBase => AutoGridSettings.E_PitchBase.Auto;

        /// <summary>
        /// Read on every draw call; the subclass owns this instance and keeps it up to date.
        /// </summary>
        protected abstract AutoGridDrawCond DrawCond { get; }
        #endregion

    }
}
