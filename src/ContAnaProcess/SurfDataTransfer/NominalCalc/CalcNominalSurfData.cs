/*
 * Builds a 2D result curve of deviation against distance along the design profile, from two
 * selected input ranges: one on the design data (form number 0) and one on a measured form.
 * AddCalcPoint keeps one entry of each kind in CalcPointBuffer. IsExecute checks that both entries
 * are present with enough points, and PreCalc then Execute run the calculation. Execute builds
 * design and measured profile info from the buffer, runs DesignedDataComparison.Evalution under a
 * progress dialog whose stop button sets the controller's IsStop flag, and maps evaluation error
 * codes to resource keys. The calculation condition is kept out of binary serialization and
 * reaches XML through its public property.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using C1.Win.C1Command;
using Brasanor.Selrazo.Tims.Connection;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ProgressDialog;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NominalCalc
{
	/// <summary>
	/// 設計値表面データ格納の計算データクラス
	/// </summary>
	[Serializable]
	public class CalcNominalSurfData : SurfDataCalcElement
	{
        /// <summary> 計算除外判定値2 </summary>
        private int iMeasureDataMinPoints = 2;

        /// <summary> 設計値表面データ格納の計算条件 </summary>
		[NonSerialized]
		private CalcSurfDataNominalCond moCalcSurfDataNominalCond = Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.CalcSurfDataNominalCond.NewDefault();
        /// <summary> 進捗ダイアログ管理クラス </summary>
        [NonSerialized]
        private ProgressDialogManager moProgressDialog = null;

        /// <summary>
        /// 設計値表面データ格納処理の計算条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CalcSurfDataNominalCond")]
        public CalcSurfDataNominalCond CalcSurfDataNominalCond
        {
            // Returns the condition instance this process holds, so the panel, checks, copy and
            // save calls below all act on that same object.
            get { return this.moCalcSurfDataNominalCond; }
            // The public setter lets the XML serializer restore the condition, because the backing
            // field is NonSerialized and binary serialization skips it.
            set { this.moCalcSurfDataNominalCond = value; }
        }

        /// <summary>
        /// 条件データ値チェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            // Runs after the base check, so base-level errors are raised before any condition
            // error.
            CalcSurfDataNominalCond.CheckData();
        }

        /// <summary>
        /// クローンの作成
        /// </summary>
        /// <param name="oBaseContAnaProcess">複製先</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast throws InvalidCastException if the target is another process type, so
            // callers must pass a CalcNominalSurfData.
            CalcNominalSurfData oCalcElement = (CalcNominalSurfData)oBaseContAnaProcess;
            // Passes the target's condition to this condition's Copy, so the nominal-specific
            // settings are handled together with the base process data copied above.
            CalcSurfDataNominalCond.Copy(oCalcElement.CalcSurfDataNominalCond);
        }

        /// <summary>
        /// 基本クラスの内容を保存しているファイルを出力する
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            // Saves the condition's defaults after the base defaults have been saved.
            CalcSurfDataNominalCond.SaveDefault();
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CalcNominalSurfData() : base()
		{
		}

        /// <summary> 解析プロセスの種類 </summary>
		public override E_ContAnaProcessType ProcessType { get { return E_ContAnaProcessType.NominalSurfDataTransfer; } }

        /// <summary> 解析プロセスの解析名称ResourceKey </summary>
		public override string ResKeyContAnaProcessName { get { return "Res_NominalSurfData"; } }

        /// <summary> アイコンファイル </summary>
        private static System.Drawing.Icon moIcon =
            new System.Drawing.Icon(typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NominalCalc.CalcNominalSurfData), "CalcNominalSurfData.ico");
        /// <summary> アイコンファイル </summary>
        public override System.Drawing.Icon Icon { get { return moIcon; } }

		/// <summary>
		/// 解析プロセスデータ作成
		/// </summary>
		/// <returns>解析プロセスデータ</returns>
		public override BaseContAnaProcess CreateContAnaProcess()
		{
			// Returns a fresh instance with a default condition; nothing from this instance is
			// carried over.
			return new CalcNominalSurfData();
		}

        /// <summary>
        /// 計算条件をツリーにセットする 
        /// </summary>
        /// <param name="uRootNode">解析プロセスのツリーのルートノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CondAsyncTreeNode oResidualCondNode = new CondAsyncTreeNode();
            // The panel is created only when the node asks for it, not when the tree is built.
            oResidualCondNode.MakePanel = () => 
                {
                    CalcSurfDataNominalCondPanel oPanel = new CalcSurfDataNominalCondPanel();
                    // The lambda captures this, so the panel binds to whatever condition the
                    // property holds when the panel is built, not when the node was added.
                    oPanel.InitData(this.CalcSurfDataNominalCond);
                    return oPanel;
                };
            oResidualCondNode.ResKey = "Res_CalculationCond";
            // Adds a single calculation-condition node under the process root.
            uRootNode.Nodes.Add(oResidualCondNode);
        }

		/// <summary>
		/// 解析座標入力タイプの取得
		/// </summary>
		/// <remarks>入力エレメントを上から順に取得する。</remarks>
		public override InputTypeInfo InputTypeInfo { get { return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false); } }
		/// <summary>
		/// 全選択有効性
		/// </summary>
		/// <remarks>
		/// 選択可能データすべてにチェックがはいっていれば、すべて選択を有効とする。
		/// </remarks>
		public override bool IsFormAllSelect { get { return true; } }
        /// <summary>
        /// 解析実行結果の再利用可否
        /// </summary>
        public override bool EnabledReentry { get { return false; } }
        
        /// <summary>
        /// 解析実行後の結果表示可否
        /// </summary>
        public override bool VisibleBeforeCalcResult { get { return false; } }
        /// <summary>
        /// 解析結果図形の原点設定可否
        /// </summary>
        public override bool VisibleOrigin { get { return false; } }

        /// <summary>
        /// 解析入力判定クラスに設定する
        /// </summary>
        /// <param name="obj">解析座標</param>
        /// <remarks>前に設定されている設計値を削除し新しく設定を行う。</remarks>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Form number 0 marks the design-value range; any other form number marks a measured
            // range.
            if (obj.FormNumber == 0)
            {
                // Removes only the first existing design entry, so a new design selection replaces
                // the old one and the measured entry stays.
                for (int i = 0; i < this.CalcPointBuffer.Count; i++)
                {
                    if (this.CalcPointBuffer[i].FormNumber == 0)
                    {
                        this.CalcPointBuffer.RemoveAt(i);
                        break;
                    }
                }
                this.CalcPointBuffer.Add(obj);
            }
            else
            {
                // Any non-zero entry counts as the measured one, so picking a different measured
                // form also replaces the previous measured selection.
                for (int i = 0; i < this.CalcPointBuffer.Count; i++)
                {
                    if (this.CalcPointBuffer[i].FormNumber != 0)
                    {
                        this.CalcPointBuffer.RemoveAt(i);
                        break;
                    }
                }
                // A new entry always goes to the end, so the order of the two entries depends on
                // which was picked last; the accessors below find each entry by form number, not
                // by position.
                this.CalcPointBuffer.Add(obj);
            }
            if (this.CalcPointBuffer.Count == 2)
            {
                CalcPointInputTypeResult oCalcPointInputTypeResult1 = this.CalcPointBuffer[0];
                CalcPointInputTypeResult oCalcPointInputTypeResult2 = this.CalcPointBuffer[1];
                this.CalcPointBuffer.Clear();
                this.CalcPointBuffer.Add(oCalcPointInputTypeResult1);
                this.CalcPointBuffer.Add(oCalcPointInputTypeResult2);
            }
        }

        /// <summary>
        /// 解析実行可能判定
        /// </summary>
        /// <returns>解析実行可能であればtrueを返す</returns>
        public override bool IsExecute
        {
            get
            {
                // Exactly two entries are required; if AddCalcPoint is the only writer, these are
                // one design entry and one measured entry.
                if (this.CalcPointBuffer.Count == 2)
                {
                    for (int i = 0; i < this.CalcPointBuffer.Count; i++)
                    {
                        if (this.CalcPointBuffer[i].FormNumber == 0)
                        {
                            // The design range must reach TransfarDataMinPoints points, a
                            // threshold taken from the base class.
                            if (CalcPointBuffer[i].CalcPointCount() < TransfarDataMinPoints)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // The measured range must have at least iMeasureDataMinPoints points,
                            // which is 2.
                            if (CalcPointBuffer[i].CalcPointCount() < iMeasureDataMinPoints)
                            {
                                return false;
                            }
                        }
                    }
                    // Reached only when neither entry returned false above, so both ranges must
                    // meet their minimum for the process to run.
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 設計値表面データ格納実行
        /// </summary>
        protected override void Execute()
        {
            // Repeats the measured-form check from PreCalc, so Execute also refuses a form that
            // CheckEnableContDataTrans rejects.
            CheckEnableContDataTrans(MeasureCalcPointBuffer.FormNumber, "E0115908");

            // 計算用の設計値プロファイル情報を作成する。
            DesignProfileInfo oDesignInfo = CreateDesignProfile();
            // 計算用の測定値プロファイル情報を作成する。
            MeasureProfileInfo oMeasureInfo = CreateMeasureProfileInfo();

            // 進捗状況表示
            StartProgressDialog();
            // Assigned only inside the try; every catch path throws, so the value is always set
            // once the finally has run.
            ComparisonResult oComparisonResult;
            // The progress dialog is started just before this try, and the finally closes it
            // whether the evaluation returns or throws.
            try
            {
                // 評価クラスを使用して、設計値と測定値の比較結果を取得する。
                oComparisonResult = DesignedDataComparison.Evalution(oDesignInfo, oMeasureInfo);
            }
            catch (Brasanor.Selrazo.Calc2d.PFEval.Exception.PFEvalException e)
            {
                // Each known overflow or underflow code from the comparison maps to its own
                // message key; a code not listed keeps this initial value.
                string oResKey = string.Empty;
                if (e.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.DesignDataOverFlow))
                {
                    oResKey = "E0115903";
                }
                else if (e.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.DesignDataUnderFlow))
                {
                    oResKey = "E0115904";
                }
                else if (e.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.MeasureDataOverFlow))
                {
                    oResKey = "E0115905";
                }
                else if (e.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.MeasureDataUnderFlow))
                {
                    oResKey = "E0115906";
                }
                else if (e.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.UserStop))
                {
                    // A user stop raises an exception that carries no message, so a cancelled run
                    // ends without an error text.
                    throw new TimsNoMessageException("E0115909");
                }
                // The original PFEvalException is kept as the inner exception.
                throw new TimsErrorException(oResKey, e);
            }
            finally
            {
                // 進捗状況表示
                StopProgressDialog();
            }

            PointArray2dMaker oPointArray = new PointArray2dMaker();
            // A deviation of double.MaxValue marks a point the comparison could not evaluate, and
            // it fails the whole result with E0115907.
            if (oComparisonResult.PointReturnDataList[0].Deviation == double.MaxValue)
            {
                throw new TimsErrorException("E0115907");
            }
            Point2d oTempPoint = new Point2d(0, 0);
            oPointArray.Add(oTempPoint);
            // The first deviation is the baseline, and every output Y is measured from it, so the
            // curve starts at (0, 0).
            double dDeviation = oComparisonResult.PointReturnDataList[0].Deviation;
            // Index i reads both PointReturnDataList and DesignedData, so the design data must
            // have at least as many points as the comparison result.
            for (int i = 1; i < oComparisonResult.PointReturnDataList.Count; i++)
            {
                if (oComparisonResult.PointReturnDataList[i].Deviation == double.MaxValue)
                {
                    throw new TimsErrorException("E0115907");
                }

                // 点を作成して登録する。
                oTempPoint = new Point2d(
                    oTempPoint.X + Math.Sqrt
                    (
                        ((oDesignInfo.DesignedData[i-1]).X - (oDesignInfo.DesignedData[i]).X) * ((oDesignInfo.DesignedData[i-1]).X - (oDesignInfo.DesignedData[i]).X)
                        + ((oDesignInfo.DesignedData[i-1]).Z - (oDesignInfo.DesignedData[i]).Z) * ((oDesignInfo.DesignedData[i-1]).Z - (oDesignInfo.DesignedData[i]).Z)
                    ),
                    oComparisonResult.PointReturnDataList[i].Deviation - dDeviation);

                // X grows by the straight-line XZ distance between design points i-1 and i, and Y
                // is deviation i minus the baseline. For example, design points at (X 0, Z 0) and
                // (X 3, Z 4) give a step of 5, and deviations 0.2 then 0.5 give the point (5,
                // 0.3).
                oPointArray.Add(oTempPoint);
            }
            // Points keep design order, and X never decreases because each step adds a
            // non-negative distance.
            Result = oPointArray.PointsArray();

            CheckXDiff(Result);

            // Form data is produced from Result only after CheckXDiff has run on the finished
            // curve.
            MakeTranslateFormData();
            IFormScopeAllResult oDesignPointInfo = DesignCalcPointBuffer;
			// The label range comes from the design selection, not from the measured one.
			Coord2LabelStartPoint = oDesignPointInfo.Coord2DrawStartPoint;
			Coord2LabelEndPoint = oDesignPointInfo.Coord2DrawEndPoint;
        }

        /// <summary>
        /// 測定データを取得
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        protected override IFormScopeAllResult MeasureCalcPointBuffer
        {
            get
            {
                // Returns whichever entry is not the design entry; when the design entry is at
                // index 0, both entries must be present.
                if (this.CalcPointBuffer[0].FormNumber == 0)
                {
                    return (IFormScopeAllResult)this.CalcPointBuffer[1];
                }
                return (IFormScopeAllResult)this.CalcPointBuffer[0];
            }
        }

        /// <summary>
        /// 計算用の測定値プロファイル情報を作成する。
        /// </summary>
        /// <returns>測定値プロファイル情報</returns>
        private MeasureProfileInfo CreateMeasureProfileInfo()
        {
            MeasureProfileInfo oReturn = null;

            // 入力値を取得
            IFormScopeAllResult oMeasurePointInfo = this.MeasureCalcPointBuffer;
            // 計算プロセスを選択したForm番号の測定値を取得する
            IRPointArray2d ofileredTransfar = PointArray2d.FromToPoint(
                     ContAnaManager.FormDataManager.FormPointList(CoordinateMode, oMeasurePointInfo.FormNumber), oMeasurePointInfo.MinIndex,
                    oMeasurePointInfo.MaxIndex);
            // PointArray2d.FromToPoint may return null; that case, and a slice of one point or
            // none, ends in E0115900.
            if (ofileredTransfar != null)
            {
				// The measured form's discontinuity list travels with the sliced points into the
				// profile info.
				oReturn = new MeasureProfileInfo(
					ofileredTransfar,
					ContAnaManager.ConnectDataDiscontinuityPoint(oMeasurePointInfo.FormNumber).DiscontinuityList);
            }
            // At least two measured points are required here, the same minimum IsExecute checks
            // for the measured entry.
            if (oReturn == null || oReturn.MeasuredDataArray.Length() <= 1)
            {
                throw new TimsErrorException("E0115900");
            }

            return oReturn;
        }

        /// <summary>
        /// 設計データを取得
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private IFormScopeAllResult DesignCalcPointBuffer
        {
            get
            {
                // Mirror of MeasureCalcPointBuffer: returns the first entry when it has form
                // number 0, otherwise takes the second.
                if (this.CalcPointBuffer[0].FormNumber == 0)
                {
                    return (IFormScopeAllResult)this.CalcPointBuffer[0];
                }
                return (IFormScopeAllResult)this.CalcPointBuffer[1];
            }
        }

        /// <summary>
        /// 計算用の設計値プロファイル情報を作成する。
        /// </summary>
        /// <returns>設計値プロファイル情報</returns>
        private DesignProfileInfo CreateDesignProfile()
        {
            DesignProfileInfo oReturn = null;

            // 入力値を取得
            IFormScopeAllResult oDesignPointInfo = this.DesignCalcPointBuffer;
            // 指定したForm番号の設計値を取得する
            PFEvalPointArray2d oDesignCalcProfile =
                PFEvalPointArray2d.PointFromTo(ContAnaManager.FormDataManager.DesignProfileInfo().DesignedData,
                oDesignPointInfo.MinIndex, oDesignPointInfo.MaxIndex);
            // The design slice is cut from the shared design profile to the selected
            // MinIndex..MaxIndex range.
            if (oDesignCalcProfile != null)
            {
                // A single segment covers the whole slice, from index 0 to its last point.
                PFEvalSegmentInfo[] oPFEvalSegmentInfos = new PFEvalSegmentInfo[1];
                // The effect range from the condition feeds three arguments: twice its value,
                // minus twice its value, and the value itself. An effect range of 0.5 gives 1.0,
                // -1.0 and 0.5.
                oPFEvalSegmentInfos[0] =
                    new PFEvalSegmentInfo(
                    true,
                    0,
                    oDesignCalcProfile.Length() - 1,
                    ComparisonType.AngDistance6,
                    CalcSurfDataNominalCond.EffectRange * 2,
                    -CalcSurfDataNominalCond.EffectRange * 2,
                    CalcSurfDataNominalCond.EffectRange
                    );
                oReturn = new DesignProfileInfo(oDesignCalcProfile, oPFEvalSegmentInfos);
            }
            if (oReturn == null)
            {
                throw new TimsErrorException("E0115901");
            }
            // Every design point must have an evaluation direction that is not zero in both X and
            // Z; one such point stops the run with E0115902 before any comparison starts.
            for (int i = 0; i < oReturn.DesignedData.Length(); i++)
            {
                PFEvalPoint2d oPFEvalPoint = oReturn.DesignedData.Point(i);
                if (JudgeConstant.IsZero((oPFEvalPoint.EvalDirection).X) &&
                    JudgeConstant.IsZero((oPFEvalPoint.EvalDirection).Z))
                {
                    throw new TimsErrorException("E0115902");
                }
            }
            return oReturn;
        }

        /// <summary>
        /// 解析前にチェック
        /// </summary>
        public override void PreCalc()
        {
            DocumentManager.ActiveDocument.CheckMakeFormDataCond();
            // A first run is refused with E0000218 while the document's link key is anything other
            // than -1; a recalculation skips this check.
            if (!ContAnaManager.IsRecalculation && ContAnaManager.DocumentLinkKey != -1)
            {
                throw new TimsErrorException("E0000218");
            }
            // The same form check Execute starts with, so an unusable measured form is reported
            // before execution begins.
            CheckEnableContDataTrans(MeasureCalcPointBuffer.FormNumber, "E0115908");
        }

        /// <summary>
        /// 座標入力画面の説明ラベル
        /// </summary>
        public override string ExplanationResKey { get { return "Res_CalcPointInput"; } }

        /// <summary>
        /// 座標入力完了時の説明ラベル
        /// </summary>
        public override string InfoLogId { get { return "I0115900"; } }


        /// <summary>
        /// プロセスFormデータ固定判定
        /// </summary>
        public override bool ProcessFormFixed { get { return false; } }

        /// <summary>
        /// 計算条件メニューの使用判定
        /// </summary>
        public override bool IsChangeCalcCondMenu { get { return true; } }
        /// <summary>
        /// 計算データ削除メニューの使用判定
        /// </summary>
        public override bool IsDeleteCalcDataMenu { get { return true; } }

        /// <summary>
        /// プロセス実行フラグ
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // Uses the non-short-circuit &, so all three properties are read even when an
                // earlier one is false; FormDataInfoList must have an entry at index 0.
                return ContAnaManager.FormDataManager.IsDesignDataPresent &
                    ContAnaManager.FormDataManager.IsRectMeasDataAvailable &
                    ContAnaManager.FormDataManager.FormDataInfoList[0].RectDisplayFlag;
            }
        }

        /// <summary>
        /// 設計値表面データ格納情報の差分チェック
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>差分の有無</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Reports a change if either the base data or the nominal condition differs; the cast
            // below throws if obj is another process type.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }
            CalcNominalSurfData oCalcSurfDataElement = (CalcNominalSurfData)obj;
            if (CalcSurfDataNominalCond.RecalcCondCheck(oCalcSurfDataElement.CalcSurfDataNominalCond))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 削除チェック
        /// </summary>
        /// <param name="oProcessList">確認完了したプロセスリスト</param>
        /// <param name="oRemoveFormInfo">削除または追加されたFormに対する影響を示すフラグ</param>
        /// <param name="oRemoveCoordinateInfo">削除または追加されたCoordinateに対する影響を示すフラグ</param>
        /// <returns>削除の判定結果</returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList,
            RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            bool bReturn = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
            if (!bReturn)
            {
                // Checked only when the base found no dependency: a flag in RectList at index 0 or
                // at this process's FormNumber adds this process to the list and marks it
                // dependent.
                if (oRemoveFormInfo.RectList[0] || oRemoveFormInfo.RectList[FormNumber])
                {
                    oProcessList.Add(this);
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// 表示登録判定取得
        /// </summary>
        protected override ContAnaCond.CompositeItem.DisplayArray.DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                return new DisplayCondArray(true, true, false, false, true);
            }
        }

        /// <summary>mapファイルで定義しているID</summary>
        public override int HelpMapId
        {
            get
            {
                return 1607130300;
            }
        }

        #region 計算実行内部関数
        /// <summary>
        /// 進捗ダイアログ開始
        /// </summary>
        private void StartProgressDialog()
        {
            // Handles pending window messages before the event handlers and the dialog are set up.
            System.Windows.Forms.Application.DoEvents();

            // 進捗ダイアログイベント登録
            DesignedDataComparison.ProgressController().OnProgressPerform += new EventHandler<Calc2d.Common.ProgressDialog.ProgressDialogEventArgs>(UpdateProgressDialog);

            // 進捗ダイアログ開始
            this.moProgressDialog = MakeProgressDialog("Res_InExecution", "Res_ExecuteNominalSurf", 100);
            // The stop-button handler only sets IsStop on the comparison's progress controller;
            // Execute's catch handles the UserStop error code from the evaluation.
            this.moProgressDialog.StopButtonPressedEventHandler += new EventHandler(StopProgressDialog);
            // From here on, progress events from DesignedDataComparison's controller move this
            // dialog's bar through UpdateProgressDialog.
            this.moProgressDialog.Start();
        }

        /// <summary>
        /// 進捗ダイアログ停止
        /// </summary>
        private void StopProgressDialog()
        {
            // 進捗ダイアログイベント解除
            DesignedDataComparison.ProgressController().OnProgressPerform -= new EventHandler<Calc2d.Common.ProgressDialog.ProgressDialogEventArgs>(UpdateProgressDialog);

            // 進捗ダイアログ停止
            this.moProgressDialog.StopButtonPressedEventHandler -= new EventHandler(StopProgressDialog);
            // Both handlers are removed before the dialog stops; a newly created delegate removes
            // the old one because delegates to the same method on the same instance compare equal.
            this.moProgressDialog.Stop();
            this.moProgressDialog.Dispose();
        }


        /// <summary>
        /// 進捗ダイアログ作成
        /// </summary>
        /// <param name="sTitleResKey">タイトル用ResourceKey</param>
        /// <param name="sStatusResKey">状態用クラス用ResourceKey</param>
        /// <param name="iProgressMax">プログレスバーの最大値</param>
        /// <returns>進捗ダイアログ管理クラス</returns>
        private ProgressDialogManager MakeProgressDialog(string sTitleResKey, string sStatusResKey, int iProgressMax)
        {
            // Builds a block-style bar from 0 to iProgressMax in steps of 1; StartProgressDialog
            // passes 100.
            ProgressDialogManager oReturn = new ProgressDialogManager(sTitleResKey, sStatusResKey, true, 0);
            oReturn.ChageProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Blocks, 0, iProgressMax, 1);
            oReturn.SetStopButtonLabel(E_StopButtonType.STOP);
            oReturn.IsShowGuidanceWhenStopEventHappen = true;
            // Keeps the dialog above other windows while the calculation runs.
            oReturn.SetDialogTopMost(true);
            return oReturn;
        }

        /// <summary>
        /// 進捗ダイアログを更新する
        /// </summary>
        /// <param name="sender">イベント発生クラス</param>
        /// <param name="oArgs">進捗状態</param>
        private void UpdateProgressDialog(object sender, Brasanor.Selrazo.Calc2d.Common.ProgressDialog.ProgressDialogEventArgs oArgs)
        {
            // Writes the controller's reported value straight to the bar, whose range
            // StartProgressDialog sets to 0 to 100.
            this.moProgressDialog.ProgressBarSetValue(oArgs.ProgressValue);
        }

        /// <summary>
        /// 進捗ダイアログイベント発生
        /// </summary>
        /// <param name="sender">イベント発生クラス</param>
        /// <param name="oArgs">中止ボタンによるイベント</param>
        private void StopProgressDialog(object sender, EventArgs oArgs)
        {
            // Only sets the flag on the comparison's progress controller; the dialog itself is
            // closed later by the finally block in Execute.
            DesignedDataComparison.ProgressController().IsStop = true;
        }
        #endregion

    }
}
