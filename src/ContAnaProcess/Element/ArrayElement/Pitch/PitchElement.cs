/*
 * Models a pitch measurement as a composite calculation element: one parent CalcElement owns a
 * list of child CalcElements. Most of its overrides first do the base class's work, then repeat
 * the call on the first ResultElementCount children. SetParameter is where the numbers are
 * derived. It stores the measured points in coordinate system 1 and takes the X spacing between
 * each pair of neighbouring points. It then writes the count, maximum, minimum, average and
 * per-spacing values into ParameterList, adding or removing per-spacing entries so they match.
 * After XML loading, SerializeAfterProcess relinks the children to this parent and trims the
 * per-spacing parameters that are not in use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch
{
	/// <summary>ピッチ</summary>
	[Serializable]
	public abstract class PitchElement : CalcElement
	{
		/// <summary>要素格納最大数</summary>
		public const int PitchDiffMax = 100;

		/// <summary>
		/// n spacings need n + 1 points, so the child-element and saved-count limits are one larger
		/// than the spacing limit: 100 spacings give 101 elements.
		/// </summary>
		public const int PitchElementMax = PitchDiffMax + 1;

		/// <summary>ピッチ数</summary>
		[XmlElement(ElementName = "PitchDiffCount")]
		public int PitchDiffCount
		{
			get => moPitchDiffCount.Data;
			set => moPitchDiffCount.Data = value;
		}

		/// <summary>
		/// Backing store for PitchDiffCount. The field is private, so XML serialization reaches its
		/// value only through the public property.
		/// </summary>
		[NonSerialized]
		private readonly CheckInt moPitchDiffCount = new CheckInt(0, 0, PitchDiffMax, "");

		/// <summary>計算終了フラグ</summary>
		[XmlElement(ElementName = "CalcEnd")]
		public bool CalcEnd
		{
			get => moCheckCalcEnd.Data;
			set => moCheckCalcEnd.Data = value;
		}

		/// <summary>
		/// Backing store for CalcEnd, read and written only through that property.
		/// </summary>
		[NonSerialized()]
		private readonly CheckBool moCheckCalcEnd = new CheckBool(false);

		/// <summary>要素配列格納数保存</summary>
		[XmlElement(ElementName = "SaveResultElementCount")]
		public int SaveResultElementCount
		{
			get => moSaveCalcElementListCount.Data;
			set => moSaveCalcElementListCount.Data = value;
		}

		/// <summary>
		/// Backing store for SaveResultElementCount, bounded by PitchElementMax like the live
		/// count.
		/// </summary>
		[NonSerialized]
		private readonly CheckInt moSaveCalcElementListCount = new CheckInt(0, 0, PitchElementMax, "");

		/// <summary>要素配列格納数</summary>
		[XmlElement(ElementName = "ResultElementCount")]
		public int ResultElementCount
		{
			get => moCalcElementListCount.Data;
			set => moCalcElementListCount.Data = value;
		}

		/// <summary>
		/// Backing store for ResultElementCount. It starts at PitchElementMax, and that count sets
		/// how many entries of CalcElementList most loops below visit, so the list must hold at
		/// least that many children.
		/// </summary>
		[NonSerialized]
		private readonly CheckInt moCalcElementListCount = new CheckInt(PitchElementMax, 0, PitchElementMax, "");

		/// <summary>Xml保存用 要素配列</summary>
		[XmlElement(ElementName = "CalcElementList")]
		public SerializableCollection<CalcElement> SerializeOnly_CalcElementList
		{
			// Returns the live collection, so serialization writes the current children.
			get => moCalcElementList;
			set
			{
				// On load, each incoming child is cloned into the list, so the deserialized
				// objects themselves are not kept.
				CalcElementList.Clear();
				foreach (var element in value)
				{
					CalcElementList.Add((CalcElement)element.Clone());
				}
			}
		}

		/// <summary>要素配列</summary>
		[XmlIgnore]
		public SerializableCollection<CalcElement> CalcElementList => moCalcElementList;
		/// <summary>
		/// Owns the child elements. The list can hold more entries than ResultElementCount, and
		/// only that many are active for most operations.
		/// </summary>
		private SerializableCollection<CalcElement> moCalcElementList = new SerializableCollection<CalcElement>();

		/// <summary>名称既定値取得</summary>
		public override void GetDefaultLabel()
		{
			base.GetDefaultLabel();

			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].GetDefaultLabel();
				// After each child takes its default label, the label manager's current
				// transaction is passed back to UpDateTransaction before the next child is
				// labelled.
				ContAnaManager.ElementLabelManager.UpDateTransaction(ContAnaManager.ElementLabelManager.CurrentTransaction);
			}
		}


		/// <summary>処理結果良品状態</summary>
		[XmlElement(ElementName = "Status")]
		public override E_ProcessCondition Status
		{
			get
			{
				// The combined status is the largest value by enum order among the base status and
				// the active children. For example, one child worse than the parent makes the
				// whole element report that child's status.
				var status = base.Status;
				for (int iCount = 0; iCount < ResultElementCount; iCount++)
				{
					if (status < CalcElementList[iCount].Status)
					{
						status = CalcElementList[iCount].Status;
					}
				}
				return status;
			}
			set
			{
				// Setting the status overwrites it on the parent and on every active child.
				base.Status = value;
				for (int iCount = 0; iCount < ResultElementCount; iCount++)
				{
					CalcElementList[iCount].Status = value;
				}
			}
		}

		/// <summary>計算条件表示用ツリーノード作成</summary>
		protected override void CalcCondTreeNode(CondTreeNode uRootNode)
		{
			// The panel factory is supplied by the subclass. When it is null, no
			// calculation-condition node is added.
			var pitchCalcCondPanelDelegate = PitchCalcCondPanel;
			if (pitchCalcCondPanelDelegate != null)
			{
				var uCalcTreeNode = new CondAsyncTreeNode { MakePanel = pitchCalcCondPanelDelegate, ResKey = "Res_CalculationCond" };
				uRootNode.Nodes.Add(uCalcTreeNode);
			}
		}

		/// <summary>描画</summary>
		public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
		{
			base.Draw(obj, eLayer, oCalcElementDisplayCond);

			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].Draw(obj, eLayer, oCalcElementDisplayCond);
			}
		}

		/// <summary>プレビュー描画</summary>
		public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
		{
			base.Preview(oResultDrawControl, eLayer);

			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].Preview(oResultDrawControl, eLayer);
			}
		}

		/// <summary>条件ファイルツリーノード作成</summary>
		public override void CondTreeNode(CondTreeNodeList oList)
		{
			base.CondTreeNode(oList);

			// それぞれ要素設定する
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].CondTreeNode(oList);
			}
		}

		/// <summary>変換前座標の参照点等の設定</summary>
		public override void InitCollationInfo()
		{
			base.InitCollationInfo();

			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].InitCollationInfo();
			}
		}

		/// <summary>寸法線初期位置設定</summary>
		public override void InitUpperLowerLimit(Document.Control.DocumentControl oActiveDocument)
		{
			base.InitUpperLowerLimit(oActiveDocument);

			// PitchElement内、計算要素
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].InitUpperLowerLimit(oActiveDocument);
			}
		}

		/// <summary>寸法線初期位置設定</summary>
		public override void InitDimensionLinePosition()
		{
			base.InitDimensionLinePosition();

			// PitchElement内、計算要素
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].InitDimensionLinePosition();
			}
		}

		/// <summary>要素の選択</summary>
		public override bool ElementSearch(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
		{
			// The parent is tested first and the first hit ends the search, so a child is found
			// only when neither the parent nor an earlier child matched.
			bool isContAnaSelect = base.ElementSearch(oElementSelection, oSearchPoint);
			if (isContAnaSelect) return isContAnaSelect;

			// PitchElement内、計算要素
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				isContAnaSelect = CalcElementList[iCount].ElementSearch(oElementSelection, oSearchPoint);
				if (isContAnaSelect) return isContAnaSelect;
			}

			return isContAnaSelect;
		}

		/// <summary>選択時プレビュー</summary>
		public override void SelectedPreview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, Color oColor)
		{
			base.SelectedPreview(oResultDrawControl, eLayer, oColor);

			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].SelectedPreview(oResultDrawControl, eLayer, oColor);
			}
		}

		/// <summary>結果ファイルツリーノード作成</summary>
		public override void MakeResultTreeNode(ResultTreeNodeList oList)
		{
			// Does not call the base implementation. It builds one node for this element with one
			// child node per active result element and adds only that parent node to the list.
			var ResultTreeNode = new ResultTreeNode(this);
			for (int iCount1 = 0; iCount1 < ResultElementCount; iCount1++)
			{
				var ResultTreeNode1 = new ResultTreeNode(CalcElementList[iCount1]);
				ResultTreeNode.Nodes.Add(ResultTreeNode1);
			}
			oList.Add(ResultTreeNode);
		}

		/// <summary>結果計算リストクラス取得</summary>
		[XmlIgnore]
		public override List<IResultCalcData> ResultCalcDataList
		{
			get
			{
				// Extends whatever list the base returns with the active children, so callers see
				// the parent's entries followed by the children in list order.
				List<IResultCalcData> resultCalcDataList = base.ResultCalcDataList;
				for (int iCount = 0; iCount < ResultElementCount; iCount++)
				{
					resultCalcDataList.Add(CalcElementList[iCount]);
				}

				return resultCalcDataList;
			}
		}

		/// <summary>再計算条件判定</summary>
		public override bool RecalcCondCheck(BaseContAnaProcess obj)
		{
			// 基底クラスが判定してしまう時は即判定終了
			if (base.RecalcCondCheck(obj)) return true;

			// obj must be a PitchElement whose CalcElementList has at least as many entries as
			// this one, because the whole list is compared index by index, not just the active
			// count. A cast failure throws.
			var compElement = (PitchElement)obj;
			for (int iCount = 0; iCount < CalcElementList.Count; iCount++)
			{
				if (CalcElementList[iCount].RecalcCondCheck(compElement.CalcElementList[iCount])) return true;
			}
			return false;
		}

		/// <summary>再計算リスト作成</summary>
		public override void MakeRecallList(List<BaseContAnaProcess> oResultElements, BaseContAnaProcess oActiveProcess, IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
		{
			// 要素再計算リスト作成
			base.MakeRecallList(oResultElements, oActiveProcess, oElementSelection, oSearchPoint);
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].MakeRecallList(oResultElements, oActiveProcess, oElementSelection, oSearchPoint);
			}
		}

		/// <summary>レイアウト計測探索</summary>
		public override ILayoutTarget LayoutSearch(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
		{
			var layoutElement = base.LayoutSearch(oElementSelector, oClickPoint);
			if (layoutElement != null)
			{
				return layoutElement;
			}

			// Unlike most overrides here, this walks the whole CalcElementList, not only the first
			// ResultElementCount entries.
			foreach (CalcElement calcElement in CalcElementList)
			{
				layoutElement = calcElement.LayoutSearch(oElementSelector, oClickPoint);
				if (layoutElement != null)
				{
					return layoutElement;
				}
			}

			return null;
		}

		/// <summary>データ依存チェック処理</summary>
		public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
		{
			// オーバーライド
			bool isDependenceCheck = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

			// When this element is already marked as dependent, its active children are appended
			// so they are handled together with it.
			if (oProcessList.Contains(this))
			{
				for (int iCount = 0; iCount < ResultElementCount; iCount++)
				{
					oProcessList.Add(CalcElementList[iCount]);
				}
			}

			return isDependenceCheck;
		}

		/// <summary>座標系1上要素算出点参照プロパティ(読み取り専用)</summary>
		[XmlIgnore]
		public override IRPoint2d Coord1GeometricElementPoint => null;

		/// <summary>シリアライズ用:座標系1上ピッチ算出点プロパティ</summary>
		[XmlElement(ElementName = "SerializableCoord1PitchPoints")]
		public SerializableCollection<SerializablePoint2d> SerializableCoord1PitchPoints
		{
			// The getter hands out the stored collection itself. The setter copies the entries in,
			// keeping the same point objects.
			get => moSerializableCoord1PitchPoints;
			set
			{
				moSerializableCoord1PitchPoints.Clear();
				foreach (var serializablePoint in value)
				{
					moSerializableCoord1PitchPoints.Add(serializablePoint);
				}
			}
		}
		private SerializableCollection<SerializablePoint2d> moSerializableCoord1PitchPoints = new SerializableCollection<SerializablePoint2d>();

		/// <summary>座標系1上ピッチ算出点プロパティ</summary>
		[XmlIgnore]
		public List<IRPoint2d> Coord1PitchPoints
		{
			get
			{
				// Builds a new list on every read, so changing the returned list does not change
				// the stored points; assign the property to update them.
				var points = new List<IRPoint2d>();
				foreach (var serializablePoint in SerializableCoord1PitchPoints)
				{
					points.Add(serializablePoint.Point2d());
				}
				return points;
			}
			set
			{
				SerializableCoord1PitchPoints.Clear();
				// The foreach casts each item to Point2d, so any other IRPoint2d implementation in
				// the list throws InvalidCastException.
				foreach (Point2d point2D in value)
				{
					var serializablePoint = new SerializablePoint2d();
					serializablePoint.Copy(point2D);
					SerializableCoord1PitchPoints.Add(serializablePoint);
				}
			}
		}

		/// <summary>座標系2上ピッチ算出点プロパティ</summary>
		[XmlIgnore]
		public List<IRPoint2d> Coord2PitchPoints
		{
			get
			{
				var points = new List<IRPoint2d>();
				// The coordinate-2 view is not stored. It is converted from the coordinate-1
				// points with CoordinateC1toC2 on each read, and converted back with
				// CoordinateC2toC1 before storing on write.
				foreach (IRPoint2d point2D in Coord1PitchPoints)
				{
					points.Add(CoordinateC1toC2(point2D));
				}
				return points;
			}
			set
			{
				var points = new List<IRPoint2d>();
				foreach (IRPoint2d point2D in value)
				{
					points.Add(CoordinateC2toC1(point2D));
				}
				Coord1PitchPoints = points;
			}
		}

		/// <summary>Xml保存用 データチェック</summary>
		public override void CheckData()
		{
			base.CheckData();
			// Validates the active children and then every stored pitch point.
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].CheckData();
			}

			foreach (var point in SerializableCoord1PitchPoints)
			{
				point.CheckData();
			}
		}

		/// <summary>コピー</summary>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess);

			// The source must be a PitchElement. Children are copied by index up to the source's
			// ResultElementCount, so this list must already hold at least that many entries.
			var element = (PitchElement)oBaseContAnaProcess;
			CalcEnd = element.CalcEnd;
			SaveResultElementCount = element.SaveResultElementCount;
			ResultElementCount = element.ResultElementCount;
			for (int iCount = 0; iCount < element.ResultElementCount; iCount++)
			{
				CalcElementList[iCount].Copy(element.CalcElementList[iCount]);
			}
			PitchDiffCount = element.PitchDiffCount;

			// The points are first rebuilt as new copies. The assignment on the following line
			// then refills the collection with the source's own point objects.
			SerializableCoord1PitchPoints.Clear();
			foreach (var point in element.SerializableCoord1PitchPoints)
			{
				var copyPoint = new SerializablePoint2d();
				copyPoint.Copy(point);
				SerializableCoord1PitchPoints.Add(copyPoint);
			}
			SerializableCoord1PitchPoints = element.SerializableCoord1PitchPoints;
		}

		/// <summary>既定値ファイルに保存</summary>
		public override void SaveDefault()
		{
			base.SaveDefault();
		}

		/// <summary>解析要素デフォルトパラメータ取得</summary>
		protected abstract SerializableDictionary<E_ParameterType, ParameterValue> CreateDefaultParameterList();

		/// <summary>計算条件表示用コントロール作成</summary>
		protected abstract CreateCondPanel PitchCalcCondPanel { get; }

		// PitchElementのクラス
		protected PitchElement() { }

		/// <summary>コンテキストメニュー表示名</summary>
		public override string ReskeyContAnaGroupName => "Res_Pitch";

		/// <summary>要素再現方法区分</summary>
		public override E_ElementRecallType ElementRecallType => E_ElementRecallType.None;

		/// <summary>各表示有無適用可否設定</summary>
		protected override DisplayCondArray ElementDisplayEnabled => new DisplayCondArray(false, false, false, false, true);

		/// <summary>座標入力有無</summary>
		public override bool HasCalcPointInput => true;

		/// <summary>座標入力タイプ情報</summary>
		public override Tims.ContAna.CalcPointInput.InputTypeInfo InputTypeInfo => new Tims.ContAna.CalcPointInput.InputTypeInfo(
			Tims.ContAna.CalcPointInput.E_InputType.RectangleScope,
			false, false, true, false, false);

		/// <summary>要素フォーム全選択フラグ</summary>
		public override bool IsFormAllSelect => false;

		/// <summary>再入力可否</summary>
		public override bool EnabledReentry => false;

		/// <summary>計算結果表示前表示可否</summary>
		public override bool VisibleBeforeCalcResult => false;

		/// <summary>原点表示可否</summary>
		public override bool VisibleOrigin => false;

		/// <summary>指定点要素再現方法設定用フラグ</summary>
		public override bool IsElementRecall(BaseContAnaProcess obj) => false;

		/// <summary>座標入力追加処理</summary>
		public override void AddCalcPoint(Tims.ContAna.CalcPointInput.CalcPointInputTypeResult obj)
		{
			// Only the most recent input point is kept; any earlier buffered point is discarded
			// first.
			if (CalcPointBuffer.Count >= 1) CalcPointBuffer.Clear();
			CalcPointBuffer.Add(obj);
		}

		/// <summary>計算結果出力形態</summary>
		public override E_CalcResultAreaOutputType ResultOutputType => E_CalcResultAreaOutputType.RectPolar;

		/// <summary>計算条件変更可否</summary>
		public override bool IsChangeCalcCondMenu => true;

		/// <summary>計算データ削除可否</summary>
		public override bool IsDeleteCalcDataMenu => true;

		/// <summary>計算実行可否</summary>
		public override bool IsExecute => CalcPointBuffer.Count == 1;

		/// <summary>パラメータ設定</summary>
		public void SetParameter(List<IRPoint2d> oPitchPoints)
		{
			// 座標系1上で計算可能な状態になっている
			Coord2PitchPoints = oPitchPoints;

			// 基準点は除く
			PitchDiffCount = ResultElementCount - 1;

			// oPitchPoints are coordinate-2 points. Each difference runs from one point to the
			// next, so k points give k - 1 differences. PitchDiffCount comes from
			// ResultElementCount, not from the point count, so oPitchPoints must hold at least
			// ResultElementCount points for the indexing below.
			var differences = new List<Difference2d>();
			for (int iCount = 1; iCount < oPitchPoints.Count; iCount++)
			{
				var diff = new Difference2d(oPitchPoints[iCount - 1], oPitchPoints[iCount]);
				differences.Add(diff);
			}

			//---最大
			var max = double.MinValue;

			//---最小
			var min = double.MaxValue;

			//---平均
			double sum = 0;

			#region 角ピッチ, 平均ピッチ, 角ピッチ最大, 角ピッチ最小

			// Only the absolute X component counts as a pitch. Example: X values 0, 10, 22, 30, 41
			// give pitches 10, 12, 8 and 11, so max 12, min 8, sum 41 and average 10.25. With
			// fewer than two points the loop does not run, so max and min keep their starting
			// extremes and the average becomes NaN from 0 / 0.
			foreach (Difference2d difference in differences)
			{
				//---絶対値
				var value = Math.Abs(difference.X);

				//---平均 計算合計
				sum += value;

				if (max < value) max = value;
				if (min > value) min = value;
			}

			//---平均
			var average = sum / differences.Count;

			#endregion

			#region 角ピッチ用ParameterList

			// Copies every entry out and adds them back in enumeration order. The keys and value
			// objects are the same afterwards.
			var workParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();
			foreach (var keyValue in ParameterList)
			{
				workParameterList.Add(keyValue.Key, keyValue.Value);
			}
			ParameterList.Clear();
			foreach (var keyValue in workParameterList)
			{
				ParameterList.Add(keyValue.Key, keyValue.Value);
			}

			#endregion

			// Sum receives the number of spacings, not a total length.
			ParameterList[E_ParameterType.Sum].Actual = PitchDiffCount;
			ParameterList[E_ParameterType.MaxPitch].Actual = max;
			ParameterList[E_ParameterType.MinPitch].Actual = min;
			ParameterList[E_ParameterType.AveragePitch].Actual = average;

			#region List用ParameterList

			// The four fixed entries are Sum, MaxPitch, MinPitch and AveragePitch; everything
			// beyond them is one Pitch1+n entry per spacing, so DataCount is how many spacing
			// entries are currently present.
			int DataCount = ParameterList.Count - 4;

			// Example: with 2 spacing entries present and PitchDiffCount 4, Pitch1+2 and Pitch1+3
			// are added as copies of the subclass defaults. With 6 present, those two plus
			// Pitch1+5 are removed instead.
			if (DataCount < PitchDiffCount)
			{
				// デフォルト値取得用
				var lastObject = CreateDefaultParameterList();
				for (int iCount = DataCount; iCount < PitchDiffCount; iCount++)
				{
					// List用 パラメータ作成
					var valueXDiff = new ValueXDiff();
					// Spacing keys are consecutive enum values from Pitch1, so spacing n uses
					// Pitch1 + n; this requires those enum members to stay contiguous and in
					// order.
					E_ParameterType key = E_ParameterType.Pitch1 + iCount;
					valueXDiff.Copy(lastObject[key]);
					ParameterList.Add(key, valueXDiff);
				}
			}
			else if (DataCount > PitchDiffCount)
			{
				for (int iCount = PitchDiffCount; iCount < DataCount; iCount++)
				{
					E_ParameterType key = E_ParameterType.Pitch1 + iCount;
					ParameterList.Remove(key);
				}
			}

			#endregion

			#region 角ピッチ

			// Writes the same absolute X spacing used for the statistics into each per-spacing
			// parameter, in point order.
			for (int iCount = 0; iCount < PitchDiffCount; iCount++)
			{
				E_ParameterType Key = E_ParameterType.Pitch1 + iCount;
				ParameterList[Key].Actual = Math.Abs(differences[iCount].X);
			}

			#endregion

			#region 寸法

			for (int iCount = 0; iCount < PitchDiffCount; iCount++)
			{
				// Each spacing's endpoints are converted from coordinate system 2 to 1, and the
				// X-direction dimension line for the spacing is built with the coordinate-1 X-axis
				// cosine.
				var coord2Point1 = CoordinateC2toC1(differences[iCount].StartPoint);
				var coord2Point2 = CoordinateC2toC1(differences[iCount].EndPoint);

				var coord1Difference = new DimensionLineDrawX(coord2Point1, coord2Point2, Coord1XAxisCosine);

				E_ParameterType Key = E_ParameterType.Pitch1 + iCount;
				ParameterList[Key].DimensionLineDraw.DrawInfoCopy(coord1Difference);
			}

			#endregion
		}

		/// <summary>解説情報用リソースキー</summary>
		public override string ExplanationResKey => "Res_CalcPointInput";

		/// <summary>計算要素 パラメータフォーム座標固定フラグ</summary>
		public override bool ProcessFormFixed => true;

		/// <summary>解析要素デフォルトパラメータ取得</summary>
		protected void InitDefaultParameter(SerializableDictionary<E_ParameterType, ParameterValue> oParameterList)
		{
			// Creates new parameter objects and copies the defaults into them, so ParameterList
			// does not share objects with oParameterList. The source must contain Sum, MaxPitch,
			// MinPitch, AveragePitch and all of Pitch1 to Pitch1+99.
			ParameterValue valueSum = new ValueSum();									// 1
			ParameterValue valueMaxPitch = new ValueMaxPitch();						// 2
			ParameterValue valueMinPitch = new ValueMinPitch();						// 3
			ParameterValue valueAvePitch = new ValueAveragePitch();					// 4

			var obj = new List<ParameterValue>();						// 5n
			for (int iCount = 0; iCount < PitchDiffMax; iCount++)
			{
				obj.Add(new ValueXDiff());
			}

			// PitchElement(基底クラス)のParameter
			valueSum.Copy(oParameterList[E_ParameterType.Sum]);
			valueMaxPitch.Copy(oParameterList[E_ParameterType.MaxPitch]);
			valueMinPitch.Copy(oParameterList[E_ParameterType.MinPitch]);
			valueAvePitch.Copy(oParameterList[E_ParameterType.AveragePitch]);
			for (int i = 0; i < PitchDiffMax; i++)
			{
				var eKey = E_ParameterType.Pitch1 + i;
				obj[i].Copy(oParameterList[eKey]);
			}

			ParameterList.Add(E_ParameterType.Sum, valueSum);
			ParameterList.Add(E_ParameterType.MaxPitch, valueMaxPitch);
			ParameterList.Add(E_ParameterType.MinPitch, valueMinPitch);
			ParameterList.Add(E_ParameterType.AveragePitch, valueAvePitch);
			// Adds all 100 per-spacing entries. Unused ones are trimmed later by SetParameter or
			// SerializeAfterProcess.
			for (int i = 0; i < PitchDiffMax; i++)
			{
				var eKey = E_ParameterType.Pitch1 + i;
				ParameterList.Add(eKey, obj[i]);
			}
		}

		/// <summary>Xml保存前データ処理</summary>
		public override void SerializePreProcess()
		{
			base.SerializePreProcess();

			// それぞれ要素設定する
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].SerializePreProcess();
			}
		}

		/// <summary>Xml保存後データ処理</summary>
		public override void SerializeAfterProcess(ContAnaManager oContAnaManager)
		{
			base.SerializeAfterProcess(oContAnaManager);

			// それぞれ要素設定する
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				// Relinks each active child to this parent before it runs its own post-load step.
				CalcElementList[iCount].ParentProcess = this;
				CalcElementList[iCount].SerializeAfterProcess(oContAnaManager);
			}

			// Drops per-spacing parameters beyond the active count. Example: PitchDiffCount 3
			// keeps Pitch1 to Pitch1+2 and removes Pitch1+3 to Pitch1+99.
			for (int i = PitchDiffCount; i < PitchDiffMax; i++)
			{
				var key = E_ParameterType.Pitch1 + i;
				ParameterList.Remove(key);
			}
		}

		/// <summary>要素内解析結果へのキー取得</summary>
		public override string GetContAnaProcessResultIndex(BaseContAnaProcess oTargetProcess, string sSeparator)
		{
			// 基底クラスチェック
			string sBase = base.GetContAnaProcessResultIndex(oTargetProcess, sSeparator);
			// The child lookup runs only when the base produced no key.
			if (string.IsNullOrEmpty(sBase))
			{
				foreach (CalcElement element in CalcElementList)
				{
					if (oTargetProcess.Equals(element))
					{
						// Example: this element at position 2 in the manager's result list, with
						// the matched child at position 5 and separator "-", gives "2-5".
						int index = ContAnaManager.ContAnaProcessResultList.IndexOf(this);
						string result = index.ToString();
						result += sSeparator;
						result += CalcElementList.IndexOf(element);
						return result;
					}
				}
			}

			return sBase;
		}

		/// <summary>要素内解析結果のキー指定による取得</summary>
		public override BaseContAnaProcess GetContAnaProcessResult(string sKey) => CalcElementList[int.Parse(sKey)];

		/// <summary>設定値呼出し用情報クラス作成</summary>
		public override ParameterDisplayInfo MakeGetParameterDisplayInfo()
		{
			ParameterDisplayInfo parameterDisplayInfo = base.MakeGetParameterDisplayInfo();

			for (var i = 0; i < ResultElementCount; i++)
			{
				// Child entries are appended in list order after whatever the base put into
				// ContAnaProcessList.
				parameterDisplayInfo.ContAnaProcessList.Add(CalcElementList[i].MakeGetParameterDisplayInfo());
			}

			return parameterDisplayInfo;
		}

		/// <summary>設定値呼出し用情報設定</summary>
		public override void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo)
		{
			base.SetParameterDisplayInfo(oParameterDisplayInfo);

			for (var i = 0; i < ResultElementCount; i++)
			{
				// Reads child entries by the same index the Make method used, so the info should
				// come from an element with at least as many active children.
				CalcElementList[i].SetParameterDisplayInfo(oParameterDisplayInfo.ContAnaProcessList[i]);
			}
		}

		/// <summary>要素表示設定用情報クラス作成</summary>
		public override ElementDisplayInfo MakeGetElementDisplayInfo()
		{
			ElementDisplayInfo oElementDisplayInfo = base.MakeGetElementDisplayInfo();

			for (var i = 0; i < ResultElementCount; i++)
			{
				oElementDisplayInfo.ElementDisplayInfoList.Add(CalcElementList[i].MakeGetElementDisplayInfo());
			}

			return oElementDisplayInfo;
		}

		/// <summary>要素表示設定用情報設定</summary>
		public override void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo)
		{
			base.SetElementDisplayInfo(oElementDisplayInfo);

			for (var i = 0; i < ResultElementCount; i++)
			{
				// Relies on the same index order that MakeGetElementDisplayInfo produced.
				CalcElementList[i].SetElementDisplayInfo(oElementDisplayInfo.ElementDisplayInfoList[i]);
			}
		}

		/// <summary>寸法線位置を以前の座標系に戻す</summary>
		public override void RecoveryDimensionLinePosition(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.RecoveryDimensionLinePosition(oBaseContAnaProcess);

			// The source must be a PitchElement with at least ResultElementCount children; each
			// child restores its position from the child at the same index.
			var element = (PitchElement)oBaseContAnaProcess;
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].RecoveryDimensionLinePosition(element.CalcElementList[iCount]);
			}
		}

		/// <summary>寸法線位置を変換後の座標系に変更</summary>
		public override void ChangeDimensionLinePosition(FormCoordinateInfo oFormCoordinateInfo)
		{
			base.ChangeDimensionLinePosition(oFormCoordinateInfo);

			// Applies the same coordinate change to every active child after the parent.
			for (int iCount = 0; iCount < ResultElementCount; iCount++)
			{
				CalcElementList[iCount].ChangeDimensionLinePosition(oFormCoordinateInfo);
			}
		}
	}
}
