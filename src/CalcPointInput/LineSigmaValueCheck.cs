/*
 * Decides whether a point (X, Z) counts as normal by its distance to a fixed line. CalcDistance
 * measures that distance and IsInJudge accepts the point when the absolute value is strictly below
 * Sigma.
 */
using System;
using Brasanor.Selrazo.Calc2d.Calc.Distance;
using Brasanor.Selrazo.Calc2d.Element;
using DistanceDC = Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDC;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
	/// <summary>
	/// 点データと線の間の距離を元にしたシグマ値判定クラスです。
	/// </summary>
	public class LineSigmaValueCheck : BaseSigmaValueCheck
	{
		private IRLine2d moLine;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LineSigmaValueCheck(double dSigma, IRLine2d oLine) : base(dSigma)
		{
			moLine = oLine;
		}

		/// <summary>
		/// 距離を計算
		/// </summary>
		protected override double CalcDistance(double dX, double dZ)
		{
			// The point is built from X and Z and measured against the line given to the
			// constructor.
			return DistanceDC.DistanceCenter_PointLine.Calc(new Point2d(dX, dZ), moLine);
		}

		/// <summary>
		/// 判定
		/// </summary>
		public override bool IsInJudge(double dX, double dZ)
		{
			// The distance may be signed, so Abs is applied. The comparison is strict: with Sigma
			// 0.5, a distance of -0.3 passes and exactly 0.5 fails.
			return Math.Abs(CalcDistance(dX, dZ)) < Sigma;
		}
	}
}
