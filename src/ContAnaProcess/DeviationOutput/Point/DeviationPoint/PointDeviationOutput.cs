/*
 * Deviation output for one selected shape point. Point input accepts a single form point, and
 * AddCalcPoint keeps only the latest selection. IsExecute allows execution only when exactly one
 * point is buffered. Execute then takes that point's index as DeviationPointIndex and passes it on
 * to SetParameter and GetDefaultLabel. For documents older than Ver270, one hook restores the
 * index and display conditions on load, and a second refreshes the buffered point after
 * calculation. The icon is a static field loaded from an embedded resource when the type is first
 * used.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using System;
using System.Drawing;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point.DeviationPoint
{
	/// <summary>
	/// 偏差出力(点)
	/// </summary>
	[Serializable]
	public class PointDeviationOutput : DeviationPointElement
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PointDeviationOutput()
		{
		}

		#region プロパティ

		/// <summary>
		/// 数値解析要素の種別。
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get { return E_ContAnaProcessType.DeviationPoint; }
		}

		/// <summary>
		/// リソースキー、数値解析要素名。
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get { return "Res_DeviationPoint"; }
		}

		/// <summary>
		/// アイコン。
		/// </summary>
		public override Icon Icon
		{
			// The icon is a static field, so every instance returns the same Icon object.
			get { return moIcon; }
		}

		/// <summary>
		/// ヘルプ画面ID
		/// </summary>
		public override int HelpMapId
		{
			get { return 1611060200; }
		}

		#endregion

		#region パブリック メソッド

		/// <summary>
		/// 数値解析要素を作成する。
		/// </summary>
		/// <returns>数値解析要素。</returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new PointDeviationOutput();
		}

		/// <summary>
		/// 特徴点選択があるかどうか。
		/// </summary>
		public override bool HasCalcPointInput
		{
			get { return true; }
		}

		/// <summary>
		/// 入力タイプ情報を返す。
		/// </summary>
		public override InputTypeInfo InputTypeInfo
		{
			// Input is of the FormPoint kind, with the first of the eight flags set and the others
			// cleared.
			get { return new InputTypeInfo(E_InputType.FormPoint, true, false, false, false, false, false, false, false); }
		}

		/// <summary>
		/// すべての形状を選択可能かどうか。
		/// </summary>
		public override bool IsFormAllSelect
		{
			get { return false; }
		}

		/// <summary>
		/// 再入力が可能かどうか。
		/// <remarks>
		/// 再入力とは、次のような処理を想定。
		/// 角度検出：角度計算表示条件
		/// </remarks>
		/// </summary>
		public override bool EnabledReentry
		{
			get { return false; }
		}

		/// <summary>
		/// 計算結果前に表示可能かどうか。
		/// <remarks>
		/// 計算点入力を経由しない場合は
		/// 計算実行前に表示を行っても計算実行後に非表示になるだけなので実行可能かどうかを判定する。
		///	</remarks>
		/// </summary>
		public override bool VisibleBeforeCalcResult
		{
			get { return false; }
		}

		/// <summary>
		/// 原点が表示可能かどうか。
		/// </summary>
		public override bool VisibleOrigin
		{
			get { return false; }
		}

		/// <summary>
		/// 計算点を追加する。
		/// </summary>
		/// <param name="obj">計算点入力種別情報。</param>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
			// Clearing first keeps the buffer at one entry. A second selection replaces the first
			// rather than adding to it, which is what the Count == 1 test in IsExecute depends on.
			CalcPointBuffer.Clear();
			CalcPointBuffer.Add(obj);
		}

		/// <summary>
		/// 要素を置き換えるかどうか。
		/// </summary>
		public override bool IsElementRecall(BaseContAnaProcess obj)
		{
			return false;
		}

		/// <summary>
		/// 実行可能かどうか。
		/// </summary>
		public override bool IsExecute
		{
			get
			{
				// Zero buffered points, meaning nothing has been selected yet, leaves the element
				// not executable.
				if (CalcPointBuffer.Count == 1)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// 計算済に変更する。
		/// </summary>
		protected override void Execute()
		{
			// Index 0 exists whenever IsExecute was true. The cast expects form point input to
			// have produced an InputFormPointCollationResult, and any other result type throws
			// InvalidCastException.
			InputFormPointCollationResult oResult = (InputFormPointCollationResult)CalcPointBuffer[0];
			DeviationPointIndex = oResult.PointIndex;
			// The index is fixed from the selection before the parameters are built from it, and
			// the default label is applied only after that.
			SetParameter(DeviationPointIndex);
			GetDefaultLabel();
		}

		/// <summary>
		/// 説明画像のリソースキー。
		/// </summary>
		public override string ExplanationResKey
		{
			get { return "Res_DeviationPointInput"; }
		}

		/// <summary>
		/// 再計算条件変更可能かどうか
		/// <param name="obj">実行元の要素</param>
		/// <returns>再計算条件変更可能かどうか</returns>
		/// </summary>
		public override bool RecalcCondCheck(BaseContAnaProcess obj)
		{
			return base.RecalcCondCheck(obj);
		}

		#endregion

		#region publicメソッド

		/// <summary>
		/// InfoLog用の項目Id
		/// </summary>
		public override string InfoLogId
		{
			get { return "I0120100"; }
		}

		/// <summary>
		/// 元形状が確定済みにするかどうか
		/// </summary>
		public override bool ProcessFormFixed
		{
			get { return false; }
		}

		/// <summary>
		/// 再計算条件が表示されるかどうか
		/// </summary>
		protected override bool IsRecalcCondVisible
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// バージョン情報更新
		/// </summary>
		/// <param name="oVersionInfo">バージョン情報。</param>
		public override void UpdateVersion(VersionInfo oVersionInfo)
		{
			// The base migration runs first, and then the steps specific to this type.
			base.UpdateVersion(oVersionInfo);
			if (oVersionInfo.IsOld(E_DocumentVersion.Ver270))
			{
				// 特徴点インデックスの設定
				InputFormPointCollationResult oResult = (InputFormPointCollationResult)CalcPointBuffer[0];
				// Older documents rebuild DeviationPointIndex from the buffered selection, the
				// same way Execute does, and then receive the display condition array that
				// ElementDisplayEnabled also returns.
				DeviationPointIndex = oResult.PointIndex;
				// 旧バージョンは計算結果の色を設定していないので設定する
				DisplayCondArray.Copy(new DisplayCondArray(true, false, true, false, false));
			}
		}

		/// <summary>
		/// 再計算条件バージョン情報更新(計算実行後に呼ばれる)
		/// </summary>
		/// <param name="oVersionInfo">バージョン情報。</param>
		public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
		{
			base.UpdateVersionAfterUpdateCalc(oVersionInfo);
			if (oVersionInfo.IsOld(E_DocumentVersion.Ver270))
			{
				// Without a form collation comparison result, the method returns and leaves the
				// buffered points as they are. When there is one, the buffered calculation points
				// are refreshed.
				if (ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult == null)
				{
					return;
				}
				CalcPointBuffer.UpdateCalcPoint();
			}
		}

		#endregion

		#region protectedメソッド

		/// <summary>
		/// 解析要素の計算条件の自動表示有効補正
		/// </summary> 
		protected override DisplayCondArray ElementDisplayEnabled
		{
			get
			{
				// These are the same five flags that UpdateVersion copies into DisplayCondArray
				// for old documents.
				return new DisplayCondArray(true, false, true, false, false);
			}
		}

		#endregion

		#region その他

		/// <summary>
		/// アイコン
		///  </summary> 

		[NonSerialized]
		private static Icon moIcon= new Icon(typeof(PointDeviationOutput), "PointDeviationOutput.ico");

		#endregion
	}
}
