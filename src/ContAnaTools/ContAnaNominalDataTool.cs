using System;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaTools
{
	#region Nominal data tool

	/// <summary>
	/// This class provides the methods for nominal data.
	/// </summary>
	internal static class ContAnaNominalDataTool
	{
		#region internal Method

		/// <summary>
		/// Load nominal data correct digit.
		/// </summary>
		/// <param name="oTemporaryFormData">Form data(before NOMINAL_DATA process).</param>
		/// <param name="oResultFormData">Form data(after NOMINAL_DATA process).</param>
		internal static void NominalDataCorrectDigit( IFormData oTemporaryFormData, IFormData oResultFormData )
		{
			// GetTempFileName creates the file on disk, so the finally block must delete it even
			// when writing fails.
			string stTemporaryCsvFileForCorrect = Path.GetTempFileName();

			try
			{
				//Write the temporary file.
				NomWriter oNomWriter = new NomWriter();
				// The temporary form data is written first; the replace step then reads the digits
				// back from that file into the result form data.
				oNomWriter.Write( stTemporaryCsvFileForCorrect, oTemporaryFormData );

				//Replace from the temporary file.
				NomReplacement oNomReplacement = new NomReplacement();
				oNomReplacement.Replace( stTemporaryCsvFileForCorrect, oResultFormData );
			}
			catch ( Exception ex )
			{
				// Any failure in writing or replacing is wrapped in one application error code,
				// with the cause kept as the inner exception.
				throw new TimsErrorException( "E0125100", ex );
			}
			finally
			{
				File.Delete( stTemporaryCsvFileForCorrect );
			}
		}

		#endregion
	}

	#endregion
}
