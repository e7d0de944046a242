/*
 * Defines the error codes the LS filter wrappers put in a TimsCalcException. The constructor is
 * private, so these four static instances are the only values of this type.
 */
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter
{
    public sealed class CalcPointArrayErrorCode_LSFilter : CalcPointArrayErrorCode
	{
		private CalcPointArrayErrorCode_LSFilter() { }

		/// <summary>
		///		スタート、エンドがオーバーしているデータエラー
		/// </summary>
		public readonly static CalcPointArrayErrorCode_LSFilter StartEndOverData = new CalcPointArrayErrorCode_LSFilter();

		/// <summary>
		///		ＬＳフィルタ計算実行エラー
		/// </summary>
		public readonly static CalcPointArrayErrorCode_LSFilter LSFilterError = new CalcPointArrayErrorCode_LSFilter();

		/// <summary>
		///		１次元データから２次元データへの変換
		/// </summary>
		public readonly static CalcPointArrayErrorCode_LSFilter Error1Dto2D = new CalcPointArrayErrorCode_LSFilter();

		/// <summary>
		///		２次元データから１次元データへの変換
		/// </summary>
		public readonly static CalcPointArrayErrorCode_LSFilter Error2Dto1D = new CalcPointArrayErrorCode_LSFilter();

	}
}
