/*
 * Holds the result of a form-scope point input: a start and an end cursor on one form, each with
 * an orientation, a calculated point, an index into the form's point list and a drawn point.
 * UpdateCalcPoint turns the calculated points into indices and drawn points. AddCalcPointResult
 * and RemoveUbnormalPoints then mark and prune the inclusive index range between them, and
 * ExpandPointsRange widens that range while points pass the sigma judgement. Drawn points are
 * stored as C1 values and read or written in C2 through the Coord2 properties whenever
 * BaseContAnaProcess is in RectCoord mode. MoveBefore and MoveBack step only the end index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using PointArrayData = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
	/// <summary>
	/// InputFormScopeクラスの結果クラスです。<br />
	/// ・始点横　終点縦においては始点が下側になります。<br />
	/// 　始点縦　終点横においては始点が左側になります。<br />
	/// ・表示時、点を線で結ぶことはしません。<br />
	/// </summary>
	[Serializable]
	public class InputFormScopeResult : CalcPointInputTypeResult, IFormScopeVerticalHorizontal, IFormScopeResult, IFormScopeAllResult, IRangeIndex, IFormScopeIndexListResult
	{
		#region IFormScopeVerticalHorizontal メンバ
		#region 始点縦横
		/// <summary>
		/// 始点縦横を取得・設定
		/// </summary>
		[XmlElement(ElementName = "StartVerticalHorizontal")]
		public E_CursorVerticalHorizontal StartVerticalHorizontal
		{
			// Backed by a CheckEnum that starts as Horizontal; UpdateCalcPoint uses this value to
			// choose the cursor input band when it searches for StartIndex.
			get{ return moCheckStartVerticalHorizontal.Data; }
			set{ moCheckStartVerticalHorizontal.Data = value; }
		}
		/// <summary>
		/// NonSerialized keeps the checker out of binary serialization; XmlSerializer writes the
		/// value through the public property under its XmlElement name instead.
		/// </summary>
		[NonSerialized]
		private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckStartVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);
		#endregion

		#region 終点縦横
		/// <summary>
		/// 終点縦横を取得・設定
		/// </summary>
		[XmlElement(ElementName = "EndVerticalHorizontal")]
		public E_CursorVerticalHorizontal EndVerticalHorizontal
		{
			get{ return moCheckEndVerticalHorizontal.Data; }
			set{ moCheckEndVerticalHorizontal.Data = value; }
		}
		[NonSerialized]
		private readonly CheckEnum<E_CursorVerticalHorizontal> moCheckEndVerticalHorizontal = new CheckEnum<E_CursorVerticalHorizontal>(E_CursorVerticalHorizontal.Horizontal);
		#endregion

		#region 始点座標
		/// <summary>
		/// マウスでクリックした始点座標を取得・設定
		/// </summary>
		[XmlElement(ElementName = "DrawStartPoint")]
		public SerializablePoint2d DrawStartPoint
		{
			// Store behind Coord1DrawStartPoint, so it holds the drawn start point in C1 form and
			// not the calculated value.
			get { return moDrawStartPoint; }
			set { moDrawStartPoint = value; }
		}
		[NonSerialized]
		private SerializablePoint2d moDrawStartPoint = new SerializablePoint2d();

		/// <summary>
		/// Private bridge to DrawStartPoint: the getter builds a point from it and the setter calls
		/// Copy on the existing object instead of replacing it.
		/// </summary>
		[XmlIgnore]
		private IRPoint2d Coord1DrawStartPoint
		{
			get{ return DrawStartPoint.Point2d(); }
			set{ DrawStartPoint.Copy(value); }
		}

		/// <summary>
		/// 始点座標を取得
		/// </summary>
		[XmlIgnore]
		public IRPoint2d Coord2DrawStartPoint
		{
			get
			{
				// In RectCoord mode the stored point is converted from C1 to C2 with the
				// coordinate info of the current form, so callers always see C2 values.
				if(BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
				{
					// The coordinate info comes from the form at BaseContAnaProcess.FormNumber,
					// not from this result's FormNumber.
					return PointArrayData.PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawStartPoint);
				}
				return Coord1DrawStartPoint;
			}
			set
			{
				// Inverse of the getter: in RectCoord mode the incoming C2 value is converted to
				// C1 with the same form's coordinate info before it is stored. In other modes it
				// is stored unchanged.
				if(BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
				{
					Coord1DrawStartPoint =  PointArrayData.PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
				}
				else
				{
					Coord1DrawStartPoint =  value;
				}
			}
		}


		/// <summary>
		/// 始点算出値を取得・設定
		/// </summary>
		[XmlElement(ElementName = "StartPoint")]
		public SerializablePoint2d StartPoint
		{
			// Calculated start value. UpdateCalcPoint searches the form point list with it to find
			// StartIndex.
			get { return moStartPoint; }
			set { moStartPoint = value; }
		}
		[NonSerialized]
		private SerializablePoint2d moStartPoint = new SerializablePoint2d();

		/// <summary>
		/// 始点Indexを取得・設定
		/// </summary>
		[XmlElement(ElementName = "StartIndex")]
		public int StartIndex
		{
			get { return moCheckStartIndex.Data; }
			set { moCheckStartIndex.Data = value; }
		}
		/// <summary>
		/// CheckInt with initial value 0 and range 0 to int.MaxValue, so a new result refers to the
		/// first form point.
		/// </summary>
		[NonSerialized]
		private readonly CheckInt moCheckStartIndex = new CheckInt(0, 0, int.MaxValue, "");
		#endregion

		#region 終点座標
		/// <summary>
		/// マウスでクリックした終点座標を取得・設定
		/// </summary>
		[XmlElement(ElementName = "DrawEndPoint")]
		public SerializablePoint2d DrawEndPoint
		{
			get { return moDrawEndPoint; }
			set { moDrawEndPoint = value; }
		}
		[NonSerialized]
		private SerializablePoint2d moDrawEndPoint = new SerializablePoint2d();

		/// <summary>
		/// Same bridge as Coord1DrawStartPoint, applied to DrawEndPoint.
		/// </summary>
		[XmlIgnore]
		private IRPoint2d Coord1DrawEndPoint
		{
			get{ return DrawEndPoint.Point2d(); }
			set{ DrawEndPoint.Copy(value); }
		}

		/// <summary>
		/// 終点座標を取得
		/// </summary>
		[XmlIgnore]
		public IRPoint2d Coord2DrawEndPoint
		{
			get
			{
				// Same C1/C2 conversion as Coord2DrawStartPoint, applied to the end point.
				if(BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
				{
					return PointArrayData.PointArray_PointArray.CalcCreateC1toC2(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), Coord1DrawEndPoint);
				}
				return Coord1DrawEndPoint;
			}
			set
			{
				if(BaseContAnaProcess.CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
				{
					Coord1DrawEndPoint =  PointArrayData.PointArray_PointArray.CalcCreateC2toC1(ContAnaManager.FormDataManager.FormDataInfoList[BaseContAnaProcess.FormNumber].CoordinateInfo.Coord2dInfo(), value);
				}
				else
				{
					Coord1DrawEndPoint =  value;
				}
			}
		}

		/// <summary>
		/// 終点算出値を取得・設定
		/// </summary>
		[XmlElement(ElementName = "EndPoint")]
		public SerializablePoint2d EndPoint
		{
			// Calculated end value. UpdateCalcPoint searches with it, and MoveBefore and MoveBack
			// overwrite it with the form point at the new EndIndex.
			get { return moEndPoint; }
			set { moEndPoint = value; }
		}
		[NonSerialized]
		private SerializablePoint2d moEndPoint = new SerializablePoint2d();

		/// <summary>
		/// 終点Indexを取得・設定
		/// </summary>
		[XmlElement(ElementName = "EndIndex")]
		public int EndIndex
		{
			get { return moCheckEndIndex.Data; }
			set { moCheckEndIndex.Data = value; }
		}
		[NonSerialized]
		private readonly CheckInt moCheckEndIndex = new CheckInt(0, 0, int.MaxValue, "");
		#endregion

		#region 始点終点から求めたIndex
		/// <summary>
		/// MinIndexを取得
		/// </summary>
		public int MinIndex
		{
			// Start may lie after end, so Min and Max put the pair in order for the loops. For
			// example, StartIndex 12 and EndIndex 5 give MinIndex 5 and MaxIndex 12.
			get{ return Math.Min(StartIndex, EndIndex); }
		}

		/// <summary>
		/// MaxIndexを取得
		/// </summary>
		public int MaxIndex
		{
			get{ return Math.Max(StartIndex, EndIndex); }
		}
		#endregion

		/// <summary>
		/// 始点終点間の実測定値を取得
		/// </summary>
		public IRPointArray2d RawMeasureFormData
		{
			// Asks ContAnaManager for the measured data of this result's FormNumber between the
			// ordered indices.
			get{ return ContAnaManager.RawMeasureFormDataC2(FormNumber, MinIndex, MaxIndex); }
		}

		/// <summary>
		/// 始点終点indexのリストを取得
		/// </summary>
		[XmlIgnore]
		public List<int[]> StartEndIndexList
		{
			get
			{
				// A new list is built on each read. It holds one {MinIndex, MaxIndex} pair because
				// this input covers a single continuous range.
				List<int[]> obj = new List<int[]>();
				obj.Add(new int[] { MinIndex, MaxIndex });
				return obj;
			}
		}
		#endregion

		#region 演算結果
		#region 基本
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public InputFormScopeResult()
		{}

		/// <summary>
		/// 値設定コンストラクタ
		/// </summary>
		/// <param name="oFrameContAna">FrameContAnaクラス</param>
		/// <param name="eStartVerticalHorizontal">始点縦横</param>
		/// <param name="eEndVerticalHorizontal">終点縦横</param>
		/// <param name="oStartPoint">始点</param>
		/// <param name="oEndPoint">終点</param>
		/// <param name="iStartIndex">始点Index</param>
		/// <param name="iEndIndex">終点Index</param>
		public InputFormScopeResult(FrameContAna oFrameContAna, E_CursorVerticalHorizontal eStartVerticalHorizontal, E_CursorVerticalHorizontal eEndVerticalHorizontal, IRPoint2d oStartPoint, IRPoint2d oEndPoint, int iStartIndex, int iEndIndex) : base(oFrameContAna)
		{
			// The drawn points are not set here. They keep their initial SerializablePoint2d
			// values until UpdateCalcPoint or UpdataDrawCalcPoint runs.
			StartVerticalHorizontal = eStartVerticalHorizontal;
			EndVerticalHorizontal = eEndVerticalHorizontal;
			StartPoint.Copy(oStartPoint);
			StartIndex = iStartIndex;
			EndPoint.Copy(oEndPoint);
			EndIndex = iEndIndex;
		}
		#endregion
		#endregion

		#region 心をこめて使う関数
		/// <summary>
		/// 値をコピー
		/// CopyはCopy元のIDは使用しません。<br />
		/// 但し、参照はしているのでIndexなどが変更する可能性があります。<br />
		/// </summary>
		/// <param name="obj">コピー元</param>
		public override void Copy(CalcPointInputTypeResult obj)
		{
			// The base class copies first. The cast then requires obj to be an
			// InputFormScopeResult, otherwise an InvalidCastException is thrown. All four point
			// objects are copied with Copy into the existing instances.
			base.Copy(obj);
			InputFormScopeResult oTempObj = (InputFormScopeResult)obj;
			StartVerticalHorizontal = oTempObj.StartVerticalHorizontal;
			EndVerticalHorizontal = oTempObj.EndVerticalHorizontal;
			DrawStartPoint.Copy(oTempObj.DrawStartPoint);
			StartPoint.Copy(oTempObj.StartPoint);
			StartIndex = oTempObj.StartIndex;
			DrawEndPoint.Copy(oTempObj.DrawEndPoint);
			EndPoint.Copy(oTempObj.EndPoint);
			EndIndex = oTempObj.EndIndex;
		}

		/// <summary>
		/// 値を一つずつチェックする。
		/// </summary>
		public override void CheckData()
		{
			// Only the four point objects are checked after the base. Orientations and indices are
			// not checked here.
			base.CheckData();
			DrawStartPoint.CheckData();
			StartPoint.CheckData();
			DrawEndPoint.CheckData();
			EndPoint.CheckData();
		}

		/// <summary>
		/// ユーザーの入力操作後に、測定点を移動させるかどうか
		/// </summary>
		public override bool IsMove
		{
			get{ return true; }
		}

		/// <summary>
		/// 測定点の自動拡張があるかどうか
		/// </summary>
		public override bool IsAutoExpand
		{
			get{ return true; }
		}
		#endregion

		#region 算出結果から必要データ作成
		/// <summary>
		/// 必要点情報を作成
		/// </summary>
		public override void UpdateCalcPoint()
		{
			// A CheckValueException thrown anywhere in this block is rethrown as a
			// TimsErrorException with code E0120801 and the original as inner exception.
			try
			{
				// Each calculated point is searched in the point list for the current coordinate
				// mode and this FormNumber, with a tolerance band chosen by that point's
				// orientation.
				StartIndex = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber), StartPoint.Point2d(), BaseContAnaProcess.ErrorBandCond.CursorInputBand(StartVerticalHorizontal));
				EndIndex = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.FormPointList(BaseContAnaProcess.CoordinateMode, FormNumber), EndPoint.Point2d(), BaseContAnaProcess.ErrorBandCond.CursorInputBand(EndVerticalHorizontal));
				// The indices must be resolved first, because the drawn points are read from the
				// form points at those indices.
				Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, StartIndex);
				Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex);
			}
			catch(CheckValueException oException)
			{
				//エラーが発生しました。\nプログラムの修正が必要です。
				throw new TimsErrorException("E0120801", oException);
			}
		}
		#endregion

		#region 描画系処理
		/// <summary>
		/// 演算結果を描画する
		/// </summary>
		public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
		{
			// Both ends get the same colour and are told apart by shape: a square for the start
			// and a triangle for the end.
			Draw(obj, eLayer, oColor, oColor, E_DotType.Square, E_DotType.Triangle);
		}

		/// <summary>
		/// 描画
		/// </summary>
		private void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColorStart, Color oColorEnd, E_DotType eDotTypeStart, E_DotType eDotTypeEnd)
		{
			// Both points are read through the Coord2 properties, so in RectCoord mode they are
			// drawn in C2.
			obj.DrawCalcPoint(eLayer, Coord2DrawStartPoint, eDotTypeStart, oColorStart);
			obj.DrawCalcPoint(eLayer, Coord2DrawEndPoint, eDotTypeEnd, oColorEnd);
		}

		/// <summary>
		/// 演算結果を選択しているオブジェクトを描画する
		/// </summary>
		public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
		{
			// When selected, both ends use SelectNoneColor and SelectMark.
			Draw(obj, eLayer, SelectNoneColor, SelectNoneColor, SelectMark, SelectMark);
		}

		/// <summary>
		/// 演算結果をアクティブしているオブジェクトを描画する
		/// </summary>
		public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
		{
			// When active, only the end gets SelectColor. This matches GetActivePoint, and
			// MoveBefore and MoveBack, which all act on the end point.
			Draw(obj, eLayer, SelectNoneColor, SelectColor, SelectMark, SelectMark);
		}
		#endregion

		#region 演算結果
		/// <summary>
		/// 必要なindex情報を追加
		/// </summary>
		public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
		{
			// The form is registered first, then every index from MinIndex to MaxIndex inclusive.
			// For example, indices 5 and 8 add points 5, 6, 7 and 8.
			oObj.AddForm(BaseContAnaProcess.CoordinateMode, FormNumber);
			for(int i = MinIndex; i <= MaxIndex; ++i)
			{
				oObj.AddPoint(FormNumber, i);
			}
		}

		/// <summary>
		/// 特異な点を省く処理
		/// </summary>
		public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
		{
			for(int i = MinIndex; i <= MaxIndex; ++i)
			{
				// Each point in the range is judged by its X and Z. A failing point is removed
				// from oObj, but the indices and drawn points stay as they are.
				if(!oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i).X, ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i).Z))
				{
					oObj.RemovePoint(FormNumber, i);
				}
			}
		}

		/// <summary>
		/// 特異な点を省いていたことで、演算結果が飛び飛びにならないように、範囲を広げる
		/// </summary>
		public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
		{
			// Walks outward from just below MinIndex until the first point that fails the
			// judgement or index 0; each accepted point becomes the drawn mark of that low end.
			for (int i = MinIndex - 1; i >= 0; --i)
			{
				if (!oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i).X, ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i).Z)) { break; }
				oObj.AddPoint(FormNumber, i);
				// Which mark moves depends on the order of the indices. If StartIndex is at most
				// EndIndex, the start is the low end. For example, with Start 10 and End 4, this
				// loop moves the drawn end mark.
				if (StartIndex <= EndIndex)
				{
					Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i);
				}
				else
				{
					Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i);
				}
			}
			// Mirrors the downward walk upward to BelongFormLastIndexNumber inclusive and stops at
			// the first failing point. StartIndex and EndIndex are never changed here, only the
			// drawn points.
			for (int i = MaxIndex + 1; i <= BelongFormLastIndexNumber; ++i)
			{
				if (!oSigmaObj.IsInJudge(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i).X, ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i).Z)) { break; }
				oObj.AddPoint(FormNumber, i);
				if (StartIndex <= EndIndex)
				{
					Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i);
				}
				else
				{
					Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, i);
				}
			}
		}
		/// <summary>
		/// 描画する点を更新
		/// </summary>
		public override void UpdataDrawCalcPoint()
		{
			// Resets both drawn points to the form points at the current indices, which discards
			// any widening that ExpandPointsRange applied to them.
			Coord2DrawStartPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, StartIndex);
			Coord2DrawEndPoint = ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex);
		}

		/// <summary>
		/// 終点を前へ移動
		/// </summary>
		public override bool MoveBefore()
		{
			// At index 0 the method returns false with no change and no event. Otherwise it
			// refreshes EndPoint and the drawn end from the new form point, then raises the input
			// state event.
			if(EndIndex == 0)
			{
				return false;
			}
			EndIndex--;
			EndPoint.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex));
			Coord2DrawEndPoint = EndPoint.Point2d();
			ContAnaMenuTool.OnInputCalcPointStateEvent();
			return true;
		}
		/// <summary>
		/// 終点を後ろへ移動
		/// </summary>
		public override bool MoveBack()
		{
			// The upper limit is BelongFormLastIndexNumber; at that index nothing changes and
			// false is returned.
			if(EndIndex == BelongFormLastIndexNumber)
			{
				return false;
			}
			EndIndex++;
			EndPoint.Copy(ContAnaManager.FormDataManager.FormPoint(BaseContAnaProcess.CoordinateMode, FormNumber, EndIndex));
			Coord2DrawEndPoint = EndPoint.Point2d();
			ContAnaMenuTool.OnInputCalcPointStateEvent();
			return true;
		}

		/// <summary>
		/// 全選択するたびにリストを削除するか判断
		/// </summary>
		public override bool ClearListAtInputAllSelect(int iFormNumber)
		{
			// Returns true only when the given form number equals this result's FormNumber.
			if(FormNumber == iFormNumber)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 選択点を取得
		/// </summary>
		internal override Point2d GetActivePoint
		{
			// The active point is the drawn end point, returned as a new Point2d built from it, in
			// C2 when in RectCoord mode.
			get{ return new Point2d(Coord2DrawEndPoint); }
		}

		/// <summary>
		/// 不連続な測定点のリストを作成
		/// </summary>
		internal override List<int> MakeDiscontinuityList()
		{
			// Passes the ordered inclusive range to the base overload.
			return MakeDiscontinuityList(MinIndex, MaxIndex);
		}
		#endregion
	}
}
