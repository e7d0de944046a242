/*
 * Holds the display state needed to restore a contour analysis view on recalculation: zoom
 * settings, a DIF zoom value, the view center point, per-form-data rectangular and polar display
 * flags, the coordinate, collation and polarity modes, and a set flag. SetRecalcDisplayRevivalInfo
 * fills it from a live FrameContAna, while Copy and Clone duplicate it member by member. Every
 * backing field is marked NonSerialized, and the XML serializer saves and loads the state through
 * the public XmlElement properties instead. The zoom-settings, DisplayCenterPoint and flag-list
 * setters copy into the existing backing objects, so references handed out earlier stay attached
 * to this instance; SerializeOnly_CenterPoint is the exception and replaces the point object.
 */
#region using
using System;
using System.ComponentModel.Design;

using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplaySetRevival
{
    /// <summary>
    /// 再演算用：リバイバル条件
    /// </summary>
    [Serializable]
    public class RecalcDisplaySetRevivalCond
    {
		#region メンバ
		/// <summary>リバイバル用にズーム値を与える条件クラス</summary>
		[NonSerialized]
		private readonly ZoomSettings moRevivalZoomSettings = new ZoomSettings();
		/// <summary>DIF値用ズーム値</summary>
		[NonSerialized]
		private readonly CheckDouble moCheckDiffZoom = new CheckDouble(1.0,0.01,1e+007,2,UnitManager.E_ValueType.BASEINCH);

		/// <summary>表示中心点(Tims座標系)</summary>
		[NonSerialized]
		private SerializablePoint2d moDisplayCenterPoint = new SerializablePoint2d();
		/// <summary>直交座標表示フラグリスト</summary>
		[NonSerialized]
		private SerializableCollection<bool> moRectDisplayFlagList = new SerializableCollection<bool>();
		/// <summary>極座標表示フラグリスト</summary>
		[NonSerialized]
		private SerializableCollection<bool> moPolarDisplayFlagList = new SerializableCollection<bool>();

		/// <summary>表示モードのリバイバル情報</summary>
		[NonSerialized]
		private readonly CheckEnum<E_ContAnaCoordinateMode> moCheckCoordinateMode = new CheckEnum<E_ContAnaCoordinateMode>(E_ContAnaCoordinateMode.RectCoord);
		/// <summary>波形照合モードのリバイバル情報</summary>
		[NonSerialized]
		private readonly CheckEnum<E_CollationMode> moCheckCollationMode = new CheckEnum<E_CollationMode>(E_CollationMode.SubstantialDraw);
		/// <summary>極性のリバイバル情報</summary>
		[NonSerialized]
		private readonly CheckEnum<PolarCoordController.E_Polarity> moCheckPolarity = new CheckEnum<PolarCoordController.E_Polarity>(PolarCoordController.E_Polarity.RPlusAPlus);
		/// <summary>設定済みフラグ</summary>
		[NonSerialized]
		private CheckBool moCheckIsSetting = new CheckBool(false);
        #endregion

		#region プロパティ
        /// <summary>リバイバル用ズーム値を与える条件クラス</summary>
		[System.Xml.Serialization.XmlElement("RevivalZoomSettings")]
		public ZoomSettings RevivalZoomSettings
		{
			get
			{
				return this.moRevivalZoomSettings;
			}
			set
			{
				// The backing field is readonly, so the incoming settings are copied into the
				// existing ZoomSettings; a caller already holding the object from the getter sees
				// the new values.
				this.moRevivalZoomSettings.Copy(value);
			}
		}

		/// <summary>DIF値用ズーム値</summary>
		[System.Xml.Serialization.XmlElement("DiffZoom")]
		public double DiffZoom
		{
			get
			{
				// Within this class the value is written only by Copy and by
				// SetRecalcDisplayRevivalInfo when the frame is in Collation mode.
				return this.moCheckDiffZoom.Data; ;
			}
			set
			{
				this.moCheckDiffZoom.Data = value;
			}
		}

		/// <summary>表示中心点の座標</summary>
		[System.Xml.Serialization.XmlElement("DisplayCenterPoint")]
		public SerializablePoint2d SerializeOnly_CenterPoint
		{
			get
			{
				return moDisplayCenterPoint;
			}
			set
			{
				// Unlike the DisplayCenterPoint setter, which copies into the existing point, this
				// stores the given object itself; the XML serializer reads and writes the center
				// through this property.
				moDisplayCenterPoint = value;
			}
		}

        /// <summary>表示中心点の座標</summary>
		[System.Xml.Serialization.XmlIgnore]
		public Brasanor.Selrazo.Calc2d.Element.IRPoint2d DisplayCenterPoint
		{
			get
			{
				// Exposes the stored SerializablePoint2d as an IRPoint2d through Point2d();
				// XmlIgnore keeps the serializer on SerializeOnly_CenterPoint instead.
				return this.moDisplayCenterPoint.Point2d();
			}

			set
			{
				this.moDisplayCenterPoint.Copy(value);
			}
		}

        /// <summary>直交座標表示フラグリスト</summary>
		[System.Xml.Serialization.XmlElement("RectDisplayFlagList")]
		public SerializableCollection<bool> SerializeOnly_RectDisplayFlagList
		{
			get
			{
				return this.moRectDisplayFlagList;
			}
			set
			{
                // Clearing and refilling keeps the same collection instance, so the list returned
                // by RectDisplayFlagList is the one that holds the loaded flags, in source order.
                this.moRectDisplayFlagList.Clear();

                for (int i = 0; i < value.Count; i++)
                {
                    this.moRectDisplayFlagList.Add(value[i]);
                }
			}
		}

        /// <summary>直交座標表示フラグリスト</summary>
        public SerializableCollection<bool> RectDisplayFlagList
        {
            get
            {
                // Returns the live list with no setter; Copy and SetRecalcDisplayRevivalInfo
                // change its contents through Clear and Add.
                return this.moRectDisplayFlagList;
            }
        }

        /// <summary>極座標表示フラグリスト</summary>
		[System.Xml.Serialization.XmlElement("PolarDisplayFlagList")]
		public SerializableCollection<bool> SerializeOnly_PolarDisplayFlagList
		{
			get
			{
				return this.moPolarDisplayFlagList;
			}
			set
			{
                // Same clear-and-refill as the rectangular list, keeping the instance and the
                // entry order.
                this.moPolarDisplayFlagList.Clear();

                for (int i = 0; i < value.Count; i++)
                {
                    this.moPolarDisplayFlagList.Add(value[i]);
                }
			}
		}

        /// <summary>極座標表示フラグリスト</summary>
        public SerializableCollection<bool> PolarDisplayFlagList
        {
            get
            {
                return this.moPolarDisplayFlagList;
            }
        }

        /// <summary>座標表示設定リバイバル</summary>
		[System.Xml.Serialization.XmlElement("CoordinateMode")]
		public E_ContAnaCoordinateMode CoordinateMode
		{
			get
			{
				return this.moCheckCoordinateMode.Data;
			}
			set
			{
				this.moCheckCoordinateMode.Data = value;
			}
		}

        /// <summary>波形照合表示設定リバイバル</summary>
		[System.Xml.Serialization.XmlElement("CollationMode")]
		public E_CollationMode CollationMode
		{
			get
			{
				return this.moCheckCollationMode.Data;
			}
			set
			{
				this.moCheckCollationMode.Data = value;
			}
		}

		/// <summary>極性設定リバイバル</summary>
		[System.Xml.Serialization.XmlElement("Polarity")]
		public PolarCoordController.E_Polarity Polarity
		{
			get
			{
				return this.moCheckPolarity.Data;
			}
			set
			{
				this.moCheckPolarity.Data = value;
			}
		}
        /// <summary>設定済みフラグ</summary>
		[System.Xml.Serialization.XmlElement("IsSetting")]
        public bool IsSetting
        {
            get
            {
                return this.moCheckIsSetting.Data;
            }
            set
            {
                // SetRecalcDisplayRevivalInfo leaves this flag untouched; within this class only
                // Copy writes it.
                this.moCheckIsSetting.Data = value;
            }
        }
          #endregion

        #region メソッド
		public void CheckData()
		{

		}

        public void Copy(RecalcDisplaySetRevivalCond obj)
        {
            // Each member is copied through its property or collection, so every target object,
            // list and wrapper stays the same instance and only its contents change.
            this.RevivalZoomSettings.Copy(obj.RevivalZoomSettings);

			this.DiffZoom = obj.DiffZoom;

			this.DisplayCenterPoint = obj.DisplayCenterPoint;

            // Clearing before adding leaves exactly the source's entries; e.g. a target holding 5
            // flags that copies a source with 3 ends with those 3, in the same order.
            this.RectDisplayFlagList.Clear();
			for (int i=0; i < obj.RectDisplayFlagList.Count; i++)
			{
				this.RectDisplayFlagList.Add(obj.RectDisplayFlagList[i]);
			}

            this.PolarDisplayFlagList.Clear();
			for (int i=0; i < obj.PolarDisplayFlagList.Count; i++)
			{
				this.PolarDisplayFlagList.Add(obj.PolarDisplayFlagList[i]);
			}

			this.CoordinateMode = obj.CoordinateMode;

			this.CollationMode = obj.CollationMode;

			this.Polarity = obj.Polarity;

            this.IsSetting = obj.IsSetting;
        }

        public RecalcDisplaySetRevivalCond Clone()
        {
            // The new instance starts from its own field initializers and is then filled by Copy,
            // so it shares no zoom settings, point or flag list with this one.
            RecalcDisplaySetRevivalCond o_Result = new RecalcDisplaySetRevivalCond();
            o_Result.Copy(this);
            return o_Result;
        }
		
        /// <summary>
        /// 表示情報のデータを本Revival条件にセットする
        /// </summary>
        /// <param name="oFrameContAna">セット元情報</param>
        public void SetRecalcDisplayRevivalInfo(FrameContAna oFrameContAna)
        {
            //ズーム設定
            this.RevivalZoomSettings.Copy(oFrameContAna.ActiveController.ZoomSettings);

			// The coordinate and collation modes are captured on every call; the switch below
			// picks the extra values from the same frame properties.
			this.CoordinateMode = oFrameContAna.DisplayMode;
			
			this.CollationMode = oFrameContAna.CollationMode;

            PolarCoordController oPolar;
            // At most one of Polarity or DiffZoom is refreshed per call: PolarCoord updates
            // Polarity, Collation updates DiffZoom, and any other mode leaves both at their
            // previous values.
            switch (oFrameContAna.DisplayMode)
            {
                case E_ContAnaCoordinateMode.PolarCoord:
                    // The controller returned for PolarCoord mode is cast directly, so a
                    // controller of another type would throw InvalidCastException here.
                    oPolar = (PolarCoordController)oFrameContAna.FrameDisplayManager.GetDisplayController(oFrameContAna.DisplayMode, oFrameContAna.CollationMode);
					this.Polarity = oPolar.Polarity;
					break;
				case E_ContAnaCoordinateMode.Collation:
					// The DIF zoom comes from the draw control matching the collation mode:
					// SubstantialDraw reads the substantial-draw control, and any other collation
					// mode reads the line-draw control.
					if (oFrameContAna.CollationMode == E_CollationMode.SubstantialDraw)
					{
						this.DiffZoom = oFrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DisplayCond.DiffZoom;
					}
					else
					{
						this.DiffZoom = oFrameContAna.ContAnaManager.FormDataManager.LineDrawControl.DisplayCond.DiffZoom;
					}
                    break;
                default:
                    break;
            }

			// The center comes from the active controller's current view base point, the same
			// controller whose zoom settings were copied at the start.
			this.DisplayCenterPoint = oFrameContAna.ActiveController.DrawManager.CurrentViewBasePoint.ConvertToIRPoint2d;

            // Both lists are rebuilt together, one entry per FormDataInfo in list order, so index
            // i in each list belongs to the i-th form data; e.g. 3 form data entries give two
            // lists of 3 flags each.
            this.RectDisplayFlagList.Clear();
            this.PolarDisplayFlagList.Clear();
			foreach(FormDataInfo info in oFrameContAna.ContAnaManager.FormDataManager.FormDataInfoList)
			{
				this.RectDisplayFlagList.Add(info.CheckRectDisplayFlag.Data);
                this.PolarDisplayFlagList.Add(info.CheckPolarDisplayFlag.Data);
			}
        }
        
        #endregion
    }
}
