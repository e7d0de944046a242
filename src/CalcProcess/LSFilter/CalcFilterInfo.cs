using Brasanor.Selrazo.CalcSurf.CommonCalc;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;



namespace Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter
{
	/// <summary>
	/// 		数据格式变换计算情报
	/// </summary>
	public class CalcFilterInfo : CalcSurf.CalcContAna.ICalcFilterContAna
	{
		private double mdCutOff;			/// フィルタ波長

		private double mdRobust;			/// ロバスト係数

		private double mdTension;			/// カーブ
		
		private int miMaxCount;				/// 最大データ数
		
		private Calc2d.Element.IRPointArray2d moData;	/// 元データ


		private CalcSurf.CommonCalc.Filter.E_Filter meFilter;			/// 有限フィルタ:値範囲


		/// <summary>
		///		コンストラクタ
		/// </summary>
		/// <param name="dCutOff">カットオフ値</param>
		/// <param name="dTension">カーブ値</param>
		/// <param name="miMaxCount">出力最大データ数</param>
		/// <param name="oData">計算元データ</param>
		public CalcFilterInfo(double dCutOff, double dRobust, double dTension, int iMaxCount,CalcSurf.CommonCalc.Filter.E_Filter  eFilter,  Calc2d.Element.IRPointArray2d oData )
		{

			// Values are stored as given; no range checks are made here.
			mdCutOff = dCutOff;
			mdRobust = dRobust;
			mdTension = dTension;
			moData = oData;
			meFilter = eFilter;
			miMaxCount = iMaxCount;
		}


		/// <summary>
		///		カットオフ
		/// </summary>
		public double CutOff { get { return mdCutOff; } }


		/// <summary>
		///		２次元データ
		/// </summary>
		public Calc2d.Element.IRPointArray2d Data2D { get { return moData; } }

		
		/// <summary>
		///		最大データ数
		/// </summary>
		public int MaxDataCount { get { return miMaxCount; } }

		/// <summary>
		///		ロバスト係数
		/// </summary>
		public double Robust { get { return mdRobust; } }


		/// <summary>
		///		カーブ
		/// </summary>
		public double Tension { get { return mdTension; } }

		/// <summary>
		///		フィルタ：値の範囲
		/// </summary>
		public CalcSurf.CommonCalc.Filter.E_Filter EKind { get { return meFilter; } }

		/// <summary>
		/// Explicit interface member forwards to the public property so both return the same count.
		/// </summary>
		int CalcSurf.CalcContAna.ICalcFilterContAna.MaxDataCount
		{
			get { return MaxDataCount;}
		}
	}
}
