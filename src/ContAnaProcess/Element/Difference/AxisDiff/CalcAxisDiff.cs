/*
 * Computes the coordinate difference between two picked elements, each a point, circle or ellipse.
 * Picking fills CalcPointBuffer: IsElementRecall decides which element may be picked next, and
 * AddCalcPoint stores it with at most two entries. IsExecute turns true once two are held, and
 * Execute then builds a Difference2d from them and passes it to SetParameter. A cylinder-cam flag
 * is kept with the data and drives an extra DevelopAngle result parameter. UpdateVersion adds that
 * parameter to data lacking the flag, and SortParameterList places it second in the result order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Attr = Brasanor.Selrazo.Attributes.StandardSerializableAttribute;
using XmlElement = System.Xml.Serialization.XmlElementAttribute;
using XmlIgnore = System.Xml.Serialization.XmlIgnoreAttribute;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using MidPoint = Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.AxisDiff
{
	/// <summary>
	/// 評価要素 差分 座標差
	/// </summary>
	[Serializable]
	public class CalcAxisDiff : DifferenceElement, IAICalcTwoElementProcess
	{
		/// <summary>
		/// Serialized under the element name CylinderCamOption. The value lives in the CheckBool
		/// field below, so XML serialization reads and writes it through this property.
		/// </summary>
		[XmlElement(ElementName="CylinderCamOption")]
		public bool CylinderCamOption {//20140228
			get {return moCheckCylinderCamOption.Data;}
			set {moCheckCylinderCamOption.Data = value;}
		}
		public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType { get { return ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.CoordDiff; } }

		/// <summary>
		/// Marked NonSerialized, so the flag is persisted through the XML-serialized
		/// CylinderCamOption property rather than as a field.
		/// </summary>
		[NonSerialized]
		private readonly CheckBool moCheckCylinderCamOption = new CheckBool(false);//20140228
		/// <summary>
		/// Registers Point, Circle and Ellipse as the types allowed for the first pick, and six
		/// first/second type pairs for the second pick. Each pair lists the earlier type of Point,
		/// Circle, Ellipse first. The AxisDiff parameter type passed to the base is separate from
		/// ProcessType, which reports Difference.
		/// </summary>
		public CalcAxisDiff() : base(E_DifferenceParameterType.AxisDiff)
        {
			ElementList.Add(E_ElementRecallType.Point);
			ElementList.Add(E_ElementRecallType.Circle);
			ElementList.Add(E_ElementRecallType.Ellipse);

			AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Point);
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Ellipse);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse);
            AddCombinationList(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse);
        }

		protected override DisplayCondArray ElementDisplayEnabled
		{
			get {
				return new DisplayCondArray(false, false, false, false, false);
			}
		}

		/// <summary>
		/// Returns a factory rather than a panel. The CtlDifferenceCalcCond control is created only
		/// when the delegate runs, and is then initialized from this process's DifferenceCalcCond.
		/// </summary>
		protected override CreateCondPanel DifferenceCalcCondPanel
		{
			get 
			{
				CreateCondPanel CreateCondPanel = new CreateCondPanel(() => 
				                        {
				    CtlDifferenceCalcCond CtlElementCalcCond = new CtlDifferenceCalcCond();
				    CtlElementCalcCond.InitData(this.DifferenceCalcCond);
					return CtlElementCalcCond;
				});
				return CreateCondPanel;
			}
		}

        #region public abstract E_ContAnaProcessType ProcessType

		/// <summary>
        /// 処理種別.
        /// </summary>
		public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.Difference; } }

        #endregion

		#region public override string ResKeyContAnaProcessName//20140217

        /// <summary>
        /// 多言語リソース(言語切替)のキー項目
        /// 作業種別名称
        /// </summary>
		public override string ResKeyContAnaProcessName { get { return "Res_CoordDiff"; } }//20140217

        #endregion

		public override Icon Icon
		{
			get {
				return moIcon;
			}
		}
		/// <summary>
		/// Loaded once for the type from the embedded resource CalcAxisDiff.ico and shared by every
		/// instance.
		/// </summary>
		private static Icon moIcon = new Icon(typeof(CalcAxisDiff), @"CalcAxisDiff.ico");

		/// <summary>
		/// Returns a fresh instance with constructor defaults; no state of this instance is carried
		/// over.
		/// </summary>
		public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcAxisDiff();
        }
		
		public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }//20150417

		public override InputTypeInfo InputTypeInfo { get { return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true); } }//20161213 #1515

		public override bool IsFormAllSelect
		{
			get
			{
				return false;
			}
		}

		public override bool EnabledReentry
		{
			get
			{
				return false;
			}
		}//20150413

		public override bool VisibleBeforeCalcResult {
			get {return false;}
		}//20150529

		public override bool VisibleOrigin
		{
			get
			{
				return false;
			}
		}

		public override bool IsDetail
		{
			get
			{
				return false;
			}
		}

		public override bool DetailOnOff
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Keeps at most two entries and never replaces the first pick. With [A, B] held, adding C
		/// removes B and gives [A, C], so a repeated second pick swaps only the second element.
		/// </summary>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
			if (CalcPointBuffer.Count == 2)
			{
				CalcPointBuffer.RemoveAt(1);
			}
			CalcPointBuffer.Add(obj);
		}

		#region public override bool IsElementRecall(BaseContAnaProcess obj)

		/// <summary>
		/// With nothing picked, any element whose type is in ElementList qualifies. After that, an
		/// element already in the buffer is refused. The candidate must also give a key, built by
		/// CreateKey from the first buffered element's type and its own type, that is in
		/// CombinationList. Only the first buffered entry's type is compared, never the second's.
		/// </summary>
		public override bool IsElementRecall(BaseContAnaProcess obj)
		{
			if (CalcPointBuffer.Count == 0)
			{
				return ElementList.Contains(obj.ElementRecallType);
			}
			else
			{
				// 同一要素呼出の場合
		        for (int i = 0; i < CalcPointBuffer.Count; i++)
		        {
			        if (obj.Equals(CalcPointBuffer[i].ProcessElement))
					{
				        return false;//20140224
					}
                }
							
		        return CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
			}
		}

		#endregion

		public override E_CalcResultAreaOutputType ResultOutputType
		{
			get
			{
				return E_CalcResultAreaOutputType.RectPolar;
			}
		}

		/// <summary>
		/// Derived from the buffered calculation points each time it is read, which is why it is
		/// excluded from XML serialization.
		/// </summary>
		[XmlIgnore]
		public override List<string> CalcInfo
		{
			get
			{
				return CalcPointBuffer.CalcPointInfo();
        	}
    	}

	#region public override bool IsChangeCalcCondMenu//20140829

		public override bool IsChangeCalcCondMenu
		{
			get
			{
				return true;
			}
		}
		
	#endregion

	#region public override bool IsDeleteCalcDataMenu

		public override bool IsDeleteCalcDataMenu
		{
			get
			{
				return true;
			}
		}

	#endregion

	#region public override bool IsExecute

		/// <summary>
		/// Execution is allowed only with exactly two buffered entries, a count that AddCalcPoint
		/// never exceeds.
		/// </summary>
		public override bool IsExecute
        {
            get
            {
				if (CalcPointBuffer.Count == 2)
				{
					return true;
				}
                return false;
            }
        }

    #endregion


		/// <summary>
		/// When GetCalcPoint yields a single point, that point is used as both ends of the
		/// Difference2d. The cylinder-cam flag is set after the parameters when the option is
		/// enabled, so later UpdateVersion and CheckContOption calls treat this data as
		/// cylinder-cam data.
		/// </summary>
		protected override void Execute()
        {
			IRPointArray2d _Point = CalcPointBuffer.GetCalcPoint();

			Difference2d Difference2d = null;
			if (_Point.Length() == 1)
			{
				Difference2d = new Difference2d(_Point[0], _Point[0]);
			}
			else
			{
				Difference2d = new Difference2d(_Point[0], _Point[1]);
			}

			SetParameter(Difference2d, this.Coord2OriginPoint);
			if (OptionManager.IsContour(E_Option_ContAna.CylinderCam))//20140228
			{
				CylinderCamOption = true;
			}
        }

		#region 説明エリアの表示メッセージIDを取得する

        /// <summary>
        /// Chooses the prompt key by the number of calculation points held: none asks for the first
        /// element, one or more asks for the second.
        /// </summary>
        public override string ExplanationResKey
        {
			get
			{
				if (CalcPointBuffer.CalcPointCount == 0)
				{
					return "Res_SelectFirstElement";
				}
				else {
					return "Res_SelectSecondElement";
				}
			}
		}

        #endregion

        #region public override string InfoLogId(多言語)

        /// <summary>
        /// ログ（情報）出力メッセージID取得.
        /// </summary>
		public override string InfoLogId { get { return "I0113600"; } }//20140902

        #endregion

		#region public override bool ProcessFormFixed//20170116 ADD ③-5

		/// <summary>
		/// フォームの位置を固定するか
		/// true: フォームの位置を固定する
		/// </summary>
		public override bool ProcessFormFixed {
			get { 
				return false;
			}
		}
		
		#endregion
		
		#region IAICalcTwoElementProcess

		/// <summary>
		/// Static, so the pair list is built once, on first access to AvailableList, and then
		/// shared by all instances.
		/// </summary>
		static CalcAITwoElementAvailableList moAvailableList;

        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
				// These six pairs match those given to AddCombinationList in the constructor, so a
				// change to one set belongs in the other too.
				if (moAvailableList == null)
				{
					moAvailableList = new CalcAITwoElementAvailableList();
					moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Point);
		        	moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
		        	moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Ellipse);
		        	moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
		        	moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Ellipse);
		        	moAvailableList.Add(E_ElementRecallType.Ellipse, E_ElementRecallType.Ellipse);
				}
				return moAvailableList;
            }
        }

        #endregion
		
		public override int HelpMapId
		{
			get
			{
				return 1607060600;
			}
		}
		
		/// <summary>
		/// The argument must be a CalcAxisDiff, or the cast throws InvalidCastException. Base state
		/// is copied first, then the cylinder-cam flag.
		/// </summary>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
        	base.Copy(oBaseContAnaProcess);
        	CalcAxisDiff This = (CalcAxisDiff)oBaseContAnaProcess;
        	this.CylinderCamOption = This.CylinderCamOption;
        }
		
		/// <summary>
		/// When this data carries the cylinder-cam flag but that option is not enabled in the
		/// current environment, the option is added to oDocumentOption.
		/// </summary>
		internal override void CheckContOption(CheckDocumentOption oDocumentOption)//20170116 ADD ④-17
		{
        	base.CheckContOption(oDocumentOption);
			if (CylinderCamOption)
			{
				if (!OptionManager.IsContour(E_Option_ContAna.CylinderCam))
				{
					oDocumentOption.Add(E_Option_ContAna.CylinderCam);
				}
			}
		}
		
		#region バージョンアップ更新処理

		/// <summary>
		/// Acts only when the cylinder-cam option is enabled and this data is not yet flagged. It
		/// sets DevelopAngle to 0 and gives it XDiff's dimension-line drawing info. It anchors that
		/// dimension line at the midpoint of the two buffered points, converted from C2 to C1
		/// coordinates, and sets a base length offset of 0.5. It then refreshes collation info
		/// against the tolerance grade and hides the parameter and its dimension line. Setting the
		/// flag at the end keeps the update from running again on the same data.
		/// </summary>
		public override void UpdateVersion(VersionInfo oVersionInfo)
		{
			base.UpdateVersion(oVersionInfo);

			if (OptionManager.IsContour(E_Option_ContAna.CylinderCam)
			    && !CylinderCamOption)
			{
				this.ParameterList[E_ParameterType.DevelopAngle].Actual = 0;

				this.ParameterList[E_ParameterType.DevelopAngle].DimensionLineDraw.DrawInfoCopy(this.ParameterList[E_ParameterType.XDiff].DimensionLineDraw);
				// Needs at least two entries in CalcPointList, since index 1 is read.
				this.ParameterList[E_ParameterType.DevelopAngle].DimensionLineDraw.CardinalPoint.Copy(CoordinateC2toC1(MidPoint.MidPoint_PointPoint.Calc(CalcPointBuffer.CalcPointList[0].ElementPoint, CalcPointBuffer.CalcPointList[1].ElementPoint)));
				((DimensionLineDrawX)this.ParameterList[E_ParameterType.DevelopAngle].DimensionLineDraw).BaseLengthOffSet = 0.5;
				this.ParameterList[E_ParameterType.DevelopAngle].UpdateCollationInfo(ContAnaManager.ToleranceGradeCond);
				this.ParameterList[E_ParameterType.DevelopAngle].Visible = false;
				this.ParameterList[E_ParameterType.DevelopAngle].DimensionLineVisibled = false;

				CylinderCamOption = true;
			}
		}

		#endregion
		
		#region 結果パラメータ表示順のソート//20170619 add

		/// <summary>
		/// Rebuilds ParameterList in the fixed order XDiff, DevelopAngle when present, ZDiff,
		/// ADiff, RDiff. Any other key is dropped. A missing XDiff, ZDiff, ADiff or RDiff makes the
		/// temporary dictionary throw KeyNotFoundException.
		/// </summary>
		protected override void SortParameterList()
		{
			Dictionary<E_ParameterType, ParameterValue> temporaryStoragePara = new Dictionary<E_ParameterType, ParameterValue>();
			
			foreach(E_ParameterType type in ParameterList.Keys)
			{
				temporaryStoragePara.Add(type, ParameterList[type]);
			}
			
			ParameterList.Clear();
			
			ParameterList.Add(E_ParameterType.XDiff, temporaryStoragePara[E_ParameterType.XDiff]);
			
			if (temporaryStoragePara.ContainsKey(E_ParameterType.DevelopAngle))
			{
				ParameterList.Add(E_ParameterType.DevelopAngle, temporaryStoragePara[E_ParameterType.DevelopAngle]);
			}
			
			ParameterList.Add(E_ParameterType.ZDiff, temporaryStoragePara[E_ParameterType.ZDiff]);
			ParameterList.Add(E_ParameterType.ADiff, temporaryStoragePara[E_ParameterType.ADiff]);
			ParameterList.Add(E_ParameterType.RDiff, temporaryStoragePara[E_ParameterType.RDiff]);
		}

		#endregion
	}
}
