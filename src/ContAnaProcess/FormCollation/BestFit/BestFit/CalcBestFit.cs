/*
 * Fits measured profile points to design profile points by least squares and then applies the
 * resulting shift and rotation as a coordinate transform. Execute turns BestFitCond into
 * BestFitSettings and gathers measured points from inputs with a nonzero form number and design
 * points from inputs with form number 0. It then runs BestFitCalc while a modal progress dialog is
 * shown. The calculator reports back through OnCalcProgress and OnCalcEnd, which write moResult
 * and moCalcErrorCode and update the dialog; Execute reads both after the dialog closes.
 * AddCalcPoint validates each new input against the inputs already in CalcPointBuffer and takes it
 * out again if the check fails.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.BestFit;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.DisposeTool;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit
{
	/// <summary>
	/// 最小二乗法演算クラス。
	/// </summary> 
	[Serializable()]
	public sealed class CalcBestFit : BestFitElement
	{
		/// <summary>演算クラスのIconリソース。</summary>
		private static Icon moIcon = new Icon(typeof(CalcBestFit), "CalcBestFit.ico");

		#region public property

		/// <summary>補正計算の設定クラス。</summary>
		[XmlElement( ElementName="BestFitCond" )]
		public BestFitCond BestFitCond
		{
			get { return moCond; }
			set { moCond = value; }
		}

		/// <summary>補正計算の設定クラス。</summary>
		private BestFitCond moCond = BestFitCond.NewDefault();

		/// <summary>
		/// 演算設定のツリーノードを作る
		/// </summary>
		/// <param name="uRootNode">演算設定の親ノード</param>
		public override void CalcCondTreeNode( CondTreeNode uRootNode )
		{
			// The panel is not built here: the node gets MakePanel as a delegate, plus a resource
			// key.
			CondAsyncTreeNode oNode = new CondAsyncTreeNode();
			oNode.MakePanel = MakePanel;
			oNode.ResKey    = "Res_CalculationCond";
			uRootNode.Nodes.Add(oNode);
		}

		/// <summary>
		/// Builds a new condition editor each time it is called, filled from the current
		/// BestFitCond.
		/// </summary>
		private Control MakePanel()
		{
			CtlBestFitCond uPanel = new CtlBestFitCond();
			uPanel.InitData(BestFitCond);
			return uPanel;
		}

		#endregion // end public properties

		/// <summary>
		/// 演算結果。
		/// </summary>
		[NonSerialized]
		private BestFitResult                 moResult = new BestFitResult();

		/// <summary>
		/// Holds the dialog only while Execute's using block runs, and OnCalcProgress and OnCalcEnd
		/// call into it, so the calculator must report back while that block is active.
		/// </summary>
		[NonSerialized]
		[Using]
		private FrmBestFitCalc                moFormProgress;
		/// <summary>
		/// Replaced on every Execute so that OnStopRequest stops the run that is in progress.
		/// </summary>
		[NonSerialized]
		private BestFitCalc                   moCalc;

		/// <summary>
		/// Written by OnCalcEnd and read by Execute after ShowDialog returns; it is not reset
		/// between runs.
		/// </summary>
		[NonSerialized]
		private ErrorCode                     moCalcErrorCode;

		/// <summary>
		/// CalcBestFitクラスの新しいインスタンスを初期化します。
		/// </summary>
		public CalcBestFit()
		{
		}

		#region Commandで使用されるメソッドとプロパティー

        /// <summary>
        /// ブランクのccaファイルを取り込んだときに、この設定ファイル（本ファイル）を保存
        /// </summary>
        public override void SaveDefault()
        {
            // The base defaults are saved first, then the fitting condition's defaults.
            base.SaveDefault();
            BestFitCond.SaveDefault();
        }

		/// <summary>
		/// 内部データの妥当性をチェックする。
		/// </summary>
		/// <remarks>
		/// 内部データの妥当性をチェックし、異常が見つかった場合は TimsException をスローする。
		/// </remarks>
		public override void CheckData()
		{
			// The base checks run before the condition checks, and either one may throw a
			// TimsException.
			base.CheckData();
			BestFitCond.CheckData();
		}

		/// <summary>
		/// 演算クラスワークメモリーデータコピー
		/// </summary>
		/// <param name="oBaseContAnaProcess">演算元クラス</param>
		public override void Copy( BaseContAnaProcess oBaseContAnaProcess )
		{
			base.Copy(oBaseContAnaProcess);
			// The cast requires the source to be a CalcBestFit; any other process type throws
			// InvalidCastException.
			CalcBestFit oCalcBestFit = (CalcBestFit)oBaseContAnaProcess;

			BestFitCond.Copy( oCalcBestFit.BestFitCond );
		}

		#endregion // end の演算で使われるメソッドとプロパティー

		#region メソッド

		/// <summary>
		/// 演算プロセスタイプ
		/// </summary>
		public override E_ContAnaProcessType ProcessType
		{
			get { return E_ContAnaProcessType.BestFit; }
		}

		/// <summary>
		/// 演算クラスリソースID。
		/// </summary>
		public override string ResKeyContAnaProcessName
		{
			get { return "Res_Fitting"; }
		}

		/// <summary>
		/// 演算クラスアイコン。
		/// </summary>
		public override Icon Icon
		{
			get { return moIcon; }
		}

		/// <summary>
		/// 演算クラスオブジェクト作成
		/// </summary>
		/// <returns>演算クラスオブジェクト</returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			return new CalcBestFit();
		}

		/// <summary>
		/// 演算入力の設定をするかどうか。
		/// </summary>
		public override bool HasCalcPointInput
		{
			get { return true; }
		}

		/// <summary>
		/// 演算が実行されているのかどうか
		/// </summary>
		public override bool IsProcessExec
		{
			get 
			{
				// The non-short-circuit & evaluates all three properties even when an earlier one
				// is false, so FormDataInfoList must hold at least one entry.
				return ContAnaManager.FormDataManager.IsDesignDataPresent & ContAnaManager.FormDataManager.IsRectMeasDataAvailable &
				 ContAnaManager.FormDataManager.FormDataInfoList[0].RectDisplayFlag;
			}
		}

        /// <summary>
        /// 演算の設定した演算入力が演算できるか？
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                //   対象形状が２つの形状なので、 
                //  なお、２つの形状の場合  FormCountでは、１つと表示される。 
                //  デザインデータの形状番号は FormCount(形状数）に加算されないため、形状番号リストの数で判定する。
                if (ContAnaProcessExecuteTool.FormNumberList(CalcPointBuffer).Count != 2)
                {
                    return false;
                }
               
                return true;
            }
        }

		/// <summary>
		/// 演算を実行する。
		/// </summary>
		protected override void Execute()
		{
			// Rotation needs a nonzero rotation step limit, and this is checked before any point
			// data is gathered.
			if (BestFitCond.RotationTransferCond.AngleDirExecuteFlag )
			{
				if (JudgeConstant.IsAngleZero(BestFitCond.RotationTransferCond.JudgeAngle))
				{
					throw new TimsErrorException("E0118909");
				}
			}

			#region 引数データ準備

			//引数データを用意し、演算開始
			BestFitSettings oSettings = new BestFitSettings();
			// Each fitting flag and limit is copied one-to-one from the three sub-conditions of
			// BestFitCond.
			oSettings.AdjustGravityCenter	= BestFitCond.ParallelTransferCond.CenterAdjustExecuteFlag;
			oSettings.MoveX					= BestFitCond.ParallelTransferCond.XDirExecuteFlag;
			oSettings.MoveZ					= BestFitCond.ParallelTransferCond.ZDirExecuteFlag;
			oSettings.AdjustMainAxis		= BestFitCond.RotationTransferCond.MainAdjustExecuteFlag;
			oSettings.Rotate				= BestFitCond.RotationTransferCond.AngleDirExecuteFlag;
			oSettings.MoveStepLimit			= BestFitCond.ParallelTransferCond.JudgeLength;
			oSettings.RotationStepLimit		= BestFitCond.RotationTransferCond.JudgeAngle;
			oSettings.BorderWidth			= BestFitCond.EffectiveRangeCond.EffectiveRange;

			List<int> oDiscontinuePoints;
			int[] oReservedMeasScopeIndex ;
			// Besides the points, this returns discontinuity indices rebased into the concatenated
			// array and the start offset of each scope input.
			PointArray2d oMeasureData		= GetMeasureCalcData( out oDiscontinuePoints, out oReservedMeasScopeIndex);
			MeasureProfileInfo oMeasDataInfo	= new MeasureProfileInfo(oMeasureData, oDiscontinuePoints, oReservedMeasScopeIndex);

            PFEvalPointArray2d oNominalData = GetNominalCalcData();
            // The design profile is handed over as a single segment that has no comparison type
            // and zero tolerances.
            DesignProfileInfo oNomDataInfo = new DesignProfileInfo(oNominalData, new PFEvalSegmentInfo[] { new PFEvalSegmentInfo(false, 0, 0, ComparisonType.None, 0.0, 0.0, 0.0) });

			#endregion

			// A new calculator is created on every run, so handlers are never attached twice to
			// the same object.
			moCalc	= new BestFitCalc(oSettings);
			moCalc.CalcEnd += OnCalcEnd;
			moCalc.Progress += OnCalcProgress;

            // The using block disposes the dialog when it ends, but moFormProgress still refers to
            // it after that.
            using (moFormProgress = new FrmBestFitCalc())
            {
                moFormProgress.InitOwner();

                moFormProgress.Init(oSettings.MoveX, oSettings.MoveZ, oSettings.Rotate, oSettings.MoveStepLimit, oSettings.RotationStepLimit);
                moFormProgress.StopRequest  += OnStopRequest;

                // Calculation starts only once the dialog has been shown, so progress updates go
                // to a visible form.
                moFormProgress.ExecuteOnShown += () =>
                    {
                        moCalc.Calculate(oNomDataInfo, oMeasDataInfo);
                    };

                // Blocks until the dialog closes; moResult and moCalcErrorCode must have been set
                // by the handlers before this point.
                moFormProgress.ShowDialog();

                // A user cancel is checked before the calculator's error code, so a cancelled run
                // always reports E0118900.
                if (moFormProgress.IsCancel)
                {
                    throw new TimsErrorException("E0118900");
                }

                // Only two error codes get their own messages; any other value, None included,
                // goes on to apply moResult.
                switch (moCalcErrorCode)
                {
                    case ErrorCode.DiscontinuePointMaxOver:
                        throw new TimsErrorException("E0118901");
                    case ErrorCode.OverRotato:
                        throw new TimsErrorException("E0118902");
                    default:
                        break;
                }

                /* 結果のrepositoryへの設定    */
                Angle2d angle;
                // A zero Rds vector has no direction, so the rotation is set to 0 instead of
                // calling Angle on it.
                if (JudgeConstant.IsZero(moResult.Rds.X) && JudgeConstant.IsZero(moResult.Rds.Z))
                {
                    angle = new Angle2d(0);
                }
                else
                {
                    angle = new Angle2d(moResult.Rds.Angle());
                }



                // Moves by Rdg and rotates by the angle, and only after every error check above
                // has passed.
                CoordinateTransform(new Point2d(moResult.Rdg), angle);

            }
		}

		/// <summary>
		/// 演算に使うプロファイル計測点を取得する
		/// </summary>
		/// <returns>演算開始座標</returns>
		private PointArray2d GetMeasureCalcData(out List<int> oDiscontinuePoints, out int[] iMeasScopeIndex)
		{
			// Concatenates point ranges; PointsLength is the count added so far and serves as the
			// offset for rebasing indices.
			PointArray2dMaker	oPointMaker	= new PointArray2dMaker();

			CalcPointBuffer		oInputCalPoints	= CalcPointBuffer.Clone();

			// These indices refer to the whole point list of TargetFormNumber, not to any selected
			// range.
			List<int>			oDiscontinuity		= ContAnaManager.ConnectDataDiscontinuityPoint(TargetFormNumber).DiscontinuityList;
			List<int>			oDiscontinuityPoints = new List<int>();

			#region 演算入力と計測点情報の取得

			//各演算入力からの計測点を取得する
			int[] oMeasScopeIndex = new int[CalcPointBuffer.Count + 1];
			oMeasScopeIndex[0] = 0;
			int iMeasScopeCount = 0;
			
			//ソート
			oInputCalPoints.Sort();
			for (int i = 0; i < oInputCalPoints.Count; i++)
			{
				// Form 0 inputs are design data, which GetNominalCalcData collects.
				if (oInputCalPoints[i].FormNumber != 0)
				{
					if (oInputCalPoints[i] is InputFormAllSelectResult)
					{
						oPointMaker.Add(ContAnaManager.FormDataManager.FormPointList(CoordinateMode, oInputCalPoints[i].FormNumber));
						// A whole-form input adds every point and every discontinuity index
						// unchanged, and it leaves iMeasScopeCount where it is.
						oDiscontinuityPoints.AddRange(oDiscontinuity);
					}
					else
					{
						IFormScopeResult uFormScope = oInputCalPoints[i] as IFormScopeResult;

						if (oDiscontinuity != null)
						{
							for (int ii = 0; ii < oDiscontinuity.Count; ii++)
							{
								// The early break below relies on the discontinuity list being in
								// ascending order.
								if (oDiscontinuity[ii] < Math.Min(uFormScope.StartIndex, uFormScope.EndIndex))
								{
									continue;
								}
								else if (Math.Max(uFormScope.StartIndex, uFormScope.EndIndex) < oDiscontinuity[ii])
								{
									break;
								}
								else
								{
									// With a scope of 100..200, a discontinuity at 150 and 40
									// points already added, the stored index is 150 - 100 + 40 =
									// 90.
									oDiscontinuityPoints.Add(oDiscontinuity[ii] - Math.Min(uFormScope.StartIndex, uFormScope.EndIndex) + oPointMaker.PointsLength);
								}
							}
						}

						// The range is inclusive, with min and max taken, so a scope selected
						// backwards from 200 to 100 gives the same points.
						oPointMaker.Add(ContAnaManager.FormDataManager.FormPointList(CoordinateMode, oInputCalPoints[i].FormNumber),
							Math.Min(uFormScope.StartIndex, uFormScope.EndIndex),
							Math.Max(uFormScope.StartIndex, uFormScope.EndIndex));
						// The left index is evaluated first, so the right side reads the previous
						// slot. Scopes 10..19 and then 30..34 give slots 10 and 15.
						oMeasScopeIndex[++iMeasScopeCount] = oMeasScopeIndex[iMeasScopeCount - 1] + Math.Abs(uFormScope.StartIndex - uFormScope.EndIndex) + 1;
					}
				}
			}
			PointArray2d oMeasureData = oPointMaker.PointsArray();
            oDiscontinuePoints = new List<int>();
			oDiscontinuePoints.AddRange(oDiscontinuityPoints);

			// The copy keeps slots 0..count-1, which are the start offsets, so the two scopes
			// above give [0, 10]. With one scope or none there is nothing to split, and null is
			// returned.
			if (iMeasScopeCount > 1)
			{
				iMeasScopeIndex = new int[iMeasScopeCount];
				Array.Copy(oMeasScopeIndex, iMeasScopeIndex, iMeasScopeCount);
			}
			else
			{
				iMeasScopeIndex = null;
			}

			//演算する入力計測点が 0, 1 でしたらエラー
			if (oMeasureData.Length() <= 1)
			{
				throw new TimsErrorException("E0118905");
			}
			#endregion

			return oMeasureData;
		}

        /// <summary>
        /// 演算に使う理想計測点を取得する
        /// </summary>
        /// <returns>演算開始座標</returns>
        /// <remarks>
        /// InputFormAllSelectResult には、nominal dataを返すようにオーバーライドされている。
        /// </remarks>
        private PFEvalPointArray2d GetNominalCalcData()
        {
            // Holds one array for each design input, in sorted input order.
            List<PFEvalPointArray2d> oFormPoint = new List<PFEvalPointArray2d>();

            #region 演算入力と計測点情報の取得

            CalcPointBuffer oInputCalPoints = CalcPointBuffer.Clone();

            oInputCalPoints.Sort();

            for (int i = 0; i < oInputCalPoints.Count; i++)
            {
                // Only form 0 inputs count as design data; measured forms are skipped here.
                if (oInputCalPoints[i].FormNumber == 0)
                {
                    if (oInputCalPoints[i] is InputFormAllSelectResult)
                    {
                        // A whole-form input takes every designed point.
                        oFormPoint.Add(new PFEvalPointArray2d(ContAnaManager.FormDataManager.DesignProfileInfo().DesignedData));
                    }
                    else
                    {
                        IFormScopeResult uFormScope = oInputCalPoints[i] as IFormScopeResult;
                        // A scope input takes the inclusive range between its smaller and larger
                        // index.
                        oFormPoint.Add(PFEvalPointArray2d.PointFromTo(ContAnaManager.FormDataManager.DesignProfileInfo().DesignedData,
                                                            Math.Min(uFormScope.StartIndex, uFormScope.EndIndex),
                                                            Math.Max(uFormScope.StartIndex, uFormScope.EndIndex)));
                    }
                }
            }
            #endregion

            List<PFEvalPoint2d> oNominalPoints = new List<PFEvalPoint2d>();

            foreach (PFEvalPointArray2d uFormPointList in oFormPoint)
            {
                for (int i = 0; i < uFormPointList.Length(); i++)
                {
                    oNominalPoints.Add(uFormPointList.Point(i));
                }
            }

            //演算する入力計測点が 0, 1 でしたらエラー
            if (oNominalPoints.Count <= 1)
            {
                throw new TimsErrorException("E0118906");
            }

            {
                // The flattened list is copied into an array of exactly that size.
                PFEvalPointArray2d oTargetPoint = new PFEvalPointArray2d(oNominalPoints.Count);

                for (int i = 0; i < oNominalPoints.Count; i++)
                {
                    oTargetPoint[i] = oNominalPoints[i];
                }

                if (BestFitCond.ThinOutCond.ExecuteFlag)
                {
                    // Thinning covers the whole range 0..Length-1 and runs after the check for at
                    // least two points.
                    oTargetPoint = PFEvalPointArray2d.PointFromTo(oTargetPoint, 0, oTargetPoint.Length() - 1, BestFitCond.ThinOutCond.ThinOutCount);
                }

                for (int i = 0; i < oTargetPoint.Length(); i++)
                {
                    PFEvalPoint2d oPoint = oTargetPoint.Point(i);
                    // Each remaining point must have a nonzero evaluation direction; a zero X and
                    // Z throw E0118907.
                    if (JudgeConstant.IsZero(oPoint.EvalDirection.X) && JudgeConstant.IsZero(oPoint.EvalDirection.Z))
                    {
                        throw new TimsErrorException("E0118907");
                    }
                }

                return oTargetPoint;
            }
        }


        #region イベントハンドラ

        /// <summary>
        /// ユーザがStop要求したときのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStopRequest(object sender, EventArgs e)
        {
            // The run is only asked to stop, and its end still comes in through OnCalcEnd.
            moCalc.Stop();
        }

        private void OnCalcEnd(ErrorCode enErrorCode, BestFitResult oResult)
        {
            // The code is stored in every case, but the result is replaced only on None, so after
            // an error moResult keeps its last value.
            moCalcErrorCode = enErrorCode;
            if (enErrorCode == ErrorCode.None)
            {
                moResult = new BestFitResult(oResult);
                moFormProgress.UpdateProgress(moResult.Bep.X, moResult.Bep.Z, moResult.Bang.Angle);
            }
            // CalcDone is called on success and on error alike, after a pause of one second.
            System.Threading.Thread.Sleep(1000);
            moFormProgress.CalcDone();

        }

        /// <summary>
        /// 処理中の演算が途中結果を発表したときに呼ばれるハンドラ
        /// </summary>
        /// <param name="oStatus"></param>
        /// <param name="oResult"></param>
        private void OnCalcProgress(ProgressStatus oStatus, BestFitResult oResult)
        {
            // resultをチェックし格納
            if (oStatus == ProgressStatus.Result)
            {
                // Only a Result status carries a usable intermediate result; other statuses just
                // get the short pause.
                moResult = new BestFitResult(oResult);
                moFormProgress.UpdateProgress(moResult.Bep.X, moResult.Bep.Z, moResult.Bang.Angle);
            }
            System.Threading.Thread.Sleep(1);
        }

        #endregion //イベントハンドラ

		#region 計測点関連

		/// <summary>
		/// 情報ログを出力するさいのリソースID。
		/// </summary>
		public override string InfoLogId
		{
			get { return "I0118900"; }
		}

		/// <summary>
		/// 演算入力を演算クラスに追加。
		/// </summary>
		/// <param name="obj">演算入力</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            //演算入カ結果追加
            CalcPointBuffer.Add(obj);
            // The input was added first, so the check sees it in the buffer. On a TimsException
            // the last entry, the one just added, is removed and the exception is rethrown; any
            // other exception leaves the entry in place.
            try
            {
                //演算入カのチェック
                CheckCalcPointInput(obj);
            }
            catch (TimsException)
            {
                CalcPointBuffer.CalcPointList.RemoveAt(CalcPointBuffer.CalcPointList.Count - 1);
                throw;
            }
        }

		/// <summary>
		/// このプロセスの基準となる点を返す。
		/// </summary>
		public override IRPoint2d ReservedViewPoint
		{
			// This process has no reference point for the view.
			get { return null; }
		}

		#endregion // end 計測点

		#region Undo

		/// <summary>
		/// undo 追加を行うかを返す
		/// </summary>
		public override bool IsAddCalcResult
		{
			get { return true; }
		}

		/// <summary>
		/// undoの対象プロセスかどうか
		/// </summary>
		public override bool IsUndo
		{
			get { return true; }
		}

		/// <summary>
		/// 演算の結果によるアンドゥ コマンド生成
		/// </summary>
        /// <param name="oFrameContAna"></param>
        /// <returns>演算結果アンドゥーコマンド</returns>
		public override IUndoCommand CreateUndoCommand( FrameContAna oFrameContAna )
		{
			// When there is no result, no undo command is created.
			if( moResult == null)
			{
				return null;
			}

			CommandBestFitElement oUndo = new CommandBestFitElement( oFrameContAna, this );
			return oUndo;
        }

		/// <summary>
		/// Recalc設定値が、引数のCalccondと異なる場合はtrueを返す。
		/// </summary>
		/// <param name="obj">チェックしたい演算設定値</param>
		/// <returns>異なる場合はtrueを返す</returns>
		public override bool RecalcCondCheck( BaseContAnaProcess obj )
		{
			// Differences in the base settings are checked first, then the fitting condition; the
			// cast requires obj to be a CalcBestFit.
			if (base.RecalcCondCheck(obj))
			{
				return true;
			}

			CalcBestFit oCalcBesetFit = (CalcBestFit)obj;

			if( BestFitCond.RecalcCondCheck( oCalcBesetFit.BestFitCond ) )
				return true;

			return false;
		}

		#endregion // end Undoで保存されるメソッドとプロパティ

        /// <summary>
        /// Nothing needs to be prepared before the calculation.
        /// </summary>
        public override void PreCalc()
        {
            
        }

        /// <summary>
        /// 演算入カチェック
        /// </summary>
        private void CheckCalcPointInput(CalcPointInputTypeResult oInputCalPoint)
        {
			// Because the new input is already in the buffer, every nonzero form number in the
			// buffer must equal its own. With forms 0 and 3 present, adding form 5 throws
			// E0118908.
			if (oInputCalPoint.FormNumber != 0)
			{
				List<int> oFormList = ContAnaProcessExecuteTool.FormNumberList(CalcPointBuffer);
				foreach (int iInputFormNumber in oFormList)
				{
					if (iInputFormNumber != 0)
					{
						if (iInputFormNumber != oInputCalPoint.FormNumber)
						{
							throw new TimsErrorException("E0118908");
						}
					}
				}
			}

            // A whole-form input selects every point, so the overlap check below does not apply to
            // it.
            if (oInputCalPoint is InputFormAllSelectResult)
            {
                return;
            }

            int iPointCount = 0;

            // Each input of the same form adds its point count and marks its points. If the marked
            // point list has a different length from the sum, for example because ranges 10..19
            // and 15..24 share points, E0118904 is thrown.
            CalcPointBitArrayInfo oBitArrayInfo = new CalcPointBitArrayInfo(ContAnaManager);
            for (int i = 0; i < CalcPointBuffer.Count; i++)
            {
                if (oInputCalPoint.FormNumber == CalcPointBuffer[i].FormNumber)
                {
                    iPointCount += CalcPointBuffer[i].CalcPointCount();
                    CalcPointBuffer[i].AddCalcPointResult(oBitArrayInfo);
                }
            }

            if (oBitArrayInfo.CalcPoints(CoordinateMode).Length() != iPointCount)
            {
                throw new TimsErrorException("E0118904");
            }
        }

		/// <summary>
		/// 演算実行情報を保存する。
		/// </summary>
		public override void SaveExecuteInfo()
		{
			// Index 1 needs at least two form numbers, and the second entry is taken as the target
			// form.
			TargetFormNumber	= ContAnaProcessExecuteTool.FormNumberList(CalcPointBuffer)[1];

			base.SaveExecuteInfo();
		}

		/// <summary>
		/// オプションチェック処理
		/// </summary>
		/// <param name="oDocumentOption">チェックオプション</param>
		internal override void CheckContOption(CheckDocumentOption oDocumentOption)
		{
			// Contour is added to the required options only when OptionManager reports that it is
			// not available.
			if (!OptionManager.IsContour(E_Option_ContAna.Contour))
			{
				oDocumentOption.Add(E_Option_ContAna.Contour);
			}
		}

		/// <summary>
		/// ヘルプのIDを返す
		/// </summary>
		public override int HelpMapId
		{
			// This help ID is fixed for this process type.
			get { return 1611040100; }
		}
		#endregion 
	}
}
