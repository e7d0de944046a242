/*
 * Base form-process element for lead angle projection; subclasses supply IsNut. Execute takes the
 * 2D measured points of form FormNumber, transforms them with that form's coordinate info, and
 * builds eleven needle entries from the stylus radii. It passes these to LeadAngleProjection.Calc
 * and stores the result in the result form. FormNumber returns TargetFormNumber, which is set by
 * SaveExecuteInfo or Copy. Calc error codes are turned into message numbers in a
 * TimsErrorException. Copy, CheckData, RecalcCondCheck, SaveDefault and UpdateVersion handle
 * ProjectionCond alongside the base state.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection
{
	/// <summary>
	/// moProjectionCond and moCheckTargetFormNumber are [NonSerialized], so their values are kept
	/// only through the ProjectionCond and TargetFormNumber XML elements.
	/// </summary>
	[Serializable]
	public abstract class BaseCalcLeadAngleProjection
		: FormProcessElement
	{
		/// <summary>
		/// ナットかどうか
		/// </summary>
		protected abstract bool IsNut { get; }

		public sealed override ElementLabelNameCond.E_Type LabelType
		{
			get
			{
				return ElementLabelNameCond.E_Type.ProfileOperation;
			}
		}

		/// <summary>
		/// 角度測定動作同時演算条件取得
		/// </summary>
		[NonSerialized]
		private LeadAngleProjectionCond moProjectionCond = LeadAngleProjectionCond.NewDefault();

		/// <summary>
		/// 角度測定動作同時演算条件プロパティ
		/// </summary>
		[XmlElement(ElementName = "ProjectionCond")]
		public LeadAngleProjectionCond ProjectionCond
		{
			get { return moProjectionCond; }
			set { moProjectionCond = value; }
		}


		/// <summary>
		/// The checks run in this order: the base check, then the selected form must not be
		/// ProcessData, then the selection must not be 0, then a vertical-display (section) form
		/// throws E0121814. A selection that is neither ProcessData nor FormDataContAna passes.
		/// </summary>
		public override bool ExecuteMessageOutput()
		{
			if (!base.ExecuteMessageOutput()) return false;

			//処理フォームデータ
			ProcessData oProcFormData = ContAnaManager.ConnectData(ContAnaManager.FormDataManager.SelectFormNumber) as ProcessData;

			if (oProcFormData != null)
			{
				TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0121801");
				return false;
			}
			// Form number 0 is tested only after ConnectData has already been called with it by
			// the ProcessData check.
			if (ContAnaManager.FormDataManager.SelectFormNumber == 0)
			{
				TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0121800");
				return false;
			}

			//指定フォームデータ
			FormDataContAna oTargetFormData =
						ContAnaManager.ConnectData(ContAnaManager.FormDataManager.SelectFormNumber) as FormDataContAna;

			if (oTargetFormData == null) return true;

			//断面計算の場合
			if (oTargetFormData.MeasureData.DisplayDataVertical)
			{
				throw new TimsErrorException("E0121814");
			}
			return true;
		}

		/// <summary>
		/// 計算点入力有無
		/// </summary>
		public sealed override bool HasCalcPointInput
		{
			get { return false; }
		}

		/// <summary>
		/// 入力バー有無
		/// </summary>
		public sealed override InputTypeInfo InputTypeInfo
		{
			// No input bar: E_InputType.None with every flag false, consistent with
			// HasCalcPointInput returning false.
			get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); }
		}

		/// <summary>
		/// フォーム指定が必要か
		/// </summary>
		public sealed override bool IsFormAllSelect
		{
			get { return false; }
		}

		/// <summary>
		/// 再演算直前情報の再度入力有無
		/// </summary>
		public sealed override bool EnabledReentry
		{
			get { return false; }
		}

		/// <summary>
		/// 計算前結果有無
		/// </summary>
		public sealed override bool VisibleBeforeCalcResult
		{
			get { return false; }
		}

		/// <summary>
		/// 座標値入力ボタン表示有無
		/// </summary>
		public sealed override bool VisibleOrigin
		{
			get { return false; }
		}

		/// <summary>
		/// 入力値テーブル編集可能ならロハ。
		/// </summary>
		/// <param name="obj"></param>
		public sealed override void AddCalcPoint(CalcPointInputTypeResult obj)
		{
			//何もしない
		}

		/// <summary>
		/// フォーム増設を行わないのでfalse固定
		/// </summary>
		/// <returns>false</returns>
		public sealed override bool IsElementRecall(BaseContAnaProcess obj)
		{
			return false;
		}



		/// <summary>
		/// 結果出力周り
		/// 演算結果に２次元をもつので、２次元矩形を出力
		/// </summary>
		public sealed override E_CalcResultAreaOutputType ResultOutputType
		{
			get
			{
				return E_CalcResultAreaOutputType.RectPolar;
			}
		}

		/// <summary>
		/// 計算条件変更を選択可能か（演算結果データが空）
		/// </summary>
		public sealed override bool IsChangeCalcCondMenu
		{
			get { return true; }
		}

		/// <summary>
		/// 対象計算データ削除を可能か
		/// </summary>
		public sealed override bool IsDeleteCalcDataMenu
		{
			get { return true; }
		}

		public sealed override bool IsExecute
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// FormNumber returns TargetFormNumber, so Execute, DispFormNumberList_DeleteProcess and
		/// HideFormNumberList all use the form selected at this call, not the selection at the time
		/// Execute runs.
		/// </summary>
		public override void SaveExecuteInfo()
		{
			base.SaveExecuteInfo();
			//対象のForm保存
			this.TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
		}

		/// <summary>
		/// 演算実行。
		/// </summary>
		protected sealed override void Execute()
		{
			// There is no null check, so a form that is not a FormDataContAna fails on the next
			// line. The vertical-display check is repeated so that Execute rejects section data on
			// its own.
			FormDataContAna oTargetFormData = ContAnaManager.ConnectData(this.FormNumber) as FormDataContAna;

			//断面計算の場合
			if (oTargetFormData.MeasureData.DisplayDataVertical)
			{
				throw new TimsErrorException("E0121814");
			}

			// The algorithm starts from the system option. Lead type Circumference overrides it,
			// Groove keeps the option value, and any other lead type throws. The chosen value is
			// written back only after a successful calculation.
			E_GrooveCalcAlgorithm eCalcType = ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.LeadAngleProjectionOptionCond.GrooveCalcType;
			#region 1.演算アルゴリズム選択
			switch (ProjectionCond.CalcLeadType)
			{
				case LeadAngleProjectionCond.E_CalcLeadType.Circumference:
					eCalcType = E_GrooveCalcAlgorithm.Circumference;
					break;

				case LeadAngleProjectionCond.E_CalcLeadType.Groove:
					break;
				default:
					throw new ArgumentException("program miss");
			}
			#endregion

			#region 2.基準位置算出用針先R作成
			//使用する針にあわせて、基準になるデータの最初の位置を設定する。
			List<Calc2d.BallScrew.NeedleData> oNeedleDataList = new List<Calc2d.BallScrew.NeedleData>();

			Calc2d.BallScrew.NeedleData oNeedle;
			double dDegree;

			// UpDown and PlusMinus pickups use the stylus direction, and InOut uses the measuring
			// pose. False selects the near-side start angle, true the far side.
			Boolean oPickupDirection = false;
			switch (oTargetFormData.MeasureData.MeasDataInfo.PickupDirType)
			{
				case E_PickupDirType.UpDown:
				case E_PickupDirType.PlusMinus:
					oPickupDirection = oTargetFormData.MeasureData.MeasDataInfo.StylusDirection;
					break;
				case E_PickupDirType.InOut:
					oPickupDirection = oTargetFormData.MeasureData.MeasDataInfo.MeasPose;
					break;
				default:
					throw new ArgumentException("PickupDirType is illegal.");
			}

			// The start angle is 40 or 220, or 30 or 210 for Circumference. Needle n (1 to 11)
			// sits at start + 10·n degrees; e.g. Circumference with direction true places R1 at
			// 220° and R11 at 320°.
			int StartAngle;
			if (oPickupDirection == false)//手前方向時
			{
				StartAngle = 40;
			}
			else//奥方向時
			{
				StartAngle = 220;
			}

			//円周方式のときは、ビットの開始角度を１０度ずらす
			if (eCalcType == E_GrooveCalcAlgorithm.Circumference)//円周方式
			{
				if (oPickupDirection == false)//手前方向時
				{
					StartAngle = 30;
				}
				else//奥方向時
				{
					StartAngle = 210;
				}
			}



			//針先Ｒの角度始角設定
			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 10);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 20);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR2);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 30);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR3);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 40);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR4);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 50);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR5);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 60);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR6);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 70);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR7);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 80);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR8);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 90);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR9);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 100);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR10);
			oNeedleDataList.Add(oNeedle);

			dDegree = SysCond.UnitChange.UnitChangeFunction.DegreeToRadian(StartAngle + 110);
			oNeedle = new Calc2d.BallScrew.NeedleData(dDegree, oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR11);
			oNeedleDataList.Add(oNeedle);
			#endregion

			#region 3.対象フォームの2Dポイントデータ取得
			// The measured points go through CalcCreateC1toC2 with the 2D coordinate info of form
			// FormNumber before projection.
			PointArray2d data = oTargetFormData.MeasureData.Point2d;
			data = Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2((Calc2d.Element.IRCoord2dInfo)ContAnaManager.FormDataManager.FormDataInfoList[FormNumber].CoordinateInfo.Coord2dInfo(),
					(Calc2d.Element.IRPointArray2d)data);
			#endregion

			#region 4.ビットの進み角度の演算データを求める
			// ConvertCalcType throws ArgumentException for None. This call is outside the try
			// block, so a None system option with lead type Groove fails here without
			// message-number translation.
			Calc2d.BallScrew.E_LeadProjectionType e2d_LeadProjectionType
				= ConvertCalcType(eCalcType);
			try
			{

				//【参考】演算実行
				ResultFormDataContAna.MeasureData.Point2d =
					Calc2d.BallScrew.LeadAngleProjection.Calc(this.IsNut,
					e2d_LeadProjectionType,
					ProjectionCond.Lead,
					ProjectionCond.LeadLength,
					ProjectionCond.LeadAngle,
					ProjectionCond.Diameter,
					data,
					oTargetFormData.MeasureData.MeasDataInfo.StylusDirection,
					oTargetFormData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth,
					oTargetFormData.MeasureData.MeasDataInfo.MeasPitch,
					oNeedleDataList);

				// The check is made on the projected data after it has been stored
				// in the result form.
				if (!FormDataContAna.CheckEffectivePointList(ResultFormDataContAna.MeasureData.Point2d))
				{
					// Raised when the projected points fail CheckEffectivePointList. The rejected
					// result is left in the result form; nothing clears it first.
					throw new TimsErrorException("E0121811");
				}
				#endregion

				// These run only after a projection that succeeded and passed the check, so when
				// the calculation throws, ProjectionCond and the result form keep their previous
				// algorithm.
				ProjectionCond.GrooveCalcType = eCalcType;
				((ProcessDataNoPool)ResultFormDataContAna).GrooveCalcType = eCalcType;
			}
			#region エラーコード変換
			catch (TimsCalcException ex)
			{
				// Each known Calc2d error code maps to one message number. An unlisted code is
				// thrown with an empty message number and keeps the original exception as the
				// inner one.
				string sMsgNumber = String.Empty;
				if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.WidthTooBig))
				{
					sMsgNumber = "E0121800";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.WrongLeadAngle))
				{
					sMsgNumber = "E0121801";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.ZeroDiameter))
				{
					sMsgNumber = "E0121802";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.ZeroLead))
				{
					sMsgNumber = "E0121812";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.ZeroLeadLength))
				{
					sMsgNumber = "E0121813";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.ZeroPitch))
				{
					sMsgNumber = "E0121804";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.ZeroWidth))
				{
					sMsgNumber = "E0121805";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.BasePointNotSet))
				{
					sMsgNumber = "E0121806";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.CalculationError))
				{
					sMsgNumber = "E0121807";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.DataOverFlow))
				{
					sMsgNumber = "E0121808";
				}
				else if (ex.ErrorCode.Equals(Calc2d.BallScrew.CalcBallScrewErrorCode_LeadAngleProjection.DataUnderFlow))
				{
					sMsgNumber = "E0121809";
				}

				throw new TimsErrorException(sMsgNumber, ex);
			}
			#endregion
			// Reached only on success. The hidden-form list is reset to hold just the source form.
			HideFormNumberList.Clear();
			HideFormNumberList.Add(FormNumber);

		}

		/// <summary>
		/// 演算アルゴリズムからCalc2d用の演算アルゴリズムに変換
		/// </summary>
		/// <param name="eGrooveCalcType"></param>
		/// <returns></returns>
		private Calc2d.BallScrew.E_LeadProjectionType ConvertCalcType(E_GrooveCalcAlgorithm eGrooveCalcType)
		{
			// A one-to-one mapping onto the Calc2d enum; None or any unlisted value throws.
			// Groove18 can only arrive through the system option, because the lead type only ever
			// forces Circumference.
			Calc2d.BallScrew.E_LeadProjectionType eType;
			switch (eGrooveCalcType)
			{
				case E_GrooveCalcAlgorithm.Groove18:
					eType = Calc2d.BallScrew.E_LeadProjectionType.Groove18;
					break;
				case E_GrooveCalcAlgorithm.Groove:
					eType = Calc2d.BallScrew.E_LeadProjectionType.Groove;
					break;
				case E_GrooveCalcAlgorithm.Circumference:
					eType = Calc2d.BallScrew.E_LeadProjectionType.Circumference;
					break;
				case E_GrooveCalcAlgorithm.None:
				default:
					throw new ArgumentException("program miss");
			}
			return eType;


		}

		/// <summary>
		///		フォーム存在判定のフォーム番号リスト
		/// </summary>
		internal override List<int> DispFormNumberList_DeleteProcess
		{
			// Builds a new list on each call, holding only the source form number.
			get { return new List<int>() { FormNumber }; }
		}

		#region IParameterCheckValue メンバ

		/// <summary>
		/// パラメータチェック
		/// </summary>
		/// <returns></returns>
		public sealed override void CheckData()
		{
			// The base parameters are checked before ProjectionCond.
			base.CheckData();
			ProjectionCond.CheckData();
		}

		#endregion


		#region IEditCopy メンバ
		/// <summary>
		/// The cast throws when the source is not a BaseCalcLeadAngleProjection. TargetFormNumber
		/// is copied through its CheckInt, just as the property setter does.
		/// </summary>
		public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
		{
			base.Copy(oBaseContAnaProcess);

			BaseCalcLeadAngleProjection oCopyData = (BaseCalcLeadAngleProjection)oBaseContAnaProcess;

			ProjectionCond.Copy(oCopyData.ProjectionCond);
			TargetFormNumber = oCopyData.TargetFormNumber;
		}
		#endregion

		#region  IRecalc メンバ

		/// <summary>
		/// Returns true as soon as the base check or the ProjectionCond check returns true. The
		/// cast runs only when the base check is false, and TargetFormNumber is not compared.
		/// </summary>
		public sealed override bool RecalcCondCheck(BaseContAnaProcess obj)
		{
			#region || スケール比較演算 ||

			if (base.RecalcCondCheck(obj)) return true;

			BaseCalcLeadAngleProjection oCopyData = (BaseCalcLeadAngleProjection)obj;


			if (ProjectionCond.RecalcCondCheck(oCopyData.ProjectionCond)) return true;

			return false;

			#endregion
		}

		#endregion

		/// <summary>
		/// 処理フォームは、固定かどうか
		/// 注）処理フォームとは、２次元出力、平滑化フィルタ演算、角度測定の３つ
		/// </summary>
		/// <returns>処理フォームの場合はtrue</returns>
		public sealed override bool ProcessFormFixed
		{
			get { return true; }
		}

		 /// <summary>
		 /// Adds no nodes to the tree.
		 /// </summary>
		 protected override void RecalcCondTreeNode(System.Windows.Forms.TreeNode uRootNode)
		 {
		 }



		internal override bool IsRecalcManualInputAvailable
		{
			get { return false; }
		}

		/// <summary>
		/// TargetFormNumber has no field of its own. It reads and writes Data on this CheckInt,
		/// which CheckTargetFormNumber exposes.
		/// </summary>
		[NonSerialized]
		private readonly CheckInt moCheckTargetFormNumber
					= new CheckInt(1, 1, 10, "");

		public Brasanor.Selrazo.Tims.SysCond.CheckValue.CheckInt CheckTargetFormNumber
		{
			get
			{
				return this.moCheckTargetFormNumber;
			}
		}

		[XmlElement(ElementName = "TargetFormNumber")]
		public int TargetFormNumber
		{
			get { return moCheckTargetFormNumber.Data; }
			set { moCheckTargetFormNumber.Data = value; }
		}


		/// <summary>
		/// 対象フォーム番号
		/// </summary>
		public override int FormNumber { get { return this.TargetFormNumber; } }

		public override bool IsDisplayCondEditAlwaysVisible
		{
			get { return true; }
		}

		#region 共用情報
		/// <summary>
		/// Saves the base defaults, then the ProjectionCond defaults.
		/// </summary>
		public override void SaveDefault()
		{
			base.SaveDefault();
			ProjectionCond.SaveDefault();
		}
		#endregion


		#region IFileVersion メンバ

		/// <summary>
		/// The HL_Cutting step runs first, so in a file old enough for both steps, the second step
		/// sees Circumference.
		/// </summary>
		public override void UpdateVersion(VersionInfo oVersionInfo)
		{
			base.UpdateVersion(oVersionInfo);

			if (oVersionInfo.IsOld(E_DocumentVersion.HL_Cutting)) //E_DocumentVersion番号を0から始めて、
			//HL_Cuttingに番号追加８のE_DocumentVersionを追加したので番号追加８が該当
			{
				ProjectionCond.CalcLeadType = LeadAngleProjectionCond.E_CalcLeadType.Circumference;
			}

			if (oVersionInfo.IsOld(E_DocumentVersion.GrooveAngleProjection))
			{
				// The form at AddFormNumber is cast to ProcessDataNoPool, and the cast throws if
				// it is another type. Groove maps to the Groove algorithm and every other lead
				// type to Circumference, set on both ProjectionCond and the form.
				ProcessDataNoPool oTarget = (ProcessDataNoPool)(ContAnaManager.ConnectData(AddFormNumber));
				if (ProjectionCond.CalcLeadType == LeadAngleProjectionCond.E_CalcLeadType.Groove)
				{
					ProjectionCond.GrooveCalcType = E_GrooveCalcAlgorithm.Groove;
					oTarget.GrooveCalcType = E_GrooveCalcAlgorithm.Groove;
				}
				else
				{
					ProjectionCond.GrooveCalcType = E_GrooveCalcAlgorithm.Circumference;
					oTarget.GrooveCalcType = E_GrooveCalcAlgorithm.Circumference;
				}
			}
		}

		#endregion
	}
}
