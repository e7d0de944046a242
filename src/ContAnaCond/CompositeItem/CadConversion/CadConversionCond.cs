/*
 * Holds the reading conditions for a CAD conversion: three circle conditions and three line
 * conditions, plus the bounds of the middle condition of each kind. InitData splits each kind's
 * value range into three adjacent bands. The middle band's bounds come from the stored min and max
 * values, and those same check objects serve as the inner limits of the outer bands. Copy rebuilds
 * these checks on both sides before copying, and Clone goes through Copy. A static Default
 * instance, written by SaveDefault, is the template that NewDefault clones.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadLine;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CadConversion
{
	[Serializable]
	public class CadConversionCond
	{
		private ReadCircleCond moRadiusCond1 = new ReadCircleCond();
		private ReadCircleCond moRadiusCond2 = new ReadCircleCond();
		private ReadCircleCond moRadiusCond3 = new ReadCircleCond();
		private ReadLineCond moLineCond1 = new ReadLineCond();
		private ReadLineCond moLineCond2 = new ReadLineCond();
		private ReadLineCond moLineCond3 = new ReadLineCond();
		/// <summary>
		/// Kept out of formatter serialization; the flag still reaches XML through the
		/// IsConnectReadOrder property.
		/// </summary>
		[NonSerialized]
		private CheckBool moIsConnectReadOrder = new CheckBool(false);
		// CadConversion専用
		private double moRadiusCond2MinValue = 10000;			// 変換CAD図形中央サークル最小値
		private double moRadiusCond2MaxValue = 100000;			// 変換CAD図形中央サークル最大値
		private double moLineCond2MinValue = 10000;				// 変換CAD図形中央ライン最小値
		private double moLineCond2MaxValue = 100000;			// 変換CAD図形中央ライン最大値

		/// <summary>
		/// Shared by every caller of SaveDefault and NewDefault; it holds the field defaults until
		/// SaveDefault overwrites it.
		/// </summary>
		static private readonly CadConversionCond Default = new CadConversionCond();

		public CadConversionCond()
		{

		}

		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			// Formatter deserialization runs no constructor or field initializer, so the skipped
			// field would be null and the IsConnectReadOrder accessors would throw; it is
			// recreated as false.
			moIsConnectReadOrder = new CheckBool(false);
		}

		[XmlElement(ElementName = "RadiusCond1")]
		public ReadCircleCond RadiusCond1
		{
			get { return moRadiusCond1; }
			set { this.moRadiusCond1 = value; }
		}

		[XmlElement(ElementName = "RadiusCond2")]
		public ReadCircleCond RadiusCond2
		{
			get { return moRadiusCond2; }
			set { this.moRadiusCond2 = value; }
		}

		[XmlElement(ElementName = "RadiusCond3")]
		public ReadCircleCond RadiusCond3
		{
			get { return moRadiusCond3; }
			set { this.moRadiusCond3 = value; }
		}

		[XmlElement(ElementName = "LineCond1")]
		public ReadLineCond LineCond1
		{
			get { return moLineCond1; }
			set { this.moLineCond1 = value; }
		}

		[XmlElement(ElementName = "LineCond2")]
		public ReadLineCond LineCond2
		{
			get { return moLineCond2; }
			set { this.moLineCond2 = value; }
		}

		[XmlElement(ElementName = "LineCond3")]
		public ReadLineCond LineCond3
		{
			get { return moLineCond3; }
			set { this.moLineCond3 = value; }
		}

		[XmlElement(ElementName = "IsConnectReadOrder")]
		public bool IsConnectReadOrder
		{
			get { return moIsConnectReadOrder.Data; }
			set { this.moIsConnectReadOrder.Data = value; }
		}
		/// <summary>
		/// Returns the CheckBool object itself, so changes made through it show in
		/// IsConnectReadOrder.
		/// </summary>
		internal CheckBool CheckConnectReadOrder
		{
			get { return moIsConnectReadOrder; }
		}

		[XmlElement(ElementName = "RadiusCond2MinValue")]
		public double RadiusCond2MinValue
		{
			get { return moRadiusCond2MinValue; }
			set { this.moRadiusCond2MinValue = value; }
		}

		[XmlElement(ElementName = "RadiusCond2MaxValue")]
		public double RadiusCond2MaxValue
		{
			get { return moRadiusCond2MaxValue; }
			set { this.moRadiusCond2MaxValue = value; }
		}

		[XmlElement(ElementName = "LineCond2MinValue")]
		public double LineCond2MinValue
		{
			get { return moLineCond2MinValue; }
			set { this.moLineCond2MinValue = value; }
		}

		[XmlElement(ElementName = "LineCond2MaxValue")]
		public double LineCond2MaxValue
		{
			get { return moLineCond2MaxValue; }
			set { this.moLineCond2MaxValue = value; }
		}

		public void InitData()
		{
			// The stored min and max are read only here, so changing them later needs another
			// InitData call. With the defaults, circle 2 spans 10000 to 100000, circle 1 spans 0
			// to 10000 and circle 3 spans 100000 to 9999999.9999.
			RadiusCond2.CheckMin = new CheckDoubleDimension0ToPlusLimit(RadiusCond2MinValue);
			RadiusCond2.CheckMax = new CheckDoubleDimension0ToPlusLimit(RadiusCond2MaxValue);

			RadiusCond1.CheckMin = new CheckDoubleDimension0ToPlusLimit(0);
			// Same object as RadiusCond2.CheckMin, not a copy, so each band edge is a single
			// shared check; the line bands below are linked the same way.
			RadiusCond1.CheckMax = RadiusCond2.CheckMin;

			RadiusCond3.CheckMin = RadiusCond2.CheckMax;
			RadiusCond3.CheckMax = new CheckDoubleDimension0ToPlusLimit(9999999.9999);

			LineCond2.CheckMin = new CheckDoubleDimension0ToPlusLimit(LineCond2MinValue);
			LineCond2.CheckMax = new CheckDoubleDimension0ToPlusLimit(LineCond2MaxValue);

			LineCond1.CheckMin = new CheckDoubleDimension0ToPlusLimit(0);
			LineCond1.CheckMax = LineCond2.CheckMin;

			LineCond3.CheckMin = LineCond2.CheckMax;
			LineCond3.CheckMax = new CheckDoubleDimension0ToPlusLimit(9999999.9999);
		}

		public void CheckData()
		{
			// Delegates to each of the six conditions in turn, circles first, then lines.
			moRadiusCond1.CheckData();
			moRadiusCond2.CheckData();
			moRadiusCond3.CheckData();
			moLineCond1.CheckData();
			moLineCond2.CheckData();
			moLineCond3.CheckData();
		}

		public void Copy(CadConversionCond obj)
		{
			// Each range condition is copied by value, so the copy keeps its own objects. Their Min
			// and Max need the limit checks that InitData builds on both sides.
			obj.InitData();
			InitData();
			this.moRadiusCond1.Copy(obj.RadiusCond1);
			this.moRadiusCond2.Copy(obj.RadiusCond2);
			this.moRadiusCond3.Copy(obj.RadiusCond3);
			this.moLineCond1.Copy(obj.LineCond1);
			this.moLineCond2.Copy(obj.LineCond2);
			this.moLineCond3.Copy(obj.LineCond3);
			// Set through the property, so this instance keeps its own CheckBool and only its Data
			// changes.
			this.IsConnectReadOrder = obj.IsConnectReadOrder;
			this.RadiusCond2MinValue = obj.RadiusCond2MinValue;
			this.RadiusCond2MaxValue = obj.RadiusCond2MaxValue;
			this.LineCond2MinValue = obj.LineCond2MinValue;
			this.LineCond2MaxValue = obj.LineCond2MaxValue;
		}

		public CadConversionCond Clone()
		{
			CadConversionCond obj = new CadConversionCond();
			obj.Copy(this);
			// Runs on this source instance; obj already had its checks built inside Copy.
			InitData();

			return obj;
		}

		public void SaveDefault()
		{
			// Copies into the shared instance rather than replacing it, so later NewDefault calls
			// return clones of this state.
			Default.Copy(this);
		}

		public static CadConversionCond NewDefault()
		{
			return Default.Clone();
		}
	}
}
