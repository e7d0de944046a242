// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// A cursor position for the status bar: X, Z (and A, R) of the point, and its offset when there is one.
    /// </summary>
    public partial class CursorPositionEventArgs : EventArgs
    {
        #region Constructors
        /// <summary>
        /// Makes a position without a point (shown as empty).
        /// </summary>
        protected CursorPositionEventArgs()
        {
        }

        /// <summary>
        /// Makes a position from its values (X, Z[, A, R]) and its offset values (null when there is no offset).
        /// </summary>
        protected CursorPositionEventArgs(double[] dPoint, double[] dDelta)
        {
            this.Point = dPoint;
            this.Delta = dDelta;
        }
        #endregion

        #region Properties
        /// <summary>X, Z[, A, R] of the point (null: no point).</summary>
        private double[] Point { get; }
        /// <summary>Offset values (null: no offset).</summary>
        private double[] Delta { get; }
        /// <summary>From where an offset is measured.</summary>
        public E_DeltaDisplay DeltaDisplay { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The position as text: the offset for the offset kinds (when there is one), A and R (A first) for the angle kinds, which the manual input calls the reverse kinds, and for a polar point (its X the angle, its Z the radius).
        /// </summary>
        public string PointString(E_CursorPositionType eType)
        {
            if (this.Point == null)
            {
                return string.Empty;
            }
            bool ltDelta = this.Delta != null && (eType == E_CursorPositionType.Delta || eType == E_CursorPositionType.ReverseDelta
                || eType == E_CursorPositionType.DeltaToLeftClick || eType == E_CursorPositionType.DeltaToRightClick
                || eType == E_CursorPositionType.DeltaXZ || eType == E_CursorPositionType.DeltaAR);
            double[] ldValues = ltDelta ? this.Delta : this.Point;
            bool ltAR = this is CursorPositionPolarEventArgs || ldValues.Length > 2 && (eType == E_CursorPositionType.AR || eType == E_CursorPositionType.DeltaAR || eType == E_CursorPositionType.R_F);
            string lsFirst = ltAR ? Shown("A", ldValues[ldValues.Length - 2], UnitManager.E_ValueType.Angle) : Shown("X", ldValues[0], UnitManager.E_ValueType.X);
            string lsSecond = ltAR ? Shown("R", ldValues[ldValues.Length - 1], UnitManager.E_ValueType.Radius) : Shown("Z", ldValues[1], UnitManager.E_ValueType.Z);
            string lsPrefix = ltDelta ? "d" : "";
            return lsPrefix + lsFirst + "  " + lsPrefix + lsSecond;
        }

        /// <summary>
        /// "name: value unit" in the shown unit of the kind.
        /// </summary>
        private static string Shown(string sName, double dValue, UnitManager.E_ValueType eType)
        {
            IUnitChange loUnit = UnitManager.UnitChange(eType);
            return sName + ": " + loUnit.ToSystemString(dValue) + loUnit.UnitString;
        }
        #endregion
    }
}
