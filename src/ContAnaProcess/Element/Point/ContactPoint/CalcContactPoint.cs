/*
 * Computes tangent (contact) points between a point and a circle or between two circles chosen as
 * two elements by the user. Selections collect in CalcPointBuffer, which IsElementRecall filters
 * against the types and pairs registered in the constructor. PreCalc runs the calculation and
 * keeps one clone per candidate point in PreResultList, while Execute applies the candidate at
 * SelectIndex. ResultAngle records, on the first run, the direction from a circle center to the
 * first point of the relevant half of the results. Later runs compare against it and may swap a
 * pair of results so that a saved SelectIndex keeps naming the same side. ProcessExecute marks
 * that angle as recorded and BeforeManualRecalc clears the mark.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Calc.Point.ContactPoint;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions; 

#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ContactPoint
{
	/// <summary>
	/// 接線点作成クラス
	/// </summary>
	[Serializable]
    public class CalcContactPoint : PointElement, IAICalcTwoElementProcess
	{
		#region 定数
		/// <summary>
		/// 内接
		/// </summary>
		private const int CONTACT_POINT_INTERNAL_CONTACT = 1;
		/// <summary>
		/// 円と点
		/// </summary>
		private const int CONTACT_POINT_CIRCLE_AND_POINT = 2;
		/// <summary>
		/// 交差
		/// </summary>
		private const int CONTACT_POINT_INTERSECTION = 4;
		/// <summary>
		/// 外接
		/// </summary>
		private const int CONTACT_POINT_EXTERNAL_CONTACT = 5;
		/// <summary>
		/// 離れている
		/// </summary>
		private const int CONTACT_POINT_SEPARATED = 8;
		/// <summary>
		/// 逆回り判断カウント
		/// </summary>
		private const int REVERSE_COUNT = 2;
		#endregion

		#region "メンバ変数"
		/// <summary>
		/// アイコン
		/// </summary>
		private static Icon moIcon = new Icon(typeof(CalcContactPoint), "CalcContactPoint.ico");

		/// <summary>
		/// Excluded from binary serialization, but XML serialization still reaches it through the
		/// ResultAngle property below.
		/// </summary>
		[NonSerialized]
		private Angle2dInfo moResultAngle = new Angle2dInfo();
		#endregion
		#region "プロパティ"

		/// <summary>
		/// 結果判定用角度
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "ResultAngle")]
		public Angle2dInfo ResultAngle
		{
			get { return moResultAngle; }
			set { moResultAngle = value; }
		}

        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Point; }
        }

		#endregion

		#region 共通
		/// <summary>
		/// クラス共有用
		/// </summary>
		/// <param name="oBaseContAnaProcess"></param>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess);
			// The cast requires the source to be a CalcContactPoint; any other type throws
			// InvalidCastException after base.Copy has already run.
			CalcContactPoint oSrc = (CalcContactPoint)oBaseContAnaProcess;
			ResultAngle.Copy(oSrc.ResultAngle);
		}

        /// <summary>
        /// Points are absolute; ElementList gives the types allowed as the first selection and the
        /// combination list gives the allowed (first, second) type pairs checked by
        /// IsElementRecall.
        /// </summary>
        public CalcContactPoint() :base(E_PointParameterType.Absoluteness)
        {
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Circle);

            AddCombinationList(E_ElementRecallType.Point, E_ElementRecallType.Circle);
            AddCombinationList(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
        }

        /// <summary>
        /// 要素アイコン表示/非表示切り替え
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, true, false, false); }
        }

		/// <summary>
		/// 分析プロセスブロックの種類
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get { return E_ContAnaProcessType.ContactPoint; }
		}

		/// <summary>
		/// リソースキー(分析プロセス名)
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get { return "Res_ContactPoint"; }
		}

		/// <summary>
		/// 分析プロセスブロックのアイコン
		/// </summary>
		public override Icon Icon
		{
			get { return moIcon; }
		}
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcContactPoint();
		}
		#endregion

		#region "AI"
		/// <summary>
		/// 計算点入力の設定規則があるかどうかを取得する
		/// </summary>
		public override bool HasCalcPointInput { get { return true; } }

		/// <summary>
		/// 計算点入力フォームで必須項目として使用できる計算点入力種別
		/// </summary>
		public override InputTypeInfo InputTypeInfo
		{
			get { return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true); }
		}

		/// <summary>
		/// フォームの表示・非表示に関わらずOKボタンを押下するか
		/// です
		/// </summary>
		public override bool IsFormAllSelect { get { return false; } }

		/// <summary>
		/// 領域調整で部分置換した場合、再計算を行うかを取得する
		/// </summary>
		public override bool EnabledReentry { get { return false; } }
		
		/// <summary>
		/// 中間結果欄に表示するかを取得する
		/// </summary>
		public override bool VisibleBeforeCalcResult { get { return false; } }

		/// <summary>
		/// 原点出のオプションを表示するか
		/// </summary>
		public override bool VisibleOrigin { get { return false; } }

		/// <summary>
		/// 結果の詳細表示オプションがあるかどうか
		/// </summary>
		public override bool IsDetail { get { return false; } }

		/// <summary>
		/// 結果詳細表示のチェック操作状況
		/// </summary>
		public override bool DetailOnOff { get { return false; } }

		/// <summary>
		/// 計算点入力
		/// </summary>
		/// <param name="obj"></param>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
			// The buffer holds at most two selections; when full, the second is replaced and the
			// first is kept, e.g. [A, B] plus C gives [A, C].
			if (CalcPointBuffer.Count == 2)
			{
				CalcPointBuffer.RemoveAt(1);
			}
			CalcPointBuffer.Add(obj);
		}

		/// <summary>
		/// 状態を見て、この要素選択イベントを実行するかどうかを取得する
		/// （どんな状態でも実行させたい場合は常時true）
		/// </summary>
		/// <returns></returns>
		public override bool IsElementRecall(BaseContAnaProcess obj)
		{
			// With nothing selected, any type in ElementList is accepted; after that, an element
			// already in the buffer is refused and the pair (first buffered type, candidate type)
			// must be a registered combination, e.g. first Circle and candidate Point checks the
			// key for (Circle, Point).
			if (CalcPointBuffer.Count == 0)
			{
				return ElementList.Contains(obj.ElementRecallType);
			}
			else
			{
				for (int i = 0; i < CalcPointBuffer.Count; i++)
				{
					if (obj.Equals(CalcPointBuffer[i].ProcessElement))
					{
						return false;
					}
				}

				return CombinationList.Contains(CreateKey(CalcPointBuffer[0].ElementRecallType, obj.ElementRecallType));
			}
		}

		/// <summary>
		/// 計算結果エリアの出力指定種別
		/// </summary>
		public override E_CalcResultAreaOutputType ResultOutputType
		{
			get { return E_CalcResultAreaOutputType.RectPolar; }
		}
		/// <summary>
		/// 基本情報
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override List<string> CalcInfo
		{
			get { return CalcPointBuffer.CalcPointInfo(); }
		}

		/// <summary>
		/// 条件変更メニュー表示・非表示
		/// </summary>
		public override bool IsChangeCalcCondMenu
		{
			get { return true; }
		}

		/// <summary>
		/// データ削除メニュー表示・非表示
		/// </summary>
		public override bool IsDeleteCalcDataMenu
		{
			get { return true; }
		}

		/// <summary>
		/// 計算点入力が終わっていて、計算実行できる状態かを取得する
		/// </summary>
		/// <returns></returns>
		public override bool IsExecute { get { return (CalcPointBuffer.Count == 2) ? true : false; } }

		/// <summary>
		/// 実行前処理
		/// </summary>
		public override void PreCalc()
		{
			// 保持している結果をクリア（再計算になった時用）
			PreResultList.Clear();

			// Each candidate becomes a clone carrying that point so the user can pick one; with
			// exactly one candidate it is also set on this instance directly.
			List<Point2d> oResult = new List<Point2d>();

			oResult = CalcExecute();

			foreach (IRPoint2d point in oResult)
			{
				CalcContactPoint oClone = (CalcContactPoint)Clone();
				oClone.SetParameter(point);
				PreResultList.Add(oClone);
			}

			if (oResult.Count == 1)
			{
				SetParameter(oResult[0]);
			}
		}

		/// <summary>
		/// 実行処理
		/// </summary>
		private List<Point2d> CalcExecute()
		{
			try
			{
				List<Point2d> oResultPointList = null;

				IRPoint2d oBasePoint = null;
				// The key joins the two enum names in selection order, e.g. Point then Circle
				// gives "PointCircle"; for point–circle cases the reference point is the circle's
				// center, for two circles GetBasePoint picks a center from the result count and
				// SelectIndex.
				switch (CalcPointBuffer[0].ElementRecallType.ToString() + CalcPointBuffer[1].ElementRecallType.ToString())
				{
					case "PointCircle":
                        oResultPointList = ContactPoint_PointCircle.Calc(CalcPointBuffer[0].ElementPoint, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
                        oBasePoint = ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;
						break;
					case "CirclePoint":
                        oResultPointList = ContactPoint_PointCircle.Calc(CalcPointBuffer[1].ElementPoint, ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle);
                        oBasePoint = ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
						break;
					case "CircleCircle":
                        oResultPointList = ContactPoint_CircleCircle.Calc(((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle, ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle);
						oBasePoint = GetBasePoint(oResultPointList.Count);
						break;
				}

				int iStart = 0;
				// When the selection falls in the second half, the reference is the first point of
				// that half; e.g. 4 results and SelectIndex 3 give iStart = ceil(4/2) = 2, with
				// the vector from the second circle's center to result[2].
				if (ISSecondCirclePoint(oResultPointList.Count))
				{
					iStart = (int)Math.Ceiling((double)oResultPointList.Count / 2);
				}
				// 選択箇所を基点としたベクトル保持
				Vector2d oVector = new Vector2d(oBasePoint, oResultPointList[iStart]);

				Angle2d oResultAngle = new Angle2d(oVector.AngleNormal360());
				// 初回計算か
				if (ResultAngle.IsSetAngle == false)
				{
					ResultAngle.Angle2d = oResultAngle;
				}
				else
				{
					// 逆転判定
					ReverseResultList(oResultPointList, oResultAngle, iStart);
				}

				return oResultPointList;
			}
			catch (TimsCalcException ex)
			{
				// Known calculation error codes map to log ids; any other code leaves the id empty
				// and is still rethrown wrapped with the original exception.
				string sErrLogId = string.Empty;
				if (ex.ErrorCode.Equals(CalcPointErrorCode_ContactPoint.PointBelongCircle))
				{
					sErrLogId = "E0111000";
				}
				else if (ex.ErrorCode.Equals(CalcPointErrorCode_ContactPoint.CircleBelongCircle))
				{
					sErrLogId = "E0111001";
				}
				else if (ex.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.NoCrossPoint))
				{
					sErrLogId = "E0111002";
				}
				else if (ex.ErrorCode.Equals(CalcPointErrorCode_CrossPoint.SameCenterPoint))
				{
					sErrLogId = "E0111003";
				}

				throw new TimsErrorException(sErrLogId, ex);
			}
		}

		/// <summary>
		/// 計算処理
		/// </summary>
		protected override void Execute()
		{
			List<Point2d> oResultPointList = CalcExecute();

			// SelectIndex must point inside the results, e.g. SelectIndex 2 with 2 results gives 2
			// < 3 and throws E0111004.
			if (oResultPointList.Count < (SelectIndex + 1))
			{
				throw new TimsErrorException("E0111004");
			}
			// 計算実行
			SetParameter(oResultPointList[SelectIndex]);

			// The candidate list is emptied once the chosen point has been applied.
			PreResultList.Clear();
		}

		/// <summary>
		/// 分析プロセスの実行後処理
		/// </summary>
		public override void ProcessExecute()
		{
			base.ProcessExecute();

			// Set after the base processing, so a base failure leaves the reference angle
			// unmarked.
			ResultAngle.IsSetAngle = true;
		}
		#endregion

		#region ユーティリティ

		/// <summary>
		/// Swaps the two entries starting at iStart, e.g. iStart 2 with 4 results swaps [2] and
		/// [3]; List.Reverse throws if fewer than iStart + 2 entries exist.
		/// </summary>
		private void ReverseResultList(List<Point2d> oList, Angle2d oAngle, int iStart)
		{
			if (IsResultReverse(oList.Count, oAngle) == false)
			{
				return;
			}
			oList.Reverse(iStart, REVERSE_COUNT);
		}

		/// <summary>
		/// Picks the second circle's center when the selection lies in the second half of the
		/// results, otherwise the first circle's center.
		/// </summary>
		private IRPoint2d GetBasePoint(int iCount)
		{
			if (ISSecondCirclePoint(iCount))
			{
				return ((CircleElement)CalcPointBuffer[1].ProcessElement).Coord2Circle.CenterPoint;
			}
			else
			{
				return ((CircleElement)CalcPointBuffer[0].ProcessElement).Coord2Circle.CenterPoint;
			}
		}

		/// <summary>
		/// 結果に2つ目の円ポイントが含まれているかどうか
		/// </summary>
		/// <param name="iCount"></param>
		/// <returns>true:含まれている</returns>
		private bool ISSecondCirclePoint(int iCount)
		{
			// 条件式は逐次ではなく、正解を見つける式にしている

			if (iCount == CONTACT_POINT_INTERNAL_CONTACT)
			{
				return false;
			}
			// Result counts 1 and 2 are never split; other counts split into halves whose first
			// part has ceil(count/2) entries, e.g. 5 results and SelectIndex 3 give ceil(2.5) = 3,
			// 3 < 3 is false, so the second half is used.
			if (iCount == CONTACT_POINT_CIRCLE_AND_POINT)
			{
				return false;
			}
			if (SelectIndex < Math.Ceiling((double)iCount / 2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 逆転しているか
		/// </summary>
		/// <param name="oAngle"></param>
		/// <returns></returns>
		private bool IsResultReverse(int iCount, Angle2d oAngle)
		{
			// Counts matching CONTACT_POINT_INTERNAL_CONTACT, CONTACT_POINT_EXTERNAL_CONTACT and
			// CONTACT_POINT_SEPARATED are never swapped; for other counts a swap is made when the
			// stored and new angles differ by more than π under JudgeConstant's tolerance, e.g.
			// 0.2 and 3.5 differ by 3.3, so the pair is swapped.
			if (iCount == CONTACT_POINT_INTERNAL_CONTACT)
			{
				return false;
			}
			if (iCount == CONTACT_POINT_EXTERNAL_CONTACT)
			{
				return false;
			}
			if (iCount == CONTACT_POINT_SEPARATED)
			{
				return false;
			}
			if (JudgeConstant.IsLessEqual(Math.Abs(ResultAngle.Angle2d.Angle - oAngle.Angle), Math.PI))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Clearing the flag makes the next CalcExecute record a new reference angle instead of
		/// swapping results to match the old one.
		/// </summary>
		public override void BeforeManualRecalc()
		{
			ResultAngle.IsSetAngle = false;
		}
		#endregion

        /// <summary>
        /// 説明資料表示用Key
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // The hint key follows selection progress: nothing selected, one selected or fewer
                // than two candidates, otherwise several candidates to choose from.
                if (CalcPointBuffer.Count == 0)
                {
                    return "Res_SelectFirstElement";
                }

                if (CalcPointBuffer.Count == 1 || PreResultList.Count < 2)
                {
                    return "Res_SelectSecondElement";
                }

                return "Res_SelectPluralElement";
            }
        }

        /// <summary>
        /// ログに出力するアイコンのID
        /// </summary>
        public override string InfoLogId
        {
			get { return "I0111000"; }
        }

        /// <summary>
        /// 中間要素フォームの固定を利用するか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// Static, so one list is shared by all instances; it is built on first access with the
        /// same two pairs registered in the constructor.
        /// </summary>
        private static CalcAITwoElementAvailableList moAvailableList;
		public CalcAITwoElementAvailableList AvailableList
		{
			get
			{
				if (moAvailableList == null)
				{
					moAvailableList = new CalcAITwoElementAvailableList();
					moAvailableList.Add(E_ElementRecallType.Point, E_ElementRecallType.Circle);
					moAvailableList.Add(E_ElementRecallType.Circle, E_ElementRecallType.Circle);
				}

				return moAvailableList;
			}
		}

        /// <summary>
        /// ヘルプのマップID取得
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607021200;
            }
        }

        /// <summary>
        /// ファイル履歴のバージョン更新時に行う、処理処置用処理
        /// </summary>
        /// <param name="oVersionInfo">更新バージョン</param>
        public override void UpdateVersionAfterUpdateCalc(SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            // For documents older than Ver56_0 whose data condition is OK, ProcessExecute is rerun
            // so the reference angle gets marked; a TimsErrorException from that run is ignored
            // and the update continues.
            if (oVersionInfo.IsOld(SysCond.FileVersion.E_DocumentVersion.Ver56_0) 
             && ContAnaManager.DataCondition == Document.Elements.E_DataCondition.OK)
            {
                try
                {
                    ProcessExecute();
                }
                catch (SysCond.TimsExceptions.TimsErrorException)
                {
                }
            }
        }
    }
}
