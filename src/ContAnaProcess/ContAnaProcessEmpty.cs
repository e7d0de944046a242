using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
	/// <summary>
	/// 数値解析空。
	/// </summary>
	public class ContAnaProcessEmpty : CalcParameterElement
	{
		#region ====プロパティ====

		/// <summary>
		/// ラベルタイプ。
		/// </summary>
		public override E_Type LabelType
		{
			// This is a placeholder step. Every member returns a neutral value (None, empty
			// string, null, -1 or false), so it never shows, executes or takes part in undo.
			get { return E_Type.None; }
		}

		/// <summary>
		/// 数値解析要素の種別。
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get { return E_ContAnaProcessType.None; }
		}

		/// <summary>
		/// リソースキー、数値解析グループ。
		/// </summary>
		public override string ReskeyContAnaGroupName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// リソースキー、数値解析要素名。
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// アイコン。
		/// </summary>
		public override Icon Icon
		{
			get { return null; }
		}

		/// <summary>
		/// ヘルプ画面ID
		/// </summary>
		public override int HelpMapId
		{
			// -1 means there is no help page. Callers have to treat it as absent rather than as an
			// ID.
			get { return -1; }
		}

		#endregion

		#region ====public メソッド====

		/// <summary>
		/// 数値解析要素を作成する。
		/// </summary>
		/// <returns>数値解析要素。</returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			// Returns a new empty instance, so a copy made from the placeholder stays a
			// placeholder.
			return new ContAnaProcessEmpty();
		}

		/// <summary>
		/// 特徴点選択があるかどうか。
		/// </summary>
		public override bool HasCalcPointInput
		{
			// This is true even though InputTypeInfo is None and AddCalcPoint throws the point
			// away. Calc point input may open, but IsExecute is always false, so nothing ever
			// runs.
			get { return true; }
		}

		/// <summary>
		/// 入力タイプ情報を返す。
		/// </summary>
		public override InputTypeInfo InputTypeInfo
		{
			get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); }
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
		/// 詳細かどうか。
		/// </summary>
		public override bool IsDetail
		{
			get { return false; }
		}

		/// <summary>
		/// 特徴点更新かどうか。
		/// </summary>
		public override bool DetailOnOff
		{
			get { return false; }
		}

		/// <summary>
		/// 計算点を追加する。
		/// </summary>
		/// <param name="obj">計算点入力種別情報。</param>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
		}

		/// <summary>
		/// 要素を置き換えるかどうか。
		/// </summary>
		public override bool IsElementRecall(BaseContAnaProcess obj)
		{
			return false;
		}

		/// <summary>
		/// 計算結果出力種別。
		/// </summary>
		public override E_CalcResultAreaOutputType ResultOutputType
		{
			get { return E_CalcResultAreaOutputType.None; }
		}

		/// <summary>
		/// 計算条件変更メニューが存在するかどうか。
		/// </summary>
		public override bool IsChangeCalcCondMenu
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 再測定、計算メニューが存在するかどうか。
		/// </summary>
		public override bool IsRecalcExecuteMenu
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 測定データ解除メニューが存在するかどうか。
		/// </summary>
		public override bool IsDeleteCalcDataMenu
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 結果ツリーを作る。
		/// </summary>
		/// <param name="oList">ノードリスト。</param>
		public override void MakeResultTreeNode(ResultTreeNodeList oList)
		{
		}

		/// <summary>
		/// 計算条件ツリーを作る。
		/// </summary>
		/// <param name="oList">ノードリスト。</param>
		public override void CondTreeNode(CondTreeNodeList oList)
		{
		}

		/// <summary>
		/// 実行可能かどうか。
		/// </summary>
		public override bool IsExecute
		{
			// Since this is always false, Execute and PreCalc are never reached through the
			// execute check.
			get { return false; }
		}

		/// <summary>
		/// 計算済に変更する。
		/// </summary>
		protected override void Execute()
		{
		}

		/// <summary>
		/// 事前計算。
		/// </summary>
		public override void PreCalc()
		{
		}

		/// <summary>
		/// 説明画像のリソースキー。
		/// </summary>
		public override string ExplanationResKey
		{
			get { return string.Empty; }
		}

		#endregion

		#region ====publicメソッド====

		/// <summary>
		/// 再取り込みタイプ
		/// </summary>
		public override E_ElementRecallType ElementRecallType
		{
			get { return E_ElementRecallType.None; }
		}

		/// <summary>
		/// 形状番号
		/// </summary>
		public override int FormNumber
		{
			// -1 means the step is bound to no form. This matches DependenceCheck, which returns
			// false, so deleting a form or coordinate system never depends on this step.
			get { return -1; }
		}

		/// <summary>
		/// InfoLog用の項目Id
		/// </summary>
		public override string InfoLogId
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// 計算結果を追加できるかどうか
		/// </summary>
		public override bool IsAddCalcResult
		{
			get { return false; }
		}

		/// <summary>
		/// 暗黙のアンドゥコマンドが発行されるかどうか
		/// </summary>
		public override bool IsUndo
		{
			get { return false; }
		}

		/// <summary>
		/// 暗黙のアンドゥコマンドを作成する。
		/// </summary>
		public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
		{
			// There is no undo command because IsUndo is false. A caller that ignores IsUndo would
			// get null here.
			return null;
		}

		/// <summary>
		/// 元形状が確定済みにするかどうか
		/// </summary>
		public override bool ProcessFormFixed
		{
			get { return false; }
		}

		/// <summary>
		/// 表示条件が表示されるかどうか
		/// </summary>
		protected override bool IsDisplayCondVisible
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 再計算条件が表示されるかどうか
		/// </summary>
		protected override bool IsRecalcCondVisible
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 解析で処理が回るかどうか
		/// </summary>
		public override bool IsProcessExec
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 内部データをクリアする。
		/// </summary>
		public override void DataClear()
		{
		}

		/// <summary>
		/// 計算の強制削除依存チェック
		/// </summary>
		/// <param name="oProcessList">削除する解析要素リスト</param>
		/// <param name="oRemoveFormInfo">削除する形状情報</param>
		/// <param name="oRemoveCoordinateInfo">削除する座標系情報</param>
		/// <returns>依存しているならばtrue</returns>
		public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
		{
			return false;
		}

		/// <summary>
		/// 解析結果モードで結果要素が表示されるかどうか
		/// </summary>
		public override bool IsFrameResultVisible
		{
			get { return false; }
		}

		#endregion
	}
}
