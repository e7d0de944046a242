/*
 * Builds a line parallel to a chosen reference line that passes through a center point. The center
 * comes from a second element (a point, or the center of a circle or ellipse), from an arbitrary
 * point, or from an X/Z offset off the line's base point, as picked by
 * ParallelLineCond.ParallelLineCalcType. The calc type drives every step:
 * SetElementCombinationList decides which recalled elements may be chosen, AddCalcPoint and
 * IsExecute bound how many entries CalcPointBuffer holds, and Execute dispatches to one of the
 * SetCondCalcType helpers before computing the result. The condition object is the state all these
 * members read, so changing the calc type changes selection rules, input mode and undo behaviour
 * together.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Calc2d.Calc.Point.MidPoint;
using Brasanor.Selrazo.Calc2d.Calc.Line.ParallelLine;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine
{
	/// <summary>
	/// 平行線クラス
	/// </summary>
	[Serializable]
	public class CalcParallelLine : LineElement,IAICalcTwoElementProcess
	{        
		#region プロパティ
        /// <summary>
        /// キー情報
        /// </summary>
        /// <remarks></remarks>
        private static CalcAITwoElementAvailableList moAvailableList;

        /// <summary>
		/// 平行線条件種類
		/// </summary>
		public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
		{
            get { return ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Line; }
		}


		/// <summary>
		/// Each new instance starts from a clone of the shared default, so a SaveDefault call on
		/// one instance changes the calc type and offsets that instances created later start with.
		/// Marked NonSerialized; XML persistence goes through the ParallelLineCond property
		/// instead.
		/// </summary>
		[NonSerialized()]
		private ParallelLineCond moParallelLineCond = ParallelLine.ParallelLineCond.NewDefault();

		#endregion

		#region 生成・破棄

		/// <summary>
		/// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public CalcParallelLine()
            : base(E_LineParameterType.Absoluteness)
		{			
			// Fills ElementList and CombinationList right away so that selection rules match the
			// condition's calc type. The field initializer has already set that condition before
			// this body runs, so for a new object it is the saved default.
			SetElementCombinationList();
		}

      
        /// <summary>
        /// 要素表示アレイ
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        protected override DisplayCondArray ElementDisplayEnabled
		{
            get { return new DisplayCondArray(true, true, true, true, false); }
		}			

		/// <summary>
		/// 計算条件設定キー
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        protected override CreateCondPanel LineCalcCondPanel
		{
			get
			{
				// Returns a factory rather than a panel: the control is built and loaded with the
				// current LineCalcCond only when the delegate is invoked, so it shows the values
				// at that moment.
				return new CreateCondPanel(()=>{ CtlAbsolutenessLineCalcCond lo = new CtlAbsolutenessLineCalcCond(); lo.InitData(this.LineCalcCond); return lo; });
			}
		}
        #endregion

        #region 特性

        /// <summary>
        ///  処理タイプ
        /// </summary>
        /// <remarks></remarks>
        public override E_ContAnaProcessType ProcessType
		{ 
			get
			{
				return E_ContAnaProcessType.ParallelLine;                
			}                
		}
        /// <summary>
        ///  処理種類名キー
        /// </summary>
        /// <remarks></remarks>
        public override string ResKeyContAnaProcessName
		{
			get
			{
				return "Res_ParallelLine";
			}
		}

        /// <summary>
		/// アイコン
        /// </summary>
        /// <remarks></remarks>
        public override Icon Icon
		{
            // Static, so every instance returns the same Icon object, loaded once from the
            // embedded resource named relative to this type's namespace.
            get { return moIcon; }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        /// <remarks></remarks>
        private static Icon moIcon = new Icon(typeof(CalcParallelLine), "CalcParallelLine.ico");
        #endregion

        #region 入力特性

        /// <summary>
        /// 処理オブジェクトの生成
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance built from default conditions; nothing of this instance,
            // including its calc type or offsets, is carried over.
            return new CalcParallelLine();
        }

        /// <summary>
        /// CalcPoint入力があるか？
        /// </summary>
        /// <returns>True:CalcPoint入力あり, False:CalcPoint入力なし</returns>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 入力タイプ情報
        /// </summary>
        /// <remarks></remarks>
        public override InputTypeInfo InputTypeInfo
        {
            // Rebuilds the selection lists on every read because the calc type can be switched in
            // the calculation conditions after construction; without this, ElementList and
            // CombinationList would still follow the old type.
            get
            {
                // 計算条件における計算タイプの変更時に再セットする
                SetElementCombinationList();

                switch (ParallelLineCond.ParallelLineCalcType)
                {
                    case E_ParallelLineCalcType.Element:
                        return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
                    case E_ParallelLineCalcType.ArbitraryPoint:
                        // ArbitraryPoint is a two-step input: with an empty buffer the user first
                        // recalls the reference line, and once that entry exists input switches to
                        // picking an arbitrary point. For example, buffer count 0 gives
                        // ElementRecall and count 1 gives ArbitraryPoint.
                        if (this.CalcPointBuffer.Count == 0)
                        {
                            return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
                        }
                        else
                        {
                            return new InputTypeInfo(E_InputType.ArbitraryPoint, false, false, false, true, false);
                        }
                    case E_ParallelLineCalcType.Offset:
                        return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true);
                    default:
                        throw new ArgumentException("ParallelLineCalcType is illegal");
                }
            }
        }
        /// <summary>
        /// Resets and refills ElementList, the types allowed as the first pick, and
        /// CombinationList, the first/second pairs that IsElementRecall checks. Any calc type
        /// outside the three cases throws ArgumentException after both lists have already been
        /// cleared.
        /// </summary>
        private void SetElementCombinationList()
        {
            this.ElementList.Clear();
            this.CombinationList.Clear();

            switch (ParallelLineCond.ParallelLineCalcType)
            {
                case E_ParallelLineCalcType.Element:

                    this.ElementList.Add(E_ElementRecallType.Point);
                    this.ElementList.Add(E_ElementRecallType.Line);
                    this.ElementList.Add(E_ElementRecallType.Circle);
					this.ElementList.Add(E_ElementRecallType.Ellipse);

                    // Each pair is registered with Line first; SetCondCalcTypeElement still
                    // resolves both buffer orders, for example PointLine and LinePoint.
                    AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Point);
                    AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Circle);
                    AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);

                    break;

                case E_ParallelLineCalcType.ArbitraryPoint:
                    this.ElementList.Add(E_ElementRecallType.Line);
                    // In this mode the second entry is an arbitrary point rather than a recalled
                    // element, so the line is paired with None.
                    AddCombinationList(E_ElementRecallType.Line, E_ElementRecallType.None);

                    break;

                case E_ParallelLineCalcType.Offset:
                    // Offset needs only the line, because its center point comes from the
                    // condition's XValue and ZValue, so no combination is registered.
                    this.ElementList.Add(E_ElementRecallType.Line);

                    break;

                default:
                    throw new ArgumentException("ParallelLineCalcType is illegal");
            }
        }

        /// <summary>
        /// フォームを一括選択するかどうか
        /// </summary>        
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 再計算可能かどうか
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }
        /// <summary>
        /// 計算結果表示前に表示するかどうか（始点をパターンマッチで指定する様なものを実現する場合にTrue）
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        /// <summary>
        /// 原点入力画面を表示するか否か
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        /// <summary>
        /// 詳細ボタン押下可不可
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細ダイアログ表示変更
        /// </summary>
        public override bool DetailOnOff
        {
            get
            {
                // Element mode uses only recalled elements, while the other two modes depend on a
                // picked point or on the X/Z offsets, and only for those two is the detail dialog
                // switched on.
                switch (ParallelLineCond.ParallelLineCalcType)
                {
                    case E_ParallelLineCalcType.Element:
                        return false;
                    case E_ParallelLineCalcType.ArbitraryPoint:
                        return true;
                    case E_ParallelLineCalcType.Offset:
                        return true;
                    default:
                        throw new ArgumentException("ParallelLineCalcType is illegal");
                }
            }
        }
        #endregion

        #region 主要メソッド

        /// <summary>
        /// CalcPointを追加する
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Caps the buffer at the count IsExecute needs by replacing the newest entry instead
            // of growing. In Element or ArbitraryPoint mode, entries [line, A] plus a new pick B
            // become [line, B], so the first pick is kept; in Offset mode the single entry is
            // swapped out.
            switch (ParallelLineCond.ParallelLineCalcType)
            {
                case E_ParallelLineCalcType.Element:
                case E_ParallelLineCalcType.ArbitraryPoint:

                    if (this.CalcPointBuffer.Count == 2)
                    {
                        this.CalcPointBuffer.RemoveAt(1);
                    }
                    this.CalcPointBuffer.Add(obj);

                    break;

                case E_ParallelLineCalcType.Offset:

                    if (this.CalcPointBuffer.Count == 1)
                    {
                        this.CalcPointBuffer.RemoveAt(0);
                    }
                    this.CalcPointBuffer.Add(obj);
                    break;

                default:
                    throw new ArgumentException("ParallelLineCalcType is illegal");
            }
        }

        /// <summary>
        /// 選択した要素が自分自身と同じか？
        /// </summary>
        /// <param name="obj">判定要素</param>
        /// <returns>True:同じ, False:違う</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            //　1回目の要素選択
            if (CalcPointBuffer.Count == 0)
            { return ElementList.Contains(obj.ElementRecallType); }

            //　重複選択
            for (int i = 0; i < CalcPointBuffer.Count; ++i)
            {
                //　選択済みの要素が選択された場合
                if (obj.Equals(CalcPointBuffer[i].ProcessElement))
                { return false; }
            }

            //　2回目の要素選択
            return CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
        }

        /// <summary>
        /// ResultAreaの表示タイプ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// InfoDataBoxのデータ
        /// </summary>
        [XmlIgnore()]
        public override System.Collections.Generic.List<string> CalcInfo
        {
            get { return CalcPointBuffer.CalcPointInfo(); }
        }

        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算データ消去メニューの有効・無効
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算実行可能
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // The number of entries needed depends on the mode: two for Element and
                // ArbitraryPoint (the line plus a second element or point), one for Offset.
                int nNeedCalcPointCount = 0;
                switch (ParallelLineCond.ParallelLineCalcType)
                {
                    case E_ParallelLineCalcType.Element:
                    case E_ParallelLineCalcType.ArbitraryPoint:
                        nNeedCalcPointCount = 2;
                        break;

                    case E_ParallelLineCalcType.Offset:
                        nNeedCalcPointCount = 1;
                        break;

                    default:

                        throw new ArgumentException("ParallelLineCalcType is illegal");
                }

                // Requires an exact match; AddCalcPoint keeps the count from going above it.
                if (CalcPointBuffer.Count == nNeedCalcPointCount)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void Execute()
        {
            // Resolves a center point and a reference line for the current mode. It then derives a
            // segment on the parallel line centered on that point and stores it through
            // SetParameter.
            try
            {
                // 中心点
                Calc2d.Element.IRPoint2d foCenterPoint = null;
                // 算出対象線
                Calc2d.Element.IRLine2d foCalcLine = null;

                // Each helper reads CalcPointBuffer by index, so this relies on IsExecute having
                // confirmed the entry count.
                switch (ParallelLineCond.ParallelLineCalcType)
                {
                    case E_ParallelLineCalcType.Element:
                        //　2要素使用して計算
                        SetCondCalcTypeElement(ref foCenterPoint, ref foCalcLine);
                        break;
                    case E_ParallelLineCalcType.ArbitraryPoint:
                        //　要素１つと、任意点１つを使用して計算
                        SetCondCalcTypePoint(ref foCenterPoint, ref foCalcLine);
                        break;
                    case E_ParallelLineCalcType.Offset:
                        //  オフセットを使用して計算
                        SetCondCalcTypeOffset(ref foCenterPoint, ref foCalcLine);
                        break;
                    default:
                        throw new ArgumentException("ParallelLineCalcType is illegal");
                }

                //　平行線を取得
                Calc2d.Element.Line2d foCalcResultLineSource = ParallelLine_PointLine.Calc(foCenterPoint, foCalcLine);
                //　中間点を取得
                Calc2d.Element.Point2d foCalcResultPoint = MidPoint_PointLine.Calc(foCenterPoint, foCalcLine);

                //　距離を取得
                double foCenterDistance = Calc2d.Calc.Distance.DistanceDC.DistanceCenter_PointPoint.Calc(foCenterPoint, foCalcResultPoint);
                //　x,z座標の取得
                Calc2d.Element.Point2d foBasePoint = new Calc2d.Element.Point2d(foCalcResultLineSource.Direction.X * foCenterDistance + foCenterPoint.X, foCalcResultLineSource.Direction.Z * foCenterDistance + foCenterPoint.Z);
                // The base point above and this end point sit on opposite sides of the center
                // along the result line's direction, each scaled by the distance from the center
                // to the mid point. For example, center (2,3), direction (1,0) and distance 4 give
                // base (6,3) and end (-2,3), with the center halfway between them.
                Calc2d.Element.Point2d foEndPoint = new Calc2d.Element.Point2d(foCenterPoint.X - foCalcResultLineSource.Direction.X * foCenterDistance, foCenterPoint.Z - foCalcResultLineSource.Direction.Z * foCenterDistance);

                // 計算結果を準備
                SerializableLine2d oParameter = new SerializableLine2d(foBasePoint, foEndPoint, foCenterPoint);

                // 計算結果を記録
                SetParameter(oParameter);
            }
            catch (Calc2d.Exception.TimsCalcException e)
            {
                // Calculation errors are rethrown as TimsErrorException with the original as inner
                // exception. Only the listed PointOnLine and PointOnPoint codes are mapped to
                // E0112000; other errors are rethrown without that code.
                string foErrorCode = string.Empty;
                if (e.ErrorCode.Equals(CalcLineErrorCode_ParallelLine.PointOnLine)
                    || e.ErrorCode.Equals(Calc2d.Calc.Line.Line.CalcLineErrorCode_Line.PointOnPoint)
                    || e.ErrorCode.Equals(CalcPointErrorCode_MidPoint.PointOnLine))
                {
                    foErrorCode = "E0112000";
                }
                throw new TimsErrorException(foErrorCode, e);
            }
        }

        /// <summary>
        /// 2要素を使用して計算の条件設定
        /// </summary>
        /// <param name="oCenterPoint">設定値</param>
        /// <param name="oCalcLine">設定値</param>
        private void SetCondCalcTypeElement(ref Calc2d.Element.IRPoint2d oCenterPoint, ref Calc2d.Element.IRLine2d oCalcLine)
        {
            // Builds the key from the enum names of the first and second entries, so the switch
            // covers both selection orders; a Line picked first and a Circle second gives
            // LineCircle. The line always supplies the reference line, and the other entry
            // supplies the center point: the picked point itself, or the center of the circle or
            // ellipse.
            string key = CalcPointBuffer[0].ElementRecallType.ToString() + CalcPointBuffer[1].ElementRecallType.ToString();
            switch (key)
            {
                case "PointLine": oCenterPoint = CalcPointBuffer[0].ElementPoint; oCalcLine = ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line; break;
                case "LinePoint": oCenterPoint = CalcPointBuffer[1].ElementPoint; oCalcLine = ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line; break;
                case "LineCircle": oCenterPoint = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint; oCalcLine = ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line; break;
                case "LineEllipse": oCenterPoint = ((Ellipse.EllipseElement)CalcPointBuffer[1].ProcessElement).Coord2Ellipse.CenterPoint; oCalcLine = ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line; break;
                case "CircleLine": oCenterPoint = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint; oCalcLine = ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line; break;
                case "EllipseLine": oCenterPoint = ((EllipseElement)CalcPointBuffer[0].ProcessElement).Coord2Ellipse.CenterPoint; oCalcLine = ((LineElement)CalcPointBuffer[1].ProcessElement).Coord2Line; break;
            }
        }


        /// <summary>
        /// 要素１つと、任意点１つを使用して計算の条件設定
        /// </summary>
        /// <param name="oCenterPoint">設定値</param>
        /// <param name="oCalcLine">設定値</param>
        private void SetCondCalcTypePoint(ref Calc2d.Element.IRPoint2d oCenterPoint, ref Calc2d.Element.IRLine2d oCalcLine)
        {
            // Works on a copy so the stored buffer is left untouched. Dropping entry 0, the
            // recalled line, leaves the arbitrary point at index 0 of GetCalcPoint, while the line
            // is still read from the original buffer's first entry.
            CalcPointBuffer loCalcPointBuffer = new CalcPointBuffer(this);
            loCalcPointBuffer.Copy(CalcPointBuffer);
            loCalcPointBuffer.RemoveRange(0, 1);

            oCenterPoint = loCalcPointBuffer.GetCalcPoint()[0];
            oCalcLine = ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line;
        }

        /// <summary>
        /// オフセットを使用して計算の条件設定
        /// </summary>
        /// <param name="oCenterPoint">設定値</param>
        /// <param name="oCalcLine">設定値</param>
        private void SetCondCalcTypeOffset(ref Calc2d.Element.IRPoint2d oCenterPoint, ref Calc2d.Element.IRLine2d oCalcLine)
        {
            // The only entry is the recalled line, and the center is its base point shifted by the
            // condition offsets. For example, base point (10,5) with XValue 2 and ZValue -1 gives
            // center (12,4).
            oCalcLine = ((LineElement)CalcPointBuffer[0].ProcessElement).Coord2Line;            
            double fadRefX = oCalcLine.BasePoint.X + ParallelLineCond.XValue;
            double fadRefZ = oCalcLine.BasePoint.Z + ParallelLineCond.ZValue;
            oCenterPoint = new Calc2d.Element.Point2d(fadRefX, fadRefZ);
        }


		/// <summary>
		/// CalcPointを削除する
		/// </summary>
		public override void CalcPointUndo()
		{
			// In ArbitraryPoint mode undo clears both the line and the point and hides the
			// preview, so input restarts from recalling the line (see InputTypeInfo). The other
			// modes use the base class undo.
			switch (ParallelLineCond.ParallelLineCalcType)
			{
				case E_ParallelLineCalcType.ArbitraryPoint:
					PreviewVisibled = false;
					CalcPointBuffer.Clear();
					break;

				case E_ParallelLineCalcType.Element:
				case E_ParallelLineCalcType.Offset:
					base.CalcPointUndo();
					break;

				default:
					throw new ArgumentException("ParallelLineCalcType is illegal");
			}
		}

		/// <summary>
		/// オブジェクトの説明キー取得
		/// </summary>
		public override string ExplanationResKey
		{
			get
			{
				// Any entry already in the buffer switches the prompt to the second selection,
				// including in Offset mode where only one entry is used.
				if (CalcPointBuffer.CalcPointCount == 0)
				{
					return "Res_SelectFirstElement";
				}
				else
				{
					return "Res_SelectSecondElement";
				}
			}
		}

        /// <summary>
        /// ログのIDを取得
        /// </summary>
        /// <remarks></remarks>
        public override string InfoLogId
        {
            get { return "I0112000"; }
        }
        #endregion

        #region その他

        /// <summary>
		/// 正当性検査
		/// </summary>
		public override void CheckData()
		{
			// Validates the base data first, then the parallel-line condition.
			base.CheckData();
			ParallelLineCond.CheckData();
		}

		/// <summary>
		/// 別BaseContAnaProcessからのコピー
		/// </summary>
		/// <param name="oBaseContAnaProcess">コピー元</param>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess);

			// Explicit cast: the source must be a CalcParallelLine, otherwise InvalidCastException
			// is thrown after base.Copy has already run. The source condition's values are copied
			// into this instance's own condition object, so the two instances do not share it.
			CalcParallelLine oCalcParallelLine = (CalcParallelLine)oBaseContAnaProcess;
			ParallelLineCond.Copy(oCalcParallelLine.ParallelLineCond);
		}

		/// <summary>
		/// Stores both the base defaults and this condition as the defaults that instances created
		/// later start from through ParallelLineCond.NewDefault.
		/// </summary>
		public override void SaveDefault()
		{
			base.SaveDefault();
			ParallelLineCond.SaveDefault();
		}
		#endregion

		#region ParallelLineCondプロパティ

		/// <summary>
		/// 平行線条件
		/// </summary>
		[XmlElement(ElementName = "ParallelLineCond")]
		public ParallelLineCond ParallelLineCond
		{
			get
			{
				return moParallelLineCond;
			}
			set
			{
				moParallelLineCond = value;
			}
		}
        #endregion

        #region 表示画面

        /// <summary>
		/// 詳細パネル
		/// </summary>
		protected override CtlConditionview ConditionviewPanel
		{
            get {
                // A new panel is built on each read and loaded with the current condition.
                CtlParallelLineCondview condPanel = new CtlParallelLineCondview();
                condPanel.InitData(ParallelLineCond);
                return condPanel;
            }			
		}
        #endregion

        #region ProcessFormFixedプロパティ

        /// <summary>
        /// フォーム固定
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
				return false;
            }
        }

        #endregion
        #region AI座標要素2点取得

        /// <summary>
        /// ペアリング情報取得
        /// </summary>
        public CalcAITwoElementAvailableList AvailableList
        {
            get
            {
                // Built on first read and kept in a static field, so every instance shares one
                // list of element pairs for two-element AI measurement. These pairs match the
                // Element mode cases, which BeforeAICalcProcess restores before AI measurement.
                if (moAvailableList == null)
                {
                    moAvailableList = new CalcAITwoElementAvailableList();
                    moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Line);
                    moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Circle);
					moAvailableList.Add(E_ElementRecallType.Line, E_ElementRecallType.Ellipse);
                }
                return moAvailableList;
            }
        }
        #endregion

        #region 処理定義ヘルプから呼ばれるIDを返す

        /// <summary>
        /// IDを返す
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607030500;
            }
        }

        #endregion

        #region AI要素取得前後処理

        /// <summary>
        /// ２要素AI測定前処理
        /// </summary>
        public override void BeforeAICalcProcess()
        {

            //  計算タイプを通常に変更(計算条件で変更してあったら元に戻す)
            ParallelLineCond.ParallelLineCalcType = E_ParallelLineCalcType.Element;
        }
        #endregion
    }
}
