/*
 * Draws a background grid that the navigation buttons cannot toggle: dashed lines at a
 * zoom-dependent pitch, with a dotted line halfway between each pair, across the visible bounds.
 * GridDrawItem reads visibility from the shared display condition and reads the pitch from
 * NomDataEditorGridSettings. That class picks a base pitch by the current length unit and divides
 * it by a scale that GridPitchScale derives from the zoom. Draw records the visibility and base
 * pitch it used, and CheckUpdates compares them with the current values to decide whether to ask
 * for a redraw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.GridPitch;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems
{
    
    using System;

    using Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond;

    using IDrawControl = Tims.Drawing.IDrawControl;

    /// <summary>
    /// ガイドラインの描画アイテム
    /// ナビゲーションボタンで有効無効を切り替えられない
    /// </summary>
    internal class GridDrawItem : IDrawItem
    {
        #region member
        private NomEditDisplayCond moCondRef;
        private Color moGridColor;
        private bool mtIsVisible;
        private double mdGridPitch;
        #endregion

        #region IDrawItem メンバー
        public GridDrawItem(NomEditDisplayCond oCond)
        {
            moCondRef = oCond;
            mtIsVisible = true;
            moGridColor = Color.Gray;
            mdGridPitch = NomDataEditorGridSettings.GridPitch;
        }

        public bool CheckUpdates()
        {
            // Compares against the base pitch saved by the last Draw, so switching the length unit
            // between millimetres and inches triggers a redraw.
            if (mdGridPitch != NomDataEditorGridSettings.GridPitch)
            {
                return true;
            }

            if (mtIsVisible != moCondRef.DisplayGrid)
            {
                return true;
            }

            return false;
        }

        public void Draw(IDrawControl oContext)
        {
            // クリアしてから描画
            oContext.Clear();

            // Saving these before drawing is what lets CheckUpdates report false until the display
            // condition or the unit changes again.
            mtIsVisible = moCondRef.DisplayGrid;
            moGridColor = Color.Gray;
            mdGridPitch = NomDataEditorGridSettings.GridPitch;

            if (mtIsVisible)
            {
                // The horizontal and vertical pitches are computed separately because each takes
                // its own zoom, HZoom or VZoom.
                double dGridX = NomDataEditorGridSettings.CalcGridPitch(oContext.HZoom);
                double dGridZ = NomDataEditorGridSettings.CalcGridPitch(oContext.VZoom);

                // V12:表示グリッドピッチ：ガイドライン４グリッド＋ガイドライン２グリッド
                if (NomDataEditorGridSettings.DisplayUnit == E_LengthUnitType.Inch)
                {
                    dGridX /= 2;
                    dGridZ /= 2;
                }


                // グリッド表示開始Index
                var dStartX = Math.Truncate(oContext.Bounds.Left / dGridX) - 1;
                var dEndX = Math.Truncate(oContext.Bounds.Right / dGridX) + 1;
                var dStartZ = Math.Truncate(oContext.Bounds.Top / dGridZ) - 1;
                var dEndZ = Math.Truncate(oContext.Bounds.Bottom / dGridZ) + 1;

                double dGlid = 0;
                for (var dIdx = dStartX; dIdx < dEndX; ++dIdx)
                {
                    // dGlid is reused: first for the dashed line at the index, then for the same
                    // value plus half a pitch for the dotted line.
                    dGlid = dIdx * dGridX;
                    oContext.DrawInfiliteVerticalLine(dGlid, moGridColor, 1.0f, DashStyle.Dash);
                    dGlid += dGridX / 2;
                    oContext.DrawInfiliteVerticalLine(dGlid, moGridColor, 1.0f, DashStyle.Dot);
                }

                for (var dIdx = dStartZ; dIdx < dEndZ; ++dIdx)
                {
                    dGlid = dIdx * dGridZ;
                    oContext.DrawInfiniteHorizontalLine(dGlid, moGridColor, 1.0f, DashStyle.Dash);
                    dGlid += dGridZ / 2;
                    oContext.DrawInfiniteHorizontalLine(dGlid, moGridColor, 1.0f, DashStyle.Dot);
                }
            }
        }
        #endregion

    } // end GridDrawItem

    /// <summary>
    /// ガイドライン共通項目を格納する
    /// </summary>
    internal static class NomDataEditorGridSettings
    {
        #region property
        /// <summary>
        /// Base pitches in the current length unit; CalcGridPitch divides the one matching the unit
        /// by the zoom scale.
        /// </summary>
        private static double GridPitchMm = 10000;
        private static double GridPitchInch = 25400;

        internal static float GridFontSize = 9;

        /// <summary>
        /// Passed unchanged to GridPitchScale.Calc with every zoom.
        /// </summary>
        private static int[] CriticalValues = new int[] { 1, 2, 4, 5 };
        #endregion

        #region methods
        /// <summary>
        /// グリッドピッチを返します
        /// LengthUnit単位です
        /// </summary>
        internal static double GridPitch
        {
            get
            {
                return UnitManager.LengthUnit == E_LengthUnitType.Millimeter ? GridPitchMm : GridPitchInch;
            }
        }

        /// <summary>
        /// 長さの単位を返します
        /// </summary>
        internal static E_LengthUnitType DisplayUnit
        {
            get
            {
                return UnitManager.LengthUnit;
            }
        }

        /// <summary>
        /// 現在のズームに対応するグリッドピッチスケールを返します
        /// </summary>
        /// <param name="dTargetZoom"></param>
        /// <returns></returns>
        internal static double CalcGridPitchScale(double dTargetZoom)
        {
            return GridPitchScale.Calc(dTargetZoom, CriticalValues);
        }

        /// <summary>
        /// 現在のズームに対応する実際のグリッドピッチを返します
        /// </summary>
        /// <param name="dTargetZoom"></param>
        /// <returns></returns>
        internal static double CalcGridPitch(double dTargetZoom)
        {
            return (DisplayUnit == E_LengthUnitType.Millimeter ? GridPitchMm : GridPitchInch) / CalcGridPitchScale(dTargetZoom);
        }
        #endregion
    }
}
