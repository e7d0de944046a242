/*
 * Works out grid pitches and holds the conditions used to draw grids. AutoGridSettings divides a
 * base pitch of 10000 or 25400 by a zoom-dependent scale from GridPitchScale.Calc, using the steps
 * 1, 2, 4 and 5. It then converts the result into the data unit. Because the Micron case leaves
 * the value unchanged and the Millimetre case divides by 1000, the base pitches are in microns: 10
 * mm and 1 inch. The base is chosen from the requested pitch type, and for Auto from
 * UnitManager.LengthUnit at call time. AutoGridDrawCond is a plain holder of grid, separator and
 * scale settings whose setters store values without checks or notifications.
 */
using System;
using System.Drawing;

using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.Drawing.Grid
{
    static class AutoGridSettings
    {
        /// <summary>
        /// グリッドの種類を表します。
        /// </summary>
        internal enum E_PitchBase
        {
            /// <summary>
            /// Auto means the base pitch follows the current length unit instead of a fixed choice.
            /// </summary>
            Auto,
            mm,
            Inch,
        }

        /// <summary>
        /// 10mm幅グリッド
        /// </summary>
        private const double GridPitchMm = 10000;

        /// <summary>
        /// 1inch幅グリッド
        /// </summary>
        private const double GridPitchInch = 25400;

        /// <summary>
        /// グリッド描画用のフォント
        /// </summary>
        internal static Font GridFont = FontManager.FontChange(8.0f, FontStyle.Regular);

        /// <summary>
        /// グリッド描画のピッチを決める基準値
        /// </summary>
        private static int[] CriticalValues = new int[] { 1, 2, 4, 5 };

        /// <summary>
        /// グリッドのピッチを求める
        /// </summary>
        /// <param name="ePitchBase">グリッドの種類</param>
        /// <returns>グリッドのピッチ</returns>
        internal static double GridPitch(E_PitchBase ePitchBase)
        {
            // Auto reads UnitManager.LengthUnit on every call, so the result follows the current
            // unit setting; any unit other than mm yields the inch pitch. The default branch
            // covers Inch and any other value.
            switch (ePitchBase)
            {
                case E_PitchBase.Auto:
                    if (UnitManager.LengthUnit == E_LengthUnitType.mm)
                        return GridPitchMm;

                    return GridPitchInch;

                case E_PitchBase.mm:
                    return GridPitchMm;

                default:
                    return GridPitchInch;
            }
        }

        /// <summary>
        /// 表示単位
        /// </summary>
        internal static E_LengthUnitType DisplayUnit
        {
            get
            {
                // Mirrors UnitManager.LengthUnit directly, so it changes whenever that setting
                // changes.
                return UnitManager.LengthUnit;
            }
        }

        /// <summary>
        /// グリッド残を適切な値にするための調整
        /// </summary>
        /// <param name="dTargetZoom">倍率</param>
        /// <returns>調整値</returns>
        private static double CalcGridPitchScale(double dTargetZoom)
        {
            // The scale comes entirely from GridPitchScale.Calc, given the zoom and the step
            // values 1, 2, 4 and 5; the pitch is divided by it.
            return Brasanor.Selrazo.Calc2d.Calc.GridPitch.GridPitchScale.Calc(dTargetZoom, AutoGridSettings.CriticalValues);
        }

        /// <summary>
        /// グリッドのピッチを倍率とデータ単位から求める
        /// </summary>
        /// <param name="dTargetZoom">倍率</param>
        /// <param name="eDataUnit">データ単位</param>
        /// <param name="ePitchBase">グリッドの種類</param>
        /// <returns>グリッドのピッチ</returns>
        internal static double CalcGridPitch(double dTargetZoom, E_DataUnit eDataUnit, E_PitchBase ePitchBase)
        {
            // The initial 0 is always overwritten by one of the two branches below.
            double dAnswer = 0;

            // Radian data always uses the 10000 base, whatever ePitchBase requests, so angle grids
            // do not depend on the inch or mm choice.
            if (eDataUnit == E_DataUnit.Radian)
            {
                dAnswer = AutoGridSettings.GridPitch(E_PitchBase.mm) / CalcGridPitchScale(dTargetZoom);
            }
            else
            {
                dAnswer = AutoGridSettings.GridPitch(ePitchBase) / CalcGridPitchScale(dTargetZoom);
            }

            switch (eDataUnit)
            {
                case E_DataUnit.Millimetre:
                    // Converts microns to millimetres; with a scale of 2, 10000 / 2 = 5000 microns
                    // becomes 5.
                    dAnswer /= 1e3;
                    break;
                case E_DataUnit.Radian:
                    // The divisor is 180 × 1000 / π, about 57295.78, so a base of 10000 with a
                    // scale of 1 becomes 10000 / 57295.78 ≈ 0.1745, which is π/18 radians or 10
                    // degrees.
                    dAnswer /= (180.0d * 1e3 / Math.PI);
                    break;

                // Micron values are already in the base unit; any unit not listed also falls
                // through and is returned unconverted.
                case E_DataUnit.Micron:
                    break;
            }

            return dAnswer;
        }
    }

    /// <summary>
    /// コントロール上に表示される一部の文字,図形の描画条件
    /// </summary>
    internal class AutoGridDrawCond
    {
        /// <summary>
        /// 目盛り間隔（横）
        /// </summary>
        private double mdHPitch;

        /// <summary>
        /// 目盛り間隔（高さ）
        /// </summary>
        private double mdVPitch;

        /// <summary>
        /// 自動なのかフリーなのか
        /// </summary>
        private bool mtIsAuto;

        /// <summary>
        /// グリッド表示
        /// </summary>
        private bool mtIsGridVisible;

        /// <summary>
        /// グリッド表示色
        /// </summary>
        private Color moGridColor;

        /// <summary>
        /// グリッド描画スタイル
        /// </summary>
        private System.Drawing.Drawing2D.DashStyle meGridStyle;

        /// <summary>
        /// グリッド幅
        /// </summary>
        private float mfGridWidth;

        /// <summary>
        /// 区分表示
        /// </summary>
        private bool mtIsSeparatorVisible;

        /// <summary>
        /// 区分表示色
        /// </summary>
        private Color moSeparatorColor;

        /// <summary>
        /// 区分描画スタイル
        /// </summary>
        private System.Drawing.Drawing2D.DashStyle meSeparatorStyle;

        /// <summary>
        /// 区分幅
        /// </summary>
        private float mfSeparatorWidth;

        /// <summary>
        /// 区画数(垂直方向)
        /// </summary>
        private int miVSectionCount;

        /// <summary>
        /// 区画数(水平方向)
        /// </summary>
        private int miHSectionCount;

        /// <summary>
        /// 目盛表示
        /// </summary>
        private bool mtIsScaleVisible;

        /// <summary>
        /// 目盛り間隔
        /// </summary>
        private int miHScalePitch;

        /// <summary>
        /// 目盛り間隔
        /// </summary>
        private int miVScalePitch;

        /// <summary>
        /// 目盛り間隔（横）
        /// </summary>
        public double HPitch
        {
            get { return mdHPitch; }
            set 
            {
                // Stored as given: zero, negative or NaN pitches are not rejected here.
                mdHPitch = value;
                
            }
        }

        /// <summary>
        /// 目盛り間隔（高さ）
        /// </summary>
        public double VPitch
        {
            get { return mdVPitch; }
            set 
            {
                mdVPitch = value;
                
            }
        }

        /// <summary>
        /// 自動なのかフリーなのか
        /// </summary>
        public bool IsAuto
        {
            get { return mtIsAuto; }
            set 
            {
                // Only records the flag; recomputing pitches in automatic mode is left to whoever
                // reads it.
                mtIsAuto = value;
                
            }
        }

        /// <summary>
        /// グリッド表示
        /// </summary>
        public bool IsGridVisible
        {
            get { return mtIsGridVisible; }
            set 
            {
                // Visibility, color, style and width are independent values; hiding the grid does
                // not reset the others.
                mtIsGridVisible = value;
                
            }
        }

        /// <summary>
        /// グリッド表示色
        /// </summary>
        public Color GridColor
        {
            get { return moGridColor; }
            set 
            {
                moGridColor = value;
                
            }
        }

        /// <summary>
        /// グリッド描画スタイル
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle GridStyle
        {
            get { return meGridStyle; }
            set 
            {
                meGridStyle = value;
                
            }
        }

        /// <summary>
        /// グリッド幅
        /// </summary>
        public float GridWidth
        {
            get { return mfGridWidth; }
            set 
            {
                mfGridWidth = value;
                
            }
        }

        /// <summary>
        /// 区分表示
        /// </summary>
        public bool IsSeparatorVisible
        {
            get { return mtIsSeparatorVisible; }
            set 
            {
                // Separator settings are kept apart from grid settings, so separators can be shown
                // with a different color, style and width.
                mtIsSeparatorVisible = value;
                
            }
        }

        /// <summary>
        /// 区分表示色
        /// </summary>
        public Color SeparatorColor
        {
            get { return moSeparatorColor; }
            set 
            {
                moSeparatorColor = value;
                
            }
        }

        /// <summary>
        /// 区分描画スタイル
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle SeparatorStyle
        {
            get { return meSeparatorStyle; }
            set 
            {
                meSeparatorStyle = value;
                
            }
        }

        /// <summary>
        /// 区分幅
        /// </summary>
        public float SeparatorWidth
        {
            get { return mfSeparatorWidth; }
            set 
            {
                mfSeparatorWidth = value;
                
            }
        }

        /// <summary>
        /// 区画数(垂直方向)
        /// </summary>
        public int VSectionCount
        {
            get { return miVSectionCount; }
            // Section counts accept any int, including zero or negative values, with no check.
            set { miVSectionCount = value; }
        }

        /// <summary>
        /// 区画数(水平方向)
        /// </summary>
        public int HSectionCount
        {
            get { return miHSectionCount; }
            set { miHSectionCount = value; }
        }

        /// <summary>
        /// 目盛表示
        /// </summary>
        public bool IsScaleVisible
        {
            get { return mtIsScaleVisible; }
            set 
            {
                mtIsScaleVisible = value;
                
            }
        }

        /// <summary>
        /// 目盛り間隔
        /// </summary>
        public int HScalePitch
        {
            get { return miHScalePitch; }
            // These scale pitches are integers, unlike the double HPitch and VPitch, and are
            // stored unchecked.
            set { miHScalePitch = value; }
        }

        /// <summary>
        /// 目盛り間隔
        /// </summary>
        public int VScalePitch
        {
            get { return miVScalePitch; }
            set { miVScalePitch = value; }
        }
    }
}
