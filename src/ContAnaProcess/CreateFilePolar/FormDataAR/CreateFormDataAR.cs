/*
 * Defines the analysis process that interpolates the polar points of one form over the selected
 * index range and writes them as an NC file. The read-only properties give the framework its label
 * type, icon, resource keys, input panel settings and help and log IDs, and the constructor sets
 * the file condition to the NC filter. Execute is empty, so all real work is in
 * ExecuteAndOutputFile. It validates the conditions, cuts the selection into sections, feeds each
 * section through CalcInterpolate into an NCInterpolationReceiver, and finishes with EndProcedure.
 * Calculation and cancel errors are mapped to TimsErrorException codes.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using InterpolationFileOutputPolar = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationFileOutputPolar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar.FormDataAR
{

	/// <summary>
	/// NCデータ作成
	/// </summary>
	[Serializable()]
	public class CreateFormDataAR : CreateFileARElement
	{

		#region 定数

		/// <summary>
		/// ラベルのタイプ
		/// </summary>
		public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
		{
			get
			{
				return ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.FileOutput;
			}
		}

		/// <summary>
		/// 解析処理区分
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get
			{
				return E_ContAnaProcessType.FormData;
			}
		}

		/// <summary>
		/// リソース (解析処理名)
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get
			{
				return "Res_NcData";
			}
		}

		/// <summary>
		/// アイコン
		/// </summary>
		private static System.Drawing.Icon moIcon =
				new System.Drawing.Icon(typeof(CreateFormDataAR), "CreateFormData.ico");

		/// <summary>
		/// アイコン
		/// </summary>
		public override System.Drawing.Icon Icon
		{
			get
			{
				// Every instance returns the same static Icon, loaded once from the resource
				// CreateFormData.ico embedded alongside this type.
				return moIcon;
			}
		}
		#endregion 定数

		/// <summary>
		/// 生成
		/// </summary>
		public CreateFormDataAR()
		{
			// Runs for every instance, including those made by CreateContAnaProcess, so each new
			// process starts with the NC filter and the Extnc file type in its polar file
			// condition.
			this.CreateFileCondPolar.InitFileFileter(new ContAnaFile.NCData.NCFileFilter(), ContAnaCond.SingleItem.FileOutputSelect.E_CreateFileType.Extnc);
		}

		/// <summary>
		/// 解析処理のインスタンスを生成する
		/// </summary>
		/// <returns></returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			// Builds a fresh process through the constructor; none of this instance's conditions
			// or buffered points are copied into it.
			return new CreateFormDataAR();
		}

		#region 解析条件パネル系
		/// <summary>
		/// 解析条件作成
		/// </summary>
		protected override SysCond.MultiLanguage.Component.CondForm.CreateCondPanel CreateFileCondPanel
		{
			get
			{
				// The delegate defers building the panel: each time it runs, it creates a new
				// CtlCreateFileFormDataPolarCond initialised from this process's
				// CreateFileCondPolar.
				return new SysCond.MultiLanguage.Component.CondForm.CreateCondPanel(delegate
				{
					CtlCreateFileFormDataPolarCond oCond = new CtlCreateFileFormDataPolarCond();
					oCond.InitData(this.CreateFileCondPolar);
					return oCond;
				});
			}
		}

		#endregion 解析条件パネル系

		#region 算出方法パネル系

		/// <summary>
		/// 算出方法パネル生成
		/// </summary>
		public override CalcPointInput.InputTypeInfo InputTypeInfo
		{
			get
			{

				// Form-scope input with form point selection; only bUseFormScope and
				// bUseFormPointSelect are true, and every other option, such as noise removal and
				// pitch calculation, is off.
				return new CalcPointInput.InputTypeInfo(
				CalcPointInput.E_InputType.FormScope//	E_InputType eInputType
				, false//	bool bUseRemoveNoise
				, true//	bool bUseFormScope
				, false//	bool bFromForm
				, false//	bool bFromHand
				, false//	bool bCalcPitch
				, false//	bool bUseCalcCount
				, false//	bool bUseRemoveDifference
				, true//	bool bUseFormPointSelect
				);
			}
		}

		public override bool IsFormAllSelect
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 算出条件追加
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override void AddCalcPoint(CalcPointInput.CalcPointInputTypeResult obj)
		{
			// Selections accumulate in CalcPointBuffer; ExecuteAndOutputFile later refuses them if
			// IsOverlapFormPointSelect reports an overlap.
			CalcPointBuffer.Add(obj);
		}
		#endregion 算出方法パネル系

		#region 解析結果系

		/// <summary>
		/// 解析結果の出力タイプ
		/// </summary>
		public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
		{
			get
			{
				return ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar;
			}
		}

		#endregion 解析結果区分系

		/// <summary>
		/// 解析処理実行部分
		/// </summary>
		protected override void Execute()
		{
		}

		/// <summary>
		/// 解析処理を実行とファイルを出力する
		/// </summary>
		public override void ExecuteAndOutputFile()
		{
			//書込先ファイル名
			string sOutputFileName = this.CreateFileCondPolar.FileOutputSelectCond.NCFileDesignation.DirectoryName
									+ this.CreateFileCondPolar.FileOutputSelectCond.NCFileDesignation.FileName;

			//NCF補間処理制御クラスの初期化
			ContAnaProcess.CreateFile.FormData.NCInterpolationReceiver oNCInterpolationReceiver =
				new ContAnaProcess.CreateFile.FormData.NCInterpolationReceiver(sOutputFileName);

			// The output path is DirectoryName and FileName joined with no separator added. The
			// receiver is created before this try, so anything its constructor throws bypasses the
			// handlers below.
			try
			{
				// Overlapping point selections are refused with E0119905 before any section is
				// interpolated.
				if (CalcPointBuffer.IsOverlapFormPointSelect())
				{
					string sResKey
					= "E0119905";
					throw new SysCond.TimsExceptions.TimsErrorException(sResKey);
				}

				//エラーチェック
				if (this.CreateFileCondPolar.InterpolationFileOutputPolarCond.Type == InterpolationFileOutputPolar.InterpolationFileOutputPolarCond.E_PolarType.Afixed
					&& Calc2d.Element.JudgeConstant.IsAngleZero(this.CreateFileCondPolar.InterpolationFileOutputPolarCond.A))
				{
					// Angle-fixed interpolation needs a non-zero A pitch;
					// JudgeConstant.IsAngleZero decides what counts as zero, and such a value is
					// refused with E0119906.
					throw new SysCond.TimsExceptions.TimsErrorException("E0119906");
				}

				Calc2d.Calc.PointArrayData.Interpolation.E_InterpolationType eInterpolationType;
				eInterpolationType = ConvertInterpolationEnumValues(this.CreateFileCondPolar.InterpolationFileOutputPolarCond.Type);

				//点を作る
				CreateStartEndPointIndex();
				// CreateStartEndPointIndex has just run. The returned list holds boundaries as
				// consecutive start/end pairs, read at sectionCounter and sectionCounter + 1. For
				// example, [0, 120, 130, 400] gives two sections of this form's PolarPointList, 0
				// to 120 and 130 to 400, each interpolated separately but into the same receiver.
				List<int> oIndex = ContAnaManager.ConnectDataDiscontinuityPoint(this.FormNumber).CreateSectionFromIndex(this.InputPointsIndex);
				for (int sectionCounter = 0; sectionCounter < oIndex.Count; sectionCounter += 2)
				{
					//点群を作る
					Calc2d.Element.IRPointArray2d oValue = Calc2d.Element.PointArray2d.FromToPoint(
						ContAnaManager.FormDataManager.FormDataInfoList[this.FormNumber].PolarPointList, oIndex[sectionCounter], oIndex[sectionCounter + 1]);

					try
					{
						//補間
						Calc2d.Calc.PointArrayData.Interpolation.Interpolation_PointArray.CalcInterpolate(oValue,
							 this.CreateFileCondPolar.InterpolationFileOutputPolarCond.A, this.CreateFileCondPolar.InterpolationFileOutputPolarCond.R,
							 eInterpolationType, oNCInterpolationReceiver);
					}
					catch (Calc2d.Exception.TimsCalcException ex1)
					{
						// Calculation error codes other than these two are passed on to the outer
						// handler.
						if (ex1.ErrorCode == Calc2d.Calc.PointArrayData.Interpolation.Interpolation_PointArray2dErrorCode.ParameterError)
						{
							// ParameterError becomes E0119901 and CalcError becomes E0119902, both
							// keeping the original as inner exception.
							throw new SysCond.TimsExceptions.TimsErrorException("E0119901", ex1);
						}
						else if (ex1.ErrorCode == Calc2d.Calc.PointArrayData.Interpolation.Interpolation_PointArray2dErrorCode.CalcError)
						{
							throw new SysCond.TimsExceptions.TimsErrorException("E0119902", ex1);
						}
						else
						{
							throw;
						}
					}
					catch (Calc2d.Calc.PointArrayData.Interpolation.InterpolationCancelException ex2)
					{
						// A cancel raised during interpolation is reported as E0119903; later
						// sections are not processed and EndProcedure is not called.
						throw new SysCond.TimsExceptions.TimsErrorException("E0119903", ex2);
					}
				}
				//NCFファイルの最後に"END"を追加する
				oNCInterpolationReceiver.EndProcedure();

			}
			catch (SysCond.TimsExceptions.TimsErrorException)
			{
				// TimsErrorException, including those thrown just above, is rethrown as is, so its
				// resource key is not replaced.
				throw;
			}
			catch (Calc2d.Exception.TimsCalcException exc)
			{
				string sResKey = string.Empty;
				// Any other TimsCalcException, such as the codes rethrown from the inner handler,
				// is wrapped with string.Empty as resource key and the calculation exception as
				// inner exception.
				throw new SysCond.TimsExceptions.TimsErrorException(sResKey, exc);
			}
		}

		#region 説明欄

		/// <summary>
		/// リソースで書かれた項目説明
		/// </summary>
		public override string ExplanationResKey
		{
			get
			{
				return "Res_CalcPointInput";
			}
		}

		#endregion 説明欄

		/// <summary>
		/// 情報ログＩＤ
		/// </summary>
		public override string InfoLogId
		{
			get
			{
				return "I0119900";
			}
		}

		/// <summary>
		/// ヘルプＩＤ
		/// </summary>
		public override int HelpMapId
		{
			get
			{
				return 1607100200;
			}
		}
	}
}
