/*
 * Builds the list of calculation processes offered on the rectangular-coordinate difference page.
 * The constructor creates one instance each of nine process classes: short, center and long
 * distance, measured length, cross angle, axis difference, step difference, and line and circle
 * data area. Each instance is registered wrapped in a ProcessListItem. The page reports its title
 * as a multi-language resource key and its function type as Difference.
 */
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area.CircleDataArea;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area.LineDataArea;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.CrossAngle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.AxisDiff;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceCenter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceLong;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceShort;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.MeasureLength;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.StepDiff;

using Attr = Brasanor.Selrazo.Attributes.StandardSerializableAttribute;
using XmlIgnore = System.Xml.Serialization.XmlIgnoreAttribute;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.Difference
{
	/// <summary>
	/// 直角座標 差分/距離等 作業リスト
	/// </summary>
	public class RectDifferenceProcessList : ContAnaProcessPage
	{
		/// <summary>
		/// Each entry is keyed by the ProcessType the instance itself reports, not by a value
		/// written here. CalcAxisDiff, for example, contributes the key Difference rather than a
		/// name of its own, so the key for any process is changed in its own class.
		/// </summary>
		public RectDifferenceProcessList() : base(E_ContAnaProcessType.DistanceShort)
		{
			var oCalcDistanceShort = new CalcDistanceShort();
        	List.Add(oCalcDistanceShort.ProcessType, new ProcessListItem(oCalcDistanceShort));
			
			var oCalcDistanceCenter = new CalcDistanceCenter();
        	List.Add(oCalcDistanceCenter.ProcessType, new ProcessListItem(oCalcDistanceCenter));//20150708 add ②-1 加工種別：定心ピッチ
			
        	var oCalcDistanceLong = new CalcDistanceLong();
        	List.Add(oCalcDistanceLong.ProcessType, new ProcessListItem(oCalcDistanceLong));
			
			var oCalcMeasureLength = new CalcMeasureLength();//20150512 add ①-1 加工種別：寸法コマンド(寸法)
        	List.Add(oCalcMeasureLength.ProcessType, new ProcessListItem(oCalcMeasureLength));

			var oCalcCrossAngle = new CalcCrossAngle();
        	List.Add(oCalcCrossAngle.ProcessType, new ProcessListItem(oCalcCrossAngle));
			
			var oCalcAxisDiff = new CalcAxisDiff();
        	List.Add(oCalcAxisDiff.ProcessType, new ProcessListItem(oCalcAxisDiff));

        	var oCalcStepDiff = new CalcStepDiff();
        	List.Add(oCalcStepDiff.ProcessType, new ProcessListItem(oCalcStepDiff));
			
			var oCalcLineDataArea = new CalcLineDataArea ();
        	List.Add(oCalcLineDataArea.ProcessType, new ProcessListItem(oCalcLineDataArea));//20151029 add ③-2 加工種別：直線ﾃﾞｰﾀｴﾘｱ計算
			var oCalcCircleDataArea = new CalcCircleDataArea();
        	List.Add(oCalcCircleDataArea.ProcessType, new ProcessListItem(oCalcCircleDataArea));//20151029 add ③-3 加工種別：円弧ﾃﾞｰﾀｴﾘｱ計算
		}
		
	    #region public override string ProcessTitle

	   /// <summary>
	   /// The returned value is a multi-language resource key rather than display text.
	   /// </summary>
	   public override string ProcessTitle { get { return "Res_DistanceAngleEtc"; } }

        #endregion

		#region 作業リスト部分処理列挙型

		/// <summary>
		/// Places this list in the Difference function group, the same name that CalcAxisDiff
		/// reports as its ProcessType.
		/// </summary>
		public override E_FunctionProcessType FunctionProcessType
		{
			get
			{
				return E_FunctionProcessType.Difference;
			}
		}

		#endregion
		
	}
}
