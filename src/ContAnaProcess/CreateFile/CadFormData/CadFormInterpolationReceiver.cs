/*
 * Collects interpolated points as a 2D point array for CAD output, converting each X and Z value
 * from micrometres as it arrives. The CAD file type given to the constructor picks the converter
 * for every point: Dxf uses ContAnaUnitTool.UMtoMMorInch, and any other type uses
 * UnitChangeFunction.UMToMM. The interpolation calls AddData once per point, and ToPointArray
 * afterwards returns what oMaker has gathered; dA, dR and dDiff are not stored.
 */
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CadFileType;
using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.CadFormData
{
	/// <summary>
	/// ファイル書き出しするクラス
	/// </summary>
	public class CadFormInterpolationReceiver : IInterpolationReceiver
	{

		/// <summary>
		/// 補間数のカウンター
		/// </summary>
		private int iCounter;

		/// <summary>
		/// 補間クラス
		/// </summary>
		/// <param name="eType">CADファイルタイプ</param>
		public CadFormInterpolationReceiver(CadFileTypeCond.E_CadFileType eType)
		{
			meType = eType;
		}

		private CadFileTypeCond.E_CadFileType meType;

		private PointArray2dMaker oMaker = new PointArray2dMaker();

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
			//数値変換(μm→mmの変換)
			if (meType.Equals(CadFileTypeCond.E_CadFileType.Dxf))
			{
				oMaker.Add(new Point2d(ContAnaUnitTool.UMtoMMorInch(dX), ContAnaUnitTool.UMtoMMorInch(dZ)));
			}
			else
			{
				oMaker.Add(new Point2d(UnitChangeFunction.UMToMM(dX), UnitChangeFunction.UMToMM(dZ)));
			}
			iCounter++;

			//読み込み可能件数(200万件読み込み出来る)
			//書込み件数は21byte(改行込み)
			//200万/21＝95238
			//余裕を持って合計45万件出てたら打ち切り
			if (iCounter > 450000)
			{
				// The point is added and counted before this check, so the 450001st point is
				// already in oMaker when false is first returned.
				return false;
			}
			return true;
		}

		public PointArray2d ToPointArray()
		{
			return oMaker.PointsArray();
		}

		#endregion
	}
}
