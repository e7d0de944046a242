using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaTools
{
	#region  unit changeing tool

	/// <summary>
	/// This class provides the methods for unitchanging while computing.
	/// </summary>
	internal static class ContAnaUnitTool
	{
		#region Public Method

		/// <summary>
		/// Change unit of length.
		/// </summary>
		/// <param name="dValue">The value of length(um).</param>
		/// <returns>The value of length (mm / inch).</returns>
		internal static double UMtoMMorInch(double dValue)
		{
			// The branch rests only on the current global length unit, so any unit that is not
			// millimetre is converted as inch.
			if (UnitManager.LengthUnit == E_LengthUnitType.Millimeter)
			{
				// Callers that convert back with MMorInchtoUM get the original micrometre value
				// only if the global unit has not changed in between.
				return UnitChangeFunction.UMToMM( dValue );
			}
			else
			{
				return UnitChangeFunction.UMToInch( dValue );
			}
		}

		/// <summary>
		/// Change unit of length.
		/// </summary>
		/// <param name="dValue">The value of length(mm / inch).</param>
		/// <returns>The value of length (um).</returns>
		internal static double MMorInchtoUM(double dValue)
		{
			// Inverse of UMtoMMorInch under the same rule: anything that is not millimetre is
			// treated as inch.
			if ( UnitManager.LengthUnit == E_LengthUnitType.Millimeter )
			{
				return UnitChangeFunction.MMToUM( dValue );
			}
			else
			{
				return UnitChangeFunction.InchToUM( dValue );
			}
		}

		/// <summary>
		/// Make string of value.
		/// </summary>
		/// <param name="eValueType">Type of the value.</param>
		/// <param name="dValue">The value.</param>
		/// <returns>String which represets the value.</returns>
		internal static string ValueTypeToStandardValue(Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager.E_ValueType eValueType, double dValue)
		{
			// Value types with no case here, and any type added later, return an empty string
			// rather than throwing.
			string stResult = string.Empty;

			switch (eValueType)
			{
				// Every length-like type is rounded to 7 digits in the user's unit, so an inch
				// value keeps enough resolution after dividing down from micrometres.
				case UnitManager.E_ValueType.Length:
				case UnitManager.E_ValueType.Distance:
				case UnitManager.E_ValueType.CenterInterval:
				case UnitManager.E_ValueType.PointInterval:
				case UnitManager.E_ValueType.pp_PointInterval:
					if( UnitManager.LengthUnit == E_LengthUnitType.Millimeter )
					{
						stResult = UnitChangeFunction.ToRoundString( UnitChangeFunction.UMToMM(dValue), 7 );
					}
					else
					{
						stResult = UnitChangeFunction.ToRoundString(UnitChangeFunction.UMToInch(dValue), 7 );
					}
					break;
				// Bin grid length and zoom pixel take their own converter's system value, not the
				// millimetre or inch rule above, and round to 4 digits.
				case UnitManager.E_ValueType.BinGridLength:
					{
						double dBinGridLength = UnitManager.UnitChange(UnitManager.E_ValueType.BinGridLength).ToSystem( dValue );
						stResult = UnitChangeFunction.ToRoundString( dBinGridLength, 4 );
					}
					break;
                case UnitManager.E_ValueType.Zoom_Pixel:
                    {
                        double dZoom_Pixel = UnitManager.UnitChange(UnitManager.E_ValueType.Zoom_Pixel).ToSystem(dValue);
                        stResult = UnitChangeFunction.ToRoundString(dZoom_Pixel, 4);
                    }
                    break;
				// Angle, percent and rankings are formatted as given, with no unit conversion.
				case UnitManager.E_ValueType.Angle:
					stResult = UnitChangeFunction.ToRoundString( dValue, 2 );
					break;
				case UnitManager.E_ValueType.Percent:
					stResult = UnitChangeFunction.ToRoundString( dValue, 7 );
					break;
				case UnitManager.E_ValueType.Rankings:
					// With 0 digits a ranking is shown as a whole number.
					stResult = UnitChangeFunction.ToRoundString( dValue, 0 );
					break;
			}
			return stResult;
		}

		#endregion
	}

	#endregion
}
