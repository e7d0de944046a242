/*
 * Writes interpolated polar points as a fixed-width text table, staged through two temporary
 * files. The constructor creates a temporary file for the target name, derives a second one from
 * it and opens a writer there; each AddData call appends one numbered row to that second file.
 * EndProcedure has to be called once, after the last point. It closes the row writer and writes
 * the measurement info, the interpolation summary and the column header into the first temporary
 * file. It then copies the rows after them, deletes the row file and calls Copy on the first.
 * Staging the rows lets the summary, written above them, state the final row count.
 */
using System.IO;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;
using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.FormPrintAR
{
	/// <summary>
	/// ファイル書き出しするクラス
	/// </summary>
	public class FormPrintARInterpolationReceiver : IInterpolationReceiver
	{

		/// <summary>
		/// 補間数のカウンター
		/// </summary>
		private int iCounter;

		/// <summary>
		/// 最後に書き出すテンポラリファイル
		/// </summary>
		private WriteTemporaryFile moTempFile;

		/// <summary>
		/// 座標を書き出しているテンポラリファイル
		/// </summary>
		private WriteTemporaryFile moTempFileForPointData;

		/// <summary>
		/// 書込先
		/// </summary>
		private StreamWriter moWriter;

		/// <summary>
		/// 解析条件
		/// </summary>
		private InterpolationFileOutputPolarCond moInterpolationCond;

		private CreateFileMakeHeader moCreateFileMakeHeader = new CreateFileMakeHeader();

		/// <summary>
		/// 補間クラス
		/// </summary>
		/// <param name="sFileName">書込ファイル名</param>
		/// <param name="oInterpolationCond">解析条件</param>
		public FormPrintARInterpolationReceiver(string sFileName, InterpolationFileOutputPolarCond oInterpolationCond)
		{
			//テンポラリファイル作成
			moTempFile = new WriteTemporaryFile(sFileName);
			// The row file is a temporary file derived from moTempFile's own temporary name, not
			// from the target; the writer opened next belongs to it until EndProcedure.
			moTempFileForPointData = new WriteTemporaryFile(moTempFile.TemporaryFileName);
			//書込先
			moWriter = FileOpen.OpenWriteText(moTempFileForPointData.TemporaryFileName, false, false);

			moInterpolationCond = oInterpolationCond;
		}

		#region IInterpolationReceiver メンバ

		/// <summary>
		/// 補間点ごとの処理
		/// </summary>
		/// <param name="dX"></param>
		/// <param name="dZ"></param>
		/// <param name="dA"></param>
		/// <param name="dR"></param>
		/// <param name="dDiff"></param>
		/// <returns></returns>
		public bool AddData(double dX, double dZ, double dA, double dR, double dDiff)
		{
			string sLine = string.Empty;
			ValueA oValueA = new ValueA();
			oValueA.Actual = dA;

			// Row numbers are 1-based and never reset, so the first call writes 1 and numbering
			// runs on across sections.
			int iNumber = iCounter + 1;
			// X, Z and R go through UMtoMMorInch, are rounded to 7 digits by ToRoundString and
			// then given the default decimal separator.
			string sX = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dX), 7));
			string sZ = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dZ), 7));
			string sA = DecimalSeparator.ToDefaultDecSeparator(oValueA.ActualToSystemString);
			string sR = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dR), 7));
			// The angle text is made plain: each UnitStringDefine.Degree83 and each ' become '.',
			// and every " is removed; Get_PitchValue does the same to the A pitch.
			sA = sA.Replace(UnitStringDefine.Degree83, ".");
			sA = sA.Replace("'", ".");
			sA = sA.Replace("\"", "");

			string sDifference = string.Empty;
			// double.MaxValue means there is no difference value, and the Diff column is then left
			// blank.
			if (dDiff != double.MaxValue)
			{
				sDifference = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(dDiff), 7));
			}

			//"    No      X         Z         A         R (CL)    Diff"
			sLine = string.Format("{0,6}{1,13}{2,13}{3,13}{4,13}{5,13}",
				iNumber, sX, sZ, sA, sR, sDifference);

			// The number is right-aligned in 6 characters and each other value in 13, matching the
			// MakeHeader widths; a longer value is not cut and pushes later columns right.
			moWriter.WriteLine(sLine);
			iCounter++;

			//読み込み可能件数(200万件読み込み出来る)
			//書込み件数は21byte(改行込み)
			//200万/21＝95238
			//余裕を持って合計45万件出てたら打ち切り
			if (iCounter > 450000)
			{
				// The row is written and counted before this check, so 450001 rows are in the file
				// when false is first returned.
				return false;
			}
			return true;
		}

		/// <summary>
		/// 補間終了時の終了処理
		/// </summary>
		/// <returns></returns>
		public void EndProcedure(BaseContAnaProcess oBaseContAnaProcess)
		{
			//計測データ情報　と　座標が書き込まれているHEADERはメモリーにあるデータ
			//補間座標は、テンポラリファイルに入っている　これ"moTempFileForPointData"が大きくなる事があるので
			//個別は別にしていた

			moWriter.Close();
			// The row writer must be closed before this reassignment so its rows can be read back
			// below; from here moWriter writes the first temporary file.
			moWriter = FileOpen.OpenWriteText(moTempFile.TemporaryFileName, false, false);

			//計測データの情報
			//計測開始座標：[X:****.******  Z:****.******  θ:****.******  ]
			//計測終了座標：[X:****.******  Z:****.******  θ:****.******  ]
			string sLine = moCreateFileMakeHeader.MakeMeasureDataInfo("Res_MeasureDataOutput", oBaseContAnaProcess);
			moWriter.Write(sLine);
			moWriter.Write(Environment.NewLine);
			moWriter.Write(Environment.NewLine);

			//補間情報
			//補間数：****************  補間：角度補間Ａ
			//ピッチ：****.******
			sLine = MakeInterpolationInfo(iCounter, moInterpolationCond.Type);
			moWriter.Write(sLine);

			moWriter.Write(Environment.NewLine);
			moWriter.Write(Environment.NewLine);
			//HEADER
			sLine = MakeHeader();
			moWriter.WriteLine( sLine );

			//いつもとは違うテンポラリファイルの最後に書き込みます
			using (StreamReader oReader = FileOpen.OpenReadText(moTempFileForPointData.TemporaryFileName))
			{
				// The do-while also writes the null returned at end of file, and WriteLine(null)
				// writes a bare newline, so one empty line follows the copied rows; an empty row
				// file yields only that line.
				do
				{
					sLine = oReader.ReadLine();
					moWriter.WriteLine(sLine);
				} while (sLine != null);
			}
			//テンポラリファイルを消す
			File.Delete(moTempFileForPointData.TemporaryFileName);
			// Closed before Copy so the first temporary file holds everything written above when
			// it is copied.
			moWriter.Close();
			//指定したファイル名でコピー作成
			moTempFile.Copy();
		}
		#endregion
	
		/// <summary>
		/// ASCII形式の書込ヘッダを作成する
		/// </summary>
		/// <returns></returns>
		private string MakeHeader()
		{
			string sRet = string.Empty;
			// Each heading is centred in the same width as its row column, 6 then 13; the A and R
			// headings join two resource strings with '.'.
			sRet += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Number"), 6);
			sRet += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_X"), 13);
			sRet += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Z"), 13);
			sRet += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Angle") + "." + ResManager.GetString("Res_A"), 13);
			sRet += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_RectAngle") + "." + ResManager.GetString("Res_R"), 13);
			sRet += moCreateFileMakeHeader.PadCenterSpace(ResManager.GetString("Res_Difference"), 13);		
			return sRet;
		}

		/// <summary>
		/// ASCII形式で補間確認情報を作成する
		/// </summary>
		/// <param name="iInterpolationSize"></param>
		/// <param name="eInterpolationType"></param>
		/// <returns></returns>
		private string MakeInterpolationInfo(int iInterpolationSize, InterpolationFileOutputPolarCond.E_PolarType eInterpolationType)
		{
			string sRet = string.Empty;

			//補間点数
			sRet += moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_InterpolationCount"), 20);
			sRet += ": ";
			//数字を左揃え
			sRet += string.Format("{0,-14}", iInterpolationSize);

			//補間処理
			sRet += moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_Interpolation"), 20);
			sRet += ": ";
			// The type's display text comes from the resource key in the EnumResKeyAttribute on
			// the E_PolarType value.
			string sType = ResManager.GetString(Attributes.EnumResKeyAttribute.GetResKeyAttribute(eInterpolationType).ResKey);
		
			sRet += sType;
			sRet += Environment.NewLine;

			//ピッチ
			if (eInterpolationType.Equals(InterpolationFileOutputPolarCond.E_PolarType.Afixed))
			{
				sRet += moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_Apitch"), 20);
				sRet += ": ";
				sRet += string.Format("{0,-13}", Get_PitchValue(Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.PolarItemA_Fixed));
			}
			else if (eInterpolationType.Equals(InterpolationFileOutputPolarCond.E_PolarType.Rfixed))
			{
				sRet += moCreateFileMakeHeader.PadLeftSpace(ResManager.GetString("Res_Rpitch"), 20);
				sRet += ": ";
				sRet += string.Format("{0,-13}", Get_PitchValue(Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.PolarItemR_Fixed));
			}

			return sRet;
		}

		/// <summary>
		/// ピッチ情報を返す
		/// </summary>
		/// <returns></returns>
		private string Get_PitchValue(Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType eInterpolationType)
		{
			string sPitchInfo = string.Empty;

			// MakeInterpolationInfo only passes PolarItemA_Fixed or PolarItemR_Fixed. A types
			// render moInterpolationCond.A as angle text, R fixed renders R converted like the row
			// values, and every other type yields an empty string.
			switch (eInterpolationType)
			{
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.PolarItemA_MistakenMapping:	//角度補間・誤差マッピング法
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.PolarItemA_Fixed:	//角度補間・指定間隔法
                    ValueA oValueA = new ValueA();
                    oValueA.Actual = moInterpolationCond.A;
					sPitchInfo = DecimalSeparator.ToDefaultDecSeparator(oValueA.ActualToSystemString);
					sPitchInfo = sPitchInfo.Replace(UnitStringDefine.Degree83, ".");
					sPitchInfo = sPitchInfo.Replace("'", ".");
					sPitchInfo = sPitchInfo.Replace("\"", "");
					break;
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.PolarItemR_Fixed:	//極座標補間・指定間隔法
					sPitchInfo = DecimalSeparator.ToDefaultDecSeparator(UnitChangeFunction.ToRoundString(ContAnaUnitTool.UMtoMMorInch(moInterpolationCond.R), 7));
					break;
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.PolarItemR_MistakenMapping:	//極座標補間・誤差マッピング法
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.RectItemX_Mapping:	//Ｘ軸補間
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.RectItemZ_Mapping:	//Ｚ軸補間
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.NearCalc_Mapping:	//近似法
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.DataSizeTypeMAX_1:
				case Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType.DataSizeTypeMAX:
				default:
					//ここ入ってたらバグ
					sPitchInfo = string.Empty;
					break;
			}

			return sPitchInfo;
		}
	}
}
