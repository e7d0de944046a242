/*
 * Defines a form process that merges part of one form's rectangular-coordinate points with those
 * of a second, composition form. Init clears old results and refills the condition's form-data
 * list. IsProcessExec then requires a selected form and a non-empty list. Points entered with the
 * mouse go into CalcPointBuffer, and IsExecute becomes true at the first point. Execute sorts the
 * points by PointIndex, gathers both forms' discontinuity lists and passes everything to
 * CalcPartialComposition.CalcPartial, which fills ResultFormDataContAna. After success both source
 * forms are hidden; the same two are listed for redisplay when the process is deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess.PartialComposition;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern;

using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition
{
	/// <summary>
	/// Binary serialization applies to the class, but the condition field below is excluded from
	/// it; the condition is carried instead through its public property for XML.
	/// </summary>
	[Serializable]
	public class CalcFormPartialComposition : FormProcessElement
	{
		#region public property

		/// <summary>
		/// ElementLabel Type
		/// </summary>
		public override E_Type LabelType
		{
			get
			{
				return E_Type.ProfileOperation;
			}
		}

		/// <summary>
		/// Every new instance starts from a clone of the stored default. Values written by
		/// SaveDefault therefore seed later instances without being shared with them.
		/// </summary>
		[NonSerialized]
		private FormPartialCompositionCond moFormPartialCompositionCond
			= FormPartialCompositionCond.NewDefault();

		/// <summary>
		/// 部分合成条件
		/// </summary>
		[XmlElement(ElementName = "FormPartialCompositionCond")]
		public FormPartialCompositionCond FormPartialCompositionCond
		{
			get { return moFormPartialCompositionCond; }
			set { moFormPartialCompositionCond = value; }
		}

		/// <summary>
		/// The icon is loaded once per type from an embedded resource and returned by Icon to every
		/// instance.
		/// </summary>
		private static System.Drawing.Icon moIcon =
			new Icon(typeof(CalcFormPartialComposition), "CalcFormPartialComposition.ico");

		#endregion


		/// <summary>
		/// Default constructor
		/// </summary>
		public CalcFormPartialComposition()
		{
			// Seeds the inherited recalc, error-band and display conditions from the stored
			// form-process defaults. SaveDefault writes these same three back, so both places must
			// list the same conditions.
			FormProcessDefaultCond oFormProcessDefaultCond
				= FormProcessDefaultCond.NewDefault();

			this.RecalcCond.Copy(oFormProcessDefaultCond.RecalcCond);
			this.ErrorBandCond.Copy(oFormProcessDefaultCond.ErrorBandCond);
			this.DisplayCondFrmElementCond.Copy(oFormProcessDefaultCond.DisplayCondFrmElementCond);
		}

		#region public virtual method

		/// <summary>
		/// Initialize
		/// </summary>
		public override void Init()
		{
			// Results are cleared first so a previous composition is not left showing after the
			// form set changes.
			this.ClearResult();

			FormDataCollectionList oFormDataCollectionList
				= ContAnaProcessExecuteTool.MakeFormDataCollectionList(this.ContAnaManager);

			// The new list is copied into the existing condition's list rather than replacing it.
			// The FormDataCollectionList object held by FormDataNumberCond stays the same
			// instance.
			this.FormPartialCompositionCond.FormDataNumberCond.FormDataCollectionList.Copy(
				oFormDataCollectionList);
		}

		/// <summary>
		/// 演算実行可否
		/// </summary>
		public override bool IsProcessExec
		{
			get
			{
				// Two checks must both pass. A SelectFormNumber of 0 blocks the process, and so
				// does an empty form-data list, since Execute needs a second form number from that
				// condition.
				if (this.ContAnaManager.FormDataManager.SelectFormNumber == 0)
				{
					return false;
				}
				if (this.FormPartialCompositionCond.FormDataNumberCond.FormDataCollectionList.Count <= 0)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Make condition tree node
		/// </summary>
		/// <param name="uRootNode">Root node</param>
		protected override void CalcCondTreeNode(
			SysCond.MultiLanguage.Component.CondForm.CondTreeNode uRootNode)
		{
			SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode oCondAsyncTreeNode
				= new SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode();

			// The panel is built only when this delegate is invoked. Because it captures this, it
			// reads CursorBandCond as it is at that moment, not as it was when the node was added.
			oCondAsyncTreeNode.MakePanel = delegate()
			{
				ContAnaCond.CompositeItem.ElementCursorBand.CtlElementCursorBandCond oCtl
					= new ContAnaCond.CompositeItem.ElementCursorBand.CtlElementCursorBandCond();

				oCtl.InitData(this.FormPartialCompositionCond.CursorBandCond);
				return oCtl;
			};

			oCondAsyncTreeNode.ResKey = "Res_CalculationCond";
			uRootNode.Nodes.Add(oCondAsyncTreeNode);
		}

		/// <summary>
		/// Process kind
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get { return E_ContAnaProcessType.FormPartialComposition; }
		}

		/// <summary>
		/// 解析処理名のリソースKey
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get { return "Res_FormPartialComposition"; }
		}

		/// <summary>
		/// ツリーに表示するアイコン
		/// </summary>
		public override Icon Icon
		{
			get { return moIcon; }
		}

		/// <summary>
		/// 新しい解析処理オブジェクトを作成します
		/// </summary>
		/// <returns>新しく作成された解析処理オブジェクト</returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcFormPartialComposition();
		}


		/// <summary>
		/// 演算点入力を持つか
		/// </summary>
		public override bool HasCalcPointInput
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 演算の点入力種別
		/// </summary>
		public override InputTypeInfo InputTypeInfo
		{
			get
			{
				return new InputTypeInfo(E_InputType.FormPoint,
					true, false, false, false, false, false, false, false);
			}
		}

		/// <summary>
		/// 全て選択するか
		/// </summary>
		public override bool IsFormAllSelect
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 再利用設定
		/// </summary>
		public override bool EnabledReentry
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// 演算処理での元画像表示
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

		/// <summary>
		/// 演算結果の事前表示するか否かを求める
		/// </summary>
		/// <returns>事前表示するか否か</returns>
		public override bool VisibleBeforeCalcResult
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Add calcurate point data which was input by mouse event
		/// </summary>
		/// <param name="obj">Calcurate point data</param>
		public override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
			// Points are appended with no limit and no replacement. Their order of entry does not
			// matter, because Execute sorts them by PointIndex.
			this.CalcPointBuffer.Add(obj);
		}

		/// <summary>
		/// Check whether the element is recalled
		/// </summary>
		public override bool IsElementRecall(BaseContAnaProcess obj)
		{
			return false;
		}
		/// <summary>
		/// 表示Type
		/// </summary>
		public override E_CalcResultAreaOutputType ResultOutputType
		{
			get
			{
				return E_CalcResultAreaOutputType.RectPolar;
			}
		}

		/// <summary>
		/// 演算条件をやり直すメニュー遷移可否
		/// </summary>
		public override bool IsChangeCalcCondMenu
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 演算を戻す可否
		/// </summary>
		public override bool IsDeleteCalcDataMenu
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 演算点の状態判断
		/// </summary>
		public override bool IsExecute
		{
			get
			{
				// A single point is enough to allow execution; Execute passes however many points
				// are buffered.
				if (this.CalcPointBuffer.Count >= 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Execute this form process
		/// </summary>
		protected override void Execute()
		{
			List<InputFormPointResult> oFormPointResultList
				= new List<InputFormPointResult>();

			foreach (CalcPointInputTypeResult oCalcPointInputTypeResult
				in this.CalcPointBuffer.CalcPointList)
			{
				// The as-cast returns null for buffered results of any other input type, and those
				// are skipped rather than failing the cast.
				InputFormPointResult oFormPointResult
					= oCalcPointInputTypeResult as InputFormPointResult;

				if(oFormPointResult != null)
				{
					oFormPointResultList.Add(oFormPointResult);
				}
			}

			// ソート処理
			for (int nCounter = 0; nCounter < oFormPointResultList.Count - 1; nCounter++)
			{
				// A bubble sort by ascending PointIndex. There are Count-1 passes, and each pass
				// swaps adjacent pairs that are out of order. For example, [5,2,9] becomes [2,5,9]
				// in the first pass. Equal indexes are never swapped, so their order of entry is
				// kept. With zero or one point the outer loop does not run.
				for (int nCounter2 = 1; nCounter2 < oFormPointResultList.Count; nCounter2++)
				{
					if (oFormPointResultList[nCounter2].PointIndex
						< oFormPointResultList[nCounter2 - 1].PointIndex)
					{
						// 入替え
						InputFormPointResult oFormPointResult = oFormPointResultList[nCounter2];
						oFormPointResultList[nCounter2] = oFormPointResultList[nCounter2 - 1];
						oFormPointResultList[nCounter2 - 1] = oFormPointResult;
					}
				}
			}

			#region Step.0 Make parameter

			// These are declared before the try so the calls inside it can assign them.
			List<Int32> oDiscontinuityList1;
			List<Int32> oDiscontinuityList2;

			#endregion

			#region Step.1 分割合成/合成処理

			try
			{
				// Each DiscontinuityList is copied into a new List, so CalcPartial works on its
				// own lists. Both come from ConnectDataDiscontinuityPoint: the first for the
				// source form, the second for the composition form.
				oDiscontinuityList1 = new List<int>(
					ContAnaManager.ConnectDataDiscontinuityPoint(
						this.FormNumber).DiscontinuityList);

				oDiscontinuityList2 = new List<int>(
					ContAnaManager.ConnectDataDiscontinuityPoint(
						this.FormPartialCompositionCond.FormDataNumberCond.CompositionFormNumber).DiscontinuityList);

				// Both point lists are requested in RectCoord mode, matching the rectangular page.
				// The sorted points, the condition and the result object go in last, and the
				// result is written into ResultFormDataContAna.
				CalcPartialComposition.CalcPartial(
					ContAnaManager.FormDataManager.FormPointList(
						E_ContAnaCoordinateMode.RectCoord,
						this.FormNumber),
					ContAnaManager.FormDataManager.FormPointList(
						E_ContAnaCoordinateMode.RectCoord,
						this.FormPartialCompositionCond.FormDataNumberCond.CompositionFormNumber),
					oDiscontinuityList1,
					oDiscontinuityList2,
					oFormPointResultList,
					this.FormPartialCompositionCond,
					this.ResultFormDataContAna);
			}
			catch (Calc2d.Exception.TimsCalcException oException)
			{
				// Only TimsCalcException is caught; other exception types pass through unchanged.
				// The four known error codes are each mapped to a message ID. The original
				// exception is kept as the inner exception of the TimsErrorException thrown below.
				string sMessageId = String.Empty;

				if (oException.ErrorCode
					== CalcPartialComposition_ErrorCode.NoCandidatePoint)
				{
					sMessageId = "E0118300"; // 候補点なしエラー
				}
				else if (oException.ErrorCode
					== CalcPartialComposition_ErrorCode.PointCountOver)
				{
					sMessageId = "E0118302"; // データ点数超えエラー
				}
				else if (oException.ErrorCode
					== CalcPartialComposition_ErrorCode.EffectiveRangeOver)
				{
					sMessageId = "E0118303"; // 有効範囲外データ存在エラー
				}
				else if (oException.ErrorCode
					== CalcPartialComposition_ErrorCode.InvalidCalcPoints)
				{
					sMessageId = "E0118301"; // 演算点不正エラー
				}

				throw new TimsErrorException(sMessageId, oException);
			}

			#endregion

			#region Step.2 非表示画像の設定

			// The list is cleared first so that running the process again does not add the same
			// form numbers twice.
			this.HideFormNumberList.Clear();
			this.HideFormNumberList.Add(this.FormNumber);
			this.HideFormNumberList.Add(
				this.FormPartialCompositionCond.FormDataNumberCond.CompositionFormNumber);

			#endregion
		}

		/// <summary>
		/// このプロセスを削除する場合に表示に戻す画像を求める
		/// </summary>
		/// <returns>表示に戻す画像リスト</returns>
		internal override List<Int32> DispFormNumberList_DeleteProcess
		{
			get
			{
				// This lists the same two forms that Execute hides, so deleting the process shows
				// exactly those forms again.
				List<Int32> oDispFormNumberList_DeleteProcess = new List<Int32>();
				
				// 発生元画像
				oDispFormNumberList_DeleteProcess.Add(this.FormNumber);
				// 対象画像
				oDispFormNumberList_DeleteProcess.Add(
					this.FormPartialCompositionCond.FormDataNumberCond.CompositionFormNumber);

				return oDispFormNumberList_DeleteProcess;
			}
		}

		/// <summary>
		/// 説明リソースKeyを求める
		/// </summary>
		public override string ExplanationResKey
		{
			get { return "Res_SetSectionDivergencePoint"; }
		}

		/// <summary>
		/// このプロセスのデータのチェック
		/// </summary>
		public override void CheckData()
		{
			// The inherited data is checked first, then the partial-composition condition, which
			// checks its own parts in turn.
			base.CheckData();

			// 部分合成条件
			this.FormPartialCompositionCond.CheckData();
		}

		/// <summary>
		/// Copy from oBaseContAnaProcess
		/// </summary>
		/// <param name="oBaseContAnaProcess">BaseContAnaProcess</param>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess); // 基底を呼び出し

			// The explicit cast throws InvalidCastException if a different process type is passed
			// in. Callers must copy only between instances of this class.
			CalcFormPartialComposition oCalcFormPartialComposition
				= (CalcFormPartialComposition)oBaseContAnaProcess;

			// 部分合成条件	
			this.FormPartialCompositionCond.Copy(
				oCalcFormPartialComposition.FormPartialCompositionCond);
		}

		/// <summary>
		/// デフォルト値を保存
		/// </summary>
		public override void SaveDefault()
		{
			// This mirrors the constructor: the three inherited conditions go into a fresh default
			// object, that object is saved, and then the partial-composition condition saves its
			// own default.
			base.SaveDefault();

			FormProcessDefaultCond oFormProcessDefaultCond
				= FormProcessDefaultCond.NewDefault();

			oFormProcessDefaultCond.RecalcCond.Copy(this.RecalcCond);
			oFormProcessDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);
			oFormProcessDefaultCond.DisplayCondFrmElementCond.Copy(
				this.DisplayCondFrmElementCond);

			oFormProcessDefaultCond.SaveDefault();

			this.FormPartialCompositionCond.SaveDefault();
		}


		/// <summary>
		/// 再演算条件を照合
		/// </summary>
		/// <param name="obj">比べる相手のオブジェクト</param>
		/// <returns>相違があるか</returns>
		public override bool RecalcCondCheck(BaseContAnaProcess obj)
		{
            // True means the two processes differ in some recalc condition. The inherited
            // conditions are compared first, and a difference there returns at once, without the
            // cast below.
            if (base.RecalcCondCheck(obj) == true)
            {
                return true;
            }

			CalcFormPartialComposition oCalcFormPartialComposition
				= (CalcFormPartialComposition)obj;

            if (this.FormPartialCompositionCond.RecalcCondCheck(oCalcFormPartialComposition.FormPartialCompositionCond) == true)
            {
                return true;
            }

			return false;
		}

		/// <summary>
		/// 条件表示Panel作成
		/// </summary>
		protected override ContAnaFrame.Conditionview.CtlConditionview ConditionviewPanel
		{
			get
			{
				CtlFormPartialCompositionCondview oConditionview
					= new CtlFormPartialCompositionCondview();
				oConditionview.InitData(this.FormPartialCompositionCond);

				return oConditionview;
			}
		}

		/// <summary>
		/// ログID:演算終了の格納
		/// </summary>
		public override string InfoLogId
		{
			get { return "I0118300"; }
		}

		/// <summary>
		/// 演算対象画像が固定か
		/// </summary>
		public override bool ProcessFormFixed
		{
			get { return true; }
		}

		#endregion

		#region protected override method

		/// <summary>
		/// ヘルプIDを求める
		/// </summary>
		public override Int32 HelpMapId
		{
			get
			{
                return 1607120200;
			}
		}
		#endregion

		#region public override method

		/// <summary>
		/// Make use form number list
		/// </summary>
		public override void MakeUseFormList()
		{
			// The composition form number is used directly as an index into FormDataInfoList, so
			// it must refer to an existing entry. That form is flagged for rectangular display in
			// addition to those the base marks.
			base.MakeUseFormList();

			// 合成画像
			this.ContAnaManager.FormDataManager.FormDataInfoList[
				this.FormPartialCompositionCond.FormDataNumberCond.CompositionFormNumber
				].RectDisplayFlag = true;

		}
		#endregion

		/// <summary>
		/// 演算点の取消し
		/// </summary>
		public override void CalcPointUndo()
		{
			base.CalcPointUndo();

			// If undo leaves the buffer empty, IsExecute is false and the stale result is cleared.
			if (this.IsExecute == false)
			{
				this.ClearResult();
			}
		}

		#region 依存管理

		/// <summary>
		/// 依存してるか
		/// </summary>
		/// <param name="oProcessList">処理リスト</param>
		/// <param name="oRemoveFormInfo">削除する画像情報</param>
		/// <param name="oRemoveCoordinateInfo">削除する座標情報</param>
		/// <returns>依存してるか</returns>
		public override bool DependenceCheck(
			List<BaseContAnaProcess> oProcessList,
			ContAnaFormData.ContAnaData.RemoveFormInfo oRemoveFormInfo,
			ContAnaFormData.ContAnaData.RemoveCoordinateInfo oRemoveCoordinateInfo)
		{
			// When the base finds no dependence but the composition form is being removed, this
			// process is added to the removal list. Its own added form is also marked for removal,
			// so later checks against the same RemoveFormInfo see that form as removed too.
			bool bDependence = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

			if (!bDependence &&
				oRemoveFormInfo.RectList[this.FormPartialCompositionCond.FormDataNumberCond.CompositionFormNumber])
			{
				oProcessList.Add(this);
				oRemoveFormInfo.RectList[this.AddFormNumber] = true;
				bDependence = true;
			}

			return bDependence;
		}

		#endregion
	}
}
