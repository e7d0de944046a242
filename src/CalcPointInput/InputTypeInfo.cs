/*
 * Keeps an enabled and checked state for each input method, keyed by E_InputType, together with a
 * default method. Each constructor passes a different set of enabled flags to Init, which adds the
 * same 13 entries and then selects the default through SetChecked. Callers read states through
 * GetStateCommand. After every SetChecked call exactly one entry is checked, falling back to the
 * default when the requested method is disabled.
 */
using System.Collections.Generic;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
	/// <summary>
	/// 入力方法の有効・無効情報
	/// </summary>
	public class InputTypeInfo
	{
		#region 初期状態の入力方法
		/// <summary>
		/// SetChecked falls back to this value when the requested method is disabled. The default
		/// is checked even when its own entry is disabled.
		/// </summary>
		private E_InputType meDefaultType;
		/// <summary>
		/// 入力方法の初期値を取得・設定
		/// </summary>
		public E_InputType DefaultType
		{
			get{ return meDefaultType; }
			set{ meDefaultType = value; }
		}
		#endregion

		#region 本体処理
		/// <summary>
		/// 入力方法の，使用可能か，選択中の情報を持つ入力方法のRadio Inputリスト<br />
		/// 使用可能な入力方法はEnabledフィールドをtrueとする<br />
		/// 現在選択状態であるかはCheckedフィールドをtrueとする<br />
		/// </summary>
		readonly Dictionary<E_InputType, StateCommand> muInputList = new Dictionary<E_InputType, StateCommand>();

		/// <summary>
		/// 全点,指定箇所変更,指定箇所付近変更,範囲入力,ユーザー入力,記録値,範囲入力（不連続）
		/// </summary>
		public InputTypeInfo(E_InputType eDefaultType, bool tFormPoint, bool tFormScope, bool tRectangleScope, bool tArbitraryPoint,
			bool tElementRecall,
			bool tAngleFormPoint, bool tAngleFormScope, bool tElementScope)
		{
			// None is always disabled, and Parameter, both mouse moves and Segment are disabled.
			// The angle variants and ElementScope take their own flags.
			Init(eDefaultType,
				false,
				tFormPoint, tFormScope, tRectangleScope, tArbitraryPoint,
				tElementRecall,
				tAngleFormPoint, tAngleFormScope, false, false, false, false,
				tElementScope);
		}

		/// <summary>
		/// 全点,指定箇所変更,指定箇所付近変更,範囲入力,ユーザー入力,記録値,範囲入力（不連続）
		/// </summary>
		public InputTypeInfo(E_InputType eDefaultType, bool tFormPoint, bool tFormScope, bool tRectangleScope, bool tArbitraryPoint,
			bool tElementRecall)
		{
			// The angle variants and ElementScope follow the plain flags. For example, tFormScope
			// true enables FormScope, AngleFormScope and ElementScope together.
			Init(eDefaultType,
				false,
				tFormPoint, tFormScope, tRectangleScope, tArbitraryPoint,
				tElementRecall,
				tFormPoint, tFormScope, false, false, false, false,
				tFormScope);
		}

		/// <summary>
		/// 変数図形入力
		/// </summary>
		public InputTypeInfo(bool tParameter)
		{
			// The default is fixed to Parameter, the only entry that can be enabled. If tParameter
			// is false, Parameter is still the checked entry.
			Init(E_InputType.Parameter,
				false,
				false, false, false, false,
				false,
				false, false, tParameter, false, false,
				false, false);
		}

		/// <summary>
		/// マウスの移動
		/// </summary>
		public InputTypeInfo(E_InputType eDefaultType, bool tMouseParallelMove, bool
			tMouseRotationMove)
		{
			// Only the two mouse move entries can be enabled.
			Init(eDefaultType,
				false,
				false, false, false, false,
				false,
				false, false, false, tMouseParallelMove, tMouseRotationMove,
				false, false);
		}
		
		/// <summary>
		/// 演算点入力のない演算比較図形入力用
		/// </summary>
		public InputTypeInfo(E_InputType eDefaultType)
		{
			// Segment is the only enabled entry.
			Init(eDefaultType,
				false,
				false, false, false, false,
				false,
				false, false, false, false, false,
				true, false);
		}

		/// <summary>
		/// 各情報をセット
		/// </summary>
		private void Init(E_InputType eDefaultType, bool tNone,
			bool tFormPoint, bool tFormScope, bool tRectangleScope, bool tArbitraryPoint,
			bool tElementRecall,
			bool tAngleFormPoint, bool tAngleFormScope, bool tParameter, bool tMouseParallelMove, bool tMouseRotationMove,
			bool tSegment, bool tElementScope)
		{
			meDefaultType = eDefaultType;
			// Entries are added with Dictionary.Add, so Init may run only once per instance; a
			// second call would throw ArgumentException on the duplicate keys. Every entry starts
			// unchecked.
			muInputList.Add(E_InputType.None, new StateCommand(tNone, false));
			muInputList.Add(E_InputType.FormPoint, new StateCommand(tFormPoint, false));
			muInputList.Add(E_InputType.FormScope, new StateCommand(tFormScope, false));
			muInputList.Add(E_InputType.AngleFormPoint, new StateCommand(tAngleFormPoint, false));
			muInputList.Add(E_InputType.AngleFormScope, new StateCommand(tAngleFormScope, false));
			muInputList.Add(E_InputType.RectangleScope, new StateCommand(tRectangleScope, false));
			muInputList.Add(E_InputType.ArbitraryPoint, new StateCommand(tArbitraryPoint, false));
			muInputList.Add(E_InputType.ElementRecall, new StateCommand(tElementRecall, false));
			muInputList.Add(E_InputType.Parameter, new StateCommand(tParameter, false));
			muInputList.Add(E_InputType.MouseParallelMove, new StateCommand(tMouseParallelMove, false));
			muInputList.Add(E_InputType.MouseRotationMove, new StateCommand(tMouseRotationMove, false));
			muInputList.Add(E_InputType.Segment, new StateCommand(tSegment, false));
			muInputList.Add(E_InputType.ElementScope, new StateCommand(tElementScope, false));
			// Runs after all entries exist, because SetChecked looks up keys that must already be
			// present.
			SetChecked(meDefaultType);
		}

		/// <summary>
		/// 情報の変更
		/// </summary>
		/// <param name="eInputType">変更する入力方法</param>
		/// <returns>変更した入力方法</returns>
		public E_InputType SetChecked(E_InputType eInputType)
		{
			// 全ての状態を解除
			foreach(KeyValuePair<E_InputType, StateCommand> de in muInputList)
			{
				// Clearing every entry first is what leaves exactly one checked at the end.
				de.Value.Checked = false;
			}

			E_InputType eTempInputType = eInputType;
			// A disabled request is swapped for the default. For example, if FormScope is disabled
			// and the default is FormPoint, FormPoint is checked and returned. A type with no
			// entry throws KeyNotFoundException.
			if(muInputList[eInputType].Enabled == false)
			{
				eTempInputType = meDefaultType;
			}
			muInputList[eTempInputType].Checked = true;

			return eTempInputType;
		}

		/// <summary>
		/// 入力方法に対する状態を返す<br />
		/// 状態を変更するには、上のメソッドを使う事<br />
		/// </summary>
		/// <param name="eInputType">有無の情報を持つ点の種類</param>
		/// <returns>指定した入力方法に対する状態</returns>
		public StateCommand GetStateCommand(E_InputType eInputType)
		{
			// Returns the stored object itself, so changes made through it act on this instance.
			return muInputList[eInputType];
		}
		#endregion
	}
}
