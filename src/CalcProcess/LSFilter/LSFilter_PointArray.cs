/*
 * Runs the CalcSurf LS filter on a 2D point array, in a spline variant and a robust variant. Each
 * public method wraps the input in ReversePoint2d, with a flag that is true when the first X is
 * greater than the last. It then requires every interior X to lie strictly between the two end X
 * values and packs the parameters into a CalcFilterInfo. Finally it calls CalcLSFilterContAna.Calc
 * and turns the result code either into the filtered points or into a TimsCalcException.
 */
using System;

using Brasanor.Selrazo.Tims.ContAna.CalcProcess;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Calc.Filter;
using Brasanor.Selrazo.CalcSurf.CommonCalc.Filter;




namespace Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter
{
	/// <summary>
	/// 		ＬＳフィルタ計算実行データ
	/// </summary>
	public static class LSFilter_PointArray
	{
		
		/// <summary>
		///		LSフィルタデータ数
		/// </summary>
		/// <param name="iPointLength"></param>
		/// <returns></returns>
		private static Int32 LSFilterInterpolationCount(Int32 iPointLength)
		{
			// The count is chosen from the input size: up to 300000 points gives 300000, and
			// anything larger gives 450000 (e.g. 320000 gives 450000). Larger inputs are not
			// rejected here.
			if (iPointLength <= miMaxDataCountStandard)
			{
				return miMaxDataCountStandard;
			}
			else
			{
				return miMaxDataCountExpand;
			}
		}





		/// <summary>
		///		フィルタスプライン
		/// </summary>
		/// <param name="dCutOff">カットオフ値</param>
		/// <param name="dTention">カーブ値</param>
		/// <param name="oData">計算元データ</param>
		/// <returns>間引き後のデータ</returns>		
		public static PointArray2d CalcLSFilterSpline(Double dCutOff, Double dTention, IRPointArray2d oData)
		{
			// oData must hold at least one point, because index 0 and Length()-1 are read
			// directly. Equal end X values give a false flag.
			IRPointArray2d opr = new Calc2d.Calc.Point.InflectionPoint.ReversePoint2d(oData, JudgeConstant.IsGreaterThan(((IRTuple2d)oData[0]).X, ((IRTuple2d)oData[oData.Length() - 1]).X));

			if (CheckDataRange(opr) == false)
			{
				throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.StartEndOverData);
			}

			IRPointArray2d oResultData;

			CalcSurf.CalcContAna.CalcLSFilterContAnaResult oLSFilterResult;

			// The spline variant passes 0 as the robust coefficient. The interpolation count comes
			// from the length of the unwrapped input.
			CalcFilterInfo oFilterData = new CalcFilterInfo(dCutOff, 0,dTention, LSFilterInterpolationCount(oData.Length()), E_Filter.Spline, opr);

			oLSFilterResult = CalcSurf.CalcContAna.CalcLSFilterContAna.Calc(oFilterData);

			// Only CommandResultOK yields data. Every other code throws, and any code not listed
			// ends up as Error2Dto1D.
			switch (oLSFilterResult.Result)
			{
				case EResult.CommandResultOK:
					//計算実行結果OK
					oResultData = oLSFilterResult.LsData;
					break;

				case (EResult.EM_CONTANA_FILTER_DATA1_TO_DATA2):
					oResultData = null;
					//1次元データから2次元データへの変換
					throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.Error1Dto2D);

				case (EResult.EM_TENDANA_CALC_LSFILTER_ERROR):
					oResultData = null;
					//ＬＳフィルタ計算実行エラー
					throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.LSFilterError);

				default:
					oResultData = null;
					//２次元データから１次元データへの変換エラー
					throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.Error2Dto1D);

			}

			// The as cast gives null instead of throwing when LsData is not a PointArray2d.
			return oResultData as PointArray2d;
		}


		/// <summary>
		///		フィルタロバスト
		/// </summary>
		/// <param name="dCutOff">カットオフ値</param>
		/// <param name="dTention">カーブ値</param>
		/// <param name="dCoef">ロバスト係数</param>
		/// <param name="oData">計算元データ</param>
		/// <returns>間引き後のデータ</returns>
		public static PointArray2d CalcLSFilterRobust(Double dCutOff, Double dTention, Double dCoef, IRPointArray2d oData)
		{
			// Same flow as CalcLSFilterSpline, except that it uses E_Filter.Robust and forwards
			// dCoef as the robust coefficient.
			IRPointArray2d opr = new Calc2d.Calc.Point.InflectionPoint.ReversePoint2d(oData, JudgeConstant.IsGreaterThan(((IRTuple2d)oData[0]).X, ((IRTuple2d)oData[oData.Length() - 1]).X));

			if(CheckDataRange(opr)==false)
			{
				throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.StartEndOverData);
			}

			IRPointArray2d oResultData;

			CalcSurf.CalcContAna.CalcLSFilterContAnaResult oLSFilterResult;

			CalcFilterInfo oFilterData = new CalcFilterInfo(dCutOff,dCoef, dTention, LSFilterInterpolationCount(oData.Length()), E_Filter.Robust, opr);

			oLSFilterResult = CalcSurf.CalcContAna.CalcLSFilterContAna.Calc(oFilterData);

			switch (oLSFilterResult.Result)
			{
				case EResult.CommandResultOK:
					//計算実行結果OK
					oResultData = oLSFilterResult.LsData;
					break;

				case (EResult.EM_CONTANA_FILTER_DATA1_TO_DATA2):
					oResultData = null;
					//1次元データから2次元データへの変換
					throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.Error1Dto2D);

				case (EResult.EM_TENDANA_CALC_LSFILTER_ERROR):
					oResultData = null;
					//ＬＳフィルタ計算実行エラー
					throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.LSFilterError);

				default:
					oResultData = null;
					//２次元データから１次元データへの変換エラー
					throw new TimsCalcException(CalcPointArrayErrorCode_LSFilter.Error2Dto1D);

			}

			return oResultData as PointArray2d;
		}

		/// <summary>
		/// X軸の値が範囲内にあるかどうかのチェック
		/// </summary>
		/// <param name="oData"></param>
		/// <returns>範囲内ならTure</returns>
		private static Boolean CheckDataRange(IRPointArray2d oData)
		{
			// Only the interior points (indices 1 to count-2) are tested, and only against the two
			// ends; their order is not checked. For example, X = 0, 2, 1, 3 passes, while X = 0,
			// 3, 1, 2 fails at index 1. With two points the loop does not run and the check
			// passes.
			int iCount = oData.Length();
			double dStart = ((IRTuple2d)oData[0]).X;
			double dEnd = ((IRTuple2d)oData[iCount - 1]).X;

			for (int i = 1; i < (iCount - 1); i++)
			{
				if (JudgeConstant.IsGreaterEqual(((IRTuple2d)oData[i]).X, dEnd))
				{
					return false;
				}
				if (JudgeConstant.IsLessEqual(((IRTuple2d)oData[i]).X , dStart))
				{
					return false;
				}
			}
			return true;
		}


		/// <summary>
		///		標準の最大データ数
		/// </summary>
		private static Int32 miMaxDataCountStandard = 300000;

		/// <summary>
		///		膨張した場合の最大データ数
		/// </summary>
		private static Int32 miMaxDataCountExpand = 450000;
	}
}
