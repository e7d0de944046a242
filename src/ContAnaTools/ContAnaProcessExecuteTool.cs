using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaTools
{
	#region Class of process excute tool

	/// <summary>
	/// This class provides the methods for excute processing.
	/// </summary>
	internal static class ContAnaProcessExecuteTool
	{
		#region internal Method

		/// <summary>
		/// Is it existed data of calulated form?
		/// </summary>
		/// <param name="iFormNumber">The number to identify data of calcuated form.</param>
		/// <param name="oCalcPointBuffer">Calcuated point buffer.</param>
		/// <returns>Existed data of specified form.(true:existed / false:non-existed)</returns>
		internal static bool IsExistForm( int iFormNumber, CalcPointBuffer oCalcPointBuffer )
		{
			// This is a linear scan over the whole buffer, so callers that probe many form numbers
			// pay once per number.
			for ( int i = 0; i < oCalcPointBuffer.Count; i++ )
			{
				// The first point with a matching form number is enough to report the form as
				// present.
				if ( oCalcPointBuffer[i].FormNumber == iFormNumber )
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Make list of numbers to identify data of calcuated form.
		/// </summary>
		/// <param name="oCalcPointBuffer">Calcuated point buffer.</param>
		/// <returns>List of numbers to identify data of calcuated form.</returns>
		internal static List<int> FormNumberList( CalcPointBuffer oCalcPointBuffer )
		{
			// An empty buffer gives an empty list.
			List<int> oFormNumberList = new List<int>();

			// Only form numbers 0 to 10, both ends included, are probed; forms with numbers
			// outside that range never appear in the list.
			for ( int i = 0; i <= 10; i++ )
			{
				if ( IsExistForm( i, oCalcPointBuffer ) )
				{
					// The list comes out in ascending order with no duplicates, because each
					// number is probed once.
					oFormNumberList.Add( i );
				}
			}

			return oFormNumberList;
		}

		/// <summary>
		/// Make FormDataCollectionList for transfering of reference form data.
		/// </summary>
		/// <param name="oContAnaManager">It is a class that handles the calculations.</param>
		/// <returns>Data collection list.</returns>
		internal static FormDataCollectionList MakeFormDataCollectionList( ContAnaManager oContAnaManager )
		{
			FormDataCollectionList oFormDataList = new FormDataCollectionList();

			// Index 0 is skipped, so only forms from index 1 up can become reference data.
			for ( int j = 1; j < oContAnaManager.FormDataManager.FormDataInfoList.Count; j++ )
			{
				// The selected form is left out because it is the one being processed, not a
				// reference; a form is included only if its rectangle is displayed and it holds
				// rectangle points.
				if ( j != oContAnaManager.FormDataManager.SelectFormNumber &&
					 oContAnaManager.FormDataManager.FormDataInfoList[j].RectDisplayFlag &&
					 oContAnaManager.FormDataManager.FormDataInfoList[j].IsRectPointList )
				{
					string oRefFormData = FormDataResManager.GetFormDataResKey( j );
					// Each reference form is stored with its own index so the receiver can tell
					// which form it came from.
					oFormDataList.Add( oRefFormData, j );
				}
			}

			return oFormDataList;
		}

		#endregion
	}

	#endregion
}
