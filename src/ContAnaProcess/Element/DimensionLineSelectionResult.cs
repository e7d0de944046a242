/*
 * Turns one dimension line of an analysis element into a layout target that can be selected and
 * moved. It keeps the owning element and the parameter's position in that element's
 * ResultParameterList, not the parameter itself, and looks the parameter up again on each access.
 * The base class holds points in C2 coordinates, while the parameter works in C1. For that reason
 * the constructor converts with CoordinateC1toC2, and the move methods convert back with
 * CoordinateC2toC1.
 */
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element
{
	/// <summary>
	/// 寸法線の選択結果クラス。
	/// </summary>
	public class DimensionLineSelectionResult : LayoutTarget
	{
		#region ====フィールド====

		/// <summary>
		/// 結果パラメータリストインデックス。
		/// </summary>
		private int miParameterIndex = 0;

		/// <summary>
		/// 要素。
		/// </summary>
		private BaseContAnaProcess moDrawElement = null;

		#endregion

		#region ====プロパティ====

		/// <summary>
		/// 寸法線パラメータ。
		/// </summary>
		private IDimensionLineParam Parameter
		{
			// The lookup is repeated on every call, so it returns whatever entry is at the stored
			// index at that moment. The cast throws if that entry is not an IDimensionLineParam.
			get { return (IDimensionLineParam)moDrawElement.ResultParameterList[miParameterIndex]; }
		}

		#endregion

		#region ====コンストラクタ====

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="oParameter">結果パラメータ</param>
		/// <param name="oDrawElement">要素</param>
		public DimensionLineSelectionResult(IDimensionLineParam oParameter, BaseContAnaProcess oDrawElement)
			: base(oDrawElement.CoordinateC1toC2(oParameter.OrginalPoint()))
		{
			moDrawElement = oDrawElement;
			// If oParameter is not in the list, IndexOf returns -1, and every later Parameter
			// access fails with it.
			miParameterIndex = moDrawElement.ResultParameterList.IndexOf((IResultParamData)oParameter);
		}

		#endregion

		#region ====public メソッド====

		/// <summary>
		/// 表示フラグ。
		/// </summary>
		public override bool Visible
		{
			get
			{
				return Parameter.DimensionLineVisibled;
			}
			set
			{
				Parameter.DimensionLineVisibled = value;
			}
		}

		/// <summary>
		/// 描画。
		/// </summary>
		public override void Draw(IResultDrawControl oResultDrawControl, ContAnaFrame.FrameContAna oFrameContAna, Color oColor)
		{
			Parameter.DrawDimensionLine(oResultDrawControl, E_TargetLayer.Selection, oColor, moDrawElement, oFrameContAna.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond);
		}

		/// <summary>
		/// 選択できるかどうか。
		/// </summary>
		public override bool Search(IElementSelectionControl oElementSelectioin, IRPoint2d oClickPoint)
		{
			return Parameter.IsDimensionLineSelected(oElementSelectioin, oClickPoint);
		}

		/// <summary>
		/// 移動をリセットする。
		/// </summary>
		public override void MoveReset()
		{
			// The original position is copied into MovePoint, and Move() is reused, so a reset
			// goes through the same C2-to-C1 conversion as a drag.
			MovePoint.X = OrginalPoint.X;
			MovePoint.Z = OrginalPoint.Z;
			Move();
		}

		/// <summary>
		/// 移動指定する。
		/// </summary>
		public override void Move(IRPoint2d oPoint)
		{
			MovePoint.X = oPoint.X;
			MovePoint.Z = oPoint.Z;
			Move();
		}

		/// <summary>
		/// 指定座標に上で移動する。
		/// </summary>
		public override void Move()
		{
			Parameter.ChangeDimensionLinePosition(moDrawElement.CoordinateC2toC1(MovePoint));
		}

		/// <summary>
		/// 初期化する。
		/// </summary>
		public override void MoveOrigin()
		{
			// Unlike MoveReset, this moves the line back to OrginalPoint but leaves MovePoint
			// unchanged.
			Parameter.ChangeDimensionLinePosition(moDrawElement.CoordinateC2toC1(OrginalPoint));
		}

		/// <summary>
		/// 対象の要素。
		/// </summary>
		public override BaseContAnaProcess TargetElement
		{
			get { return moDrawElement; }
		}

		#endregion
	}
}
