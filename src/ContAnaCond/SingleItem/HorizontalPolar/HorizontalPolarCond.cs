/*
 * Stores the horizontal polar display direction, counterclockwise or clockwise, in a CheckEnum
 * whose initial value is HorizontalPolarCounterCW. PolarType is the XML-serialized accessor over
 * the wrapper's Data, CheckPolarType hands out the wrapper itself, Copy takes the direction from
 * another instance, and CheckData does nothing.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar
{
	/// <summary>
	/// 水平極表示の条件クラスです。
	/// </summary>
	public class HorizontalPolarCond
	{
      /// <summary>
      /// 水平極表示の種類
      /// </summary>
      public enum E_HorizontalPolarType
		{
         /// <summary>
         /// ＋方向
         /// </summary>
			[EnumResKey("＋方向（反時計回り）", "Res_HorizontalPolarCCW")]
			HorizontalPolarCounterCW,

         /// <summary>
         /// －方向
         /// </summary>
			[EnumResKey("－方向（時計回り）", "Res_HorizontalPolarCW")]
			HorizontalPolarCW,
		}
      /// <summary>
      /// 水平極表示の方向
      /// </summary>
		[NonSerialized]
		private readonly CheckEnum<E_HorizontalPolarType> moCheckPolarType = 
			new CheckEnum<E_HorizontalPolarType>(E_HorizontalPolarType.HorizontalPolarCounterCW);
      /// <summary>
      /// 水平極表示の方向
      /// </summary>
		public CheckEnum<E_HorizontalPolarType> CheckPolarType
		{
			// This is the same wrapper that PolarType uses, so edits through either one are seen
			// by the other.
			get { return moCheckPolarType; }
		}
      /// <summary>
      /// 水平極表示の方向
      /// </summary>
		[XmlElement(Namespace = "HorizontalPolarCond", ElementName = "PolarType")]
		public E_HorizontalPolarType PolarType
		{
			get { return moCheckPolarType.Data; }
			set { moCheckPolarType.Data = value; }
		}

      /// <summary>
      /// 条件のチェックを行います。
      /// </summary>
		public void CheckData()
		{
		}

      /// <summary>
      /// 元の水平極表示の条件から、
      /// 値をコピーします。
      /// </summary>
      /// <param name="obj">値のコピー元の水平極表示の条件</param>
		public void Copy(HorizontalPolarCond obj)
		{
			// Copies through the setter into this instance's wrapper; a null obj throws
			// NullReferenceException.
			PolarType = obj.PolarType;
		}
	}
}
