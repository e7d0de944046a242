/*
 * Runs an aspheric best fit on the calculation points of one selected form and applies the
 * resulting move and rotation as a coordinate transform. Execute validates the condition, builds a
 * PeakBestFitCalc from a copy of it, and starts the calculation from the progress dialog's shown
 * event. The calculation reports back through OnCalcProgress and OnCalcEnd, and the stop button
 * reaches it through OnStopRequest; these handlers share moResult, moStopResult, moCalcErrorCode
 * and moFormProgress with Execute. After the modal dialog returns, Execute turns the error code
 * into an exception or transforms the coordinates. The remaining members supply the condition
 * panel, copy and compare conditions, and give undo support.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.AsphereBestFit;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit;
using Brasanor.Selrazo.Tims.DisposeTool;


using Brasanor.Selrazo.Calc2d.PFEval.PeakBestFit;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.AsphereBestFit
{
    /// <summary>
    /// Asphereベストフィットクラス
    /// </summary>
    [Serializable()]
    public sealed class CalcAsphereBestFit : BestFitElement
    {
        /// <summary>
        /// One icon is shared by all instances; it is loaded from the assembly resource named with
        /// this type.
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcAsphereBestFit), "CalcAsphereBestFit.ico");
        /// <summary>
        /// Set only inside Execute and disposed when its using block ends; the event handlers use
        /// it while the dialog is open.
        /// </summary>
        [NonSerialized()]
        [Using()]
        private FrmAsphereBestFitCalc moFormProgress;
        /// <summary>
        /// Created fresh in each Execute; OnStopRequest calls Stop on it, so it must exist before
        /// the dialog can raise a stop request.
        /// </summary>
        [NonSerialized()]
        private PeakBestFitCalc moCalc;

        /// <summary>
        /// Running total of all progress steps, or null until the first progress report; Execute
        /// resets it to null before each run.
        /// </summary>
        [NonSerialized()]
        private PeakBestFitResult moStopResult;
        /// <summary>
        /// Written by OnCalcEnd and read by Execute after the dialog closes to pick the exception
        /// or the transform.
        /// </summary>
        [NonSerialized()]
        private PeakBestFitCalc.PeakBestFitError moCalcErrorCode;

        /// <summary>
        /// The condition is serialized under this element name, while all the runtime calculation
        /// fields are excluded.
        /// </summary>
        [XmlElement(ElementName = "AsphereBestFitCond")]
        public AsphereBestFitCond AsphereBestFitCond
        {
            get
            {
                return moCond;
            }
            set
            {
                moCond = value;
            }
        }

        /// <summary>
        /// A new process starts with the default condition until Copy or deserialization replaces
        /// it.
        /// </summary>
        AsphereBestFitCond moCond = AsphereBestFitCond.NewDefault();


        /// <summary>
        /// 計算結果（移動値、回転値）
        /// </summary>
        [NonSerialized()]
        private PeakBestFitResult moResult = new PeakBestFitResult();

        /// <summary>
        /// 条件参照用のツリーノードを作る
        /// これを具体的な条件クラスで実装する。
        /// </summary>
        /// <param name="uRootNode"></param>
        public override void CalcCondTreeNode(SysCond.MultiLanguage.Component.CondForm.CondTreeNode uRootNode)
        {

            // The panel is built only when the delegate runs, and it binds to the condition object
            // current at that time.
            var oAsyncNode = new SysCond.MultiLanguage.Component.CondForm.CondAsyncTreeNode();
            // 作成処理
            oAsyncNode.MakePanel = () =>
            {
                // 計算条件（ベストフィット）を作る
                Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.AsphereBestFit.CtlAsphereBestFitCond oPanel = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.AsphereBestFit.CtlAsphereBestFitCond();
                oPanel.InitData(AsphereBestFitCond);
                return oPanel;
            };
            oAsyncNode.ResKey = "Res_CalculationCond";
            uRootNode.Nodes.Add(oAsyncNode);
        }

        /// <summary>
        /// The base data is handled first, then the best-fit condition.
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            AsphereBestFitCond.SaveDefault();
        }

        /// <summary>
        /// Base checks run before the condition's own checks, so a base failure stops before the
        /// condition is checked.
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            AsphereBestFitCond.CheckData();
        }

        /// <summary>
        /// 値のコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The cast throws if the source is another process type, so Copy is only valid between
            // two CalcAsphereBestFit instances.
            base.Copy(oBaseContAnaProcess);
            var oCalcAsphereBestFit = (CalcAsphereBestFit)oBaseContAnaProcess;

            AsphereBestFitCond.Copy(oCalcAsphereBestFit.AsphereBestFitCond);


        }

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.AsphereBestFit; }
        }

        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_AsphereBestFit";
            }
        }

        public override Icon Icon
        {
            get { return moIcon; }
        }

        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcAsphereBestFit();
        }

        /// <summary>
        /// 計算入力形状（計算点）が必要
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 工程実行可能チェック
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // The step can run only while a form is selected, which is the case when the
                // selected form number is not 0.
                if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
                {
                    return true;
                }
                return false;
            }
        }

        public override bool IsExecute
        {
            get
            {
                //計算点が無い場合は計算できない
                if (CalcPointBuffer.Count < 1)
                {
                    return false;
                }

                return true;
            }
        }

        protected override void Execute()
        {
            // A zero rotation judge angle is rejected before any points are read or a calculation
            // is built.
            if (JudgeConstant.IsAngleZero(AsphereBestFitCond.RotationTransferCond.JudgeAngle))
            {
                throw new TimsErrorException("E0119007");
            }

            var oTargetPoints = CalcPointBuffer.GetCalcPoint();
            //再調整用暫定オブジェクト
            moStopResult = null;
            // Clearing both results prevents values left from an earlier run from being applied or
            // undone.
            moResult = new PeakBestFitResult();

            //ExcuteOnShown時にsCondの値を参照するため、ここでクローンを作る。
            var oCond = new AsphereBestFitCond();
            oCond.Copy(AsphereBestFitCond);

            // The calculation gets the judge length, the judge angle and the points; its handlers
            // are attached before Calculate can run.
            moCalc = new PeakBestFitCalc(oCond.ParallelTransferCond.JudgeLength, oCond.RotationTransferCond.JudgeAngle, oTargetPoints);
            moCalc.CalcEnd += OnCalcEnd;
            moCalc.Progress += OnCalcProgress;

            // The using block disposes the dialog once it closes, but the field keeps the
            // reference until the next Execute.
            using (moFormProgress = new FrmAsphereBestFitCalc())
            {
                moFormProgress.Init(true, true, true, oCond.ParallelTransferCond.JudgeLength, oCond.RotationTransferCond.JudgeAngle);

                moFormProgress.StopRequest += new EventHandler(OnStopRequest);
                // Calculation starts only once the dialog is shown, so progress and end handlers
                // always find the form ready to update.
                moFormProgress.ExecuteOnShown += new ExecuteOnShown(() =>
                {
                    moCalc.Calculate();
                });

                // Blocks until the modal dialog closes; the error code and result are read only
                // after this returns.
                moFormProgress.ShowDialog();


                //キャンセルした場合
                if (moFormProgress.IsCancel == true)
                {
                    //エラー
                    throw new TimsErrorException("E0119000");
                }

                // Each failure code maps to its own message id and aborts the step without
                // transforming coordinates.
                switch (moCalcErrorCode)
                {
                    case PeakBestFitCalc.PeakBestFitError.MaxIteration:
                        //最大回転回数到達
                        throw new TimsErrorException("E0119001");
                    case PeakBestFitCalc.PeakBestFitError.NoInversionAngle:
                        //平行が極小になるはずの角度条件が有効じゃない
                        throw new TimsErrorException("E0119002");
                    case PeakBestFitCalc.PeakBestFitError.NoInversionLength:
                        //平行が極小になるはずの移動量条件が有効じゃない
                        throw new TimsErrorException("E0119003");
                    case PeakBestFitCalc.PeakBestFitError.NoMasuredPoints:
                        //エラー、計測点が無い
                        throw new TimsErrorException("E0119004");
                    case PeakBestFitCalc.PeakBestFitError.NoSlectedPoints:
                        //エラー、選択点が無い
                        throw new TimsErrorException("E0119005");

                    default:
                        // During progress moResult holds only the latest step, while moStopResult
                        // holds the sum. Example: steps of 0.1 and 0.05 rad leave moResult at 0.05
                        // and moStopResult at 0.15, and the sum is what gets applied.
                        if (moCalcErrorCode == PeakBestFitCalc.PeakBestFitError.ManualCancel && moStopResult != null)
                        {
                            //マニュアルかつ暫定値が取得できたら
                            moResult = moStopResult;
                        }
                        // NoError and ManualCancel both reach this point; on a manual stop with no
                        // progress the empty moResult set at the start of Execute is used.
                        CoordinateTransform(new Point2d(moResult.MoveParalell), moResult.MoveAngle);
                        break;
                }
                //注意：moResultには計算位置が入っている
            }
        }

        /// <summary>
        /// 強制中止ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnStopRequest(object sender, EventArgs e)
        {
            // 計算スレッド停止
            moCalc.Stop();
        }

        /// <summary>
        /// 計算完了時のイベント
        /// </summary>
        /// <param name="enErrorCode"></param>
        /// <param name="oResult"></param>
        void OnCalcEnd(PeakBestFitCalc.PeakBestFitError enErrorCode, PeakBestFitResult oResult)
        {

            // The code is stored before anything else so that Execute sees it even when no result
            // is copied.
            moCalcErrorCode = enErrorCode;
            // The final result is taken only on success, rebuilt into new angle and vector objects
            // from oResult's values.
            if (enErrorCode == PeakBestFitCalc.PeakBestFitError.NoError)
            {
                moResult = new PeakBestFitResult();
                moResult.MoveAngle = new Angle2d(oResult.MoveAngle.Angle);
                moResult.MoveParalell = new Vector2d(oResult.MoveParalell);
                moFormProgress.UpdateProgress(
                    moResult.MoveParalell.X,
                    moResult.MoveParalell.Z,
                    moResult.MoveAngle.Angle);
            }

            // 1秒待機
            // なお、あまり待たないで、Closeすると、Form内のTextがクリアされて、ユーザービリティが落ちる。
            System.Threading.Thread.Sleep(1000);

            // Tells the dialog the calculation has finished, after the final values have had a
            // second to be read.
            moFormProgress.CalcDone();
        }

        /// <summary>
        /// 計算progress通知イベント発生時
        /// </summary>
        /// <param name="oStatus"></param>
        /// <param name="oResult"></param>
        void OnCalcProgress(PeakBestFitCalc.PeakBestFitProgressState oStatus, PeakBestFitResult oResult)
        {
            // Only CalcProgress reports change the results; any other state just reaches the short
            // sleep.
            if (oStatus == PeakBestFitCalc.PeakBestFitProgressState.CalcProgress)
            {
                moResult = new PeakBestFitResult();
                moResult.MoveAngle = new Angle2d(oResult.MoveAngle.Angle);
                moResult.MoveParalell = new Vector2d(oResult.MoveParalell);
                moFormProgress.UpdateProgress(
                    moResult.MoveParalell.X,
                    moResult.MoveParalell.Z,
                    moResult.MoveAngle.Angle);
                // 再調整は、moResultを使用する

                if (moStopResult == null)
                {
                    // The first step is rebuilt into new objects so that later additions to the
                    // total do not alter moResult.
                    moStopResult = new PeakBestFitResult();
                    moStopResult.MoveAngle = new Angle2d(moResult.MoveAngle);
                    moStopResult.MoveParalell = new Vector2d(moResult.MoveParalell);
                }
                else
                {
                    // Later steps are added component by component, so the angle, X and Z of
                    // moStopResult are running sums of every step.
                    moStopResult.MoveAngle.Angle += moResult.MoveAngle.Angle;
                    moStopResult.MoveParalell.X += moResult.MoveParalell.X;
                    moStopResult.MoveParalell.Z += moResult.MoveParalell.Z;
                }

            }

            // A 1 ms pause after each progress report.
            System.Threading.Thread.Sleep(1);

        }


        /// <summary>
        /// 計算履歴のキーとなる名称
        /// ContAnaログ管理ファイルのログIDと結び付いていること
        /// </summary>

        public override string InfoLogId
        {
            get { return "I0119000"; }
        }

        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer holds exactly one input, replacing any earlier one, and the target form
            // follows that input's form number.
            CalcPointBuffer.Clear();
            CalcPointBuffer.Add(obj);
            TargetFormNumber = obj.FormNumber;

        }

        public override IRPoint2d ReservedViewPoint
        {
            get
            {
                // No reserved view point is supplied for this step.
                return null;
            }
        }

        #region 要素アイテム Undo Redo 処理
        /// <summary>
        /// 原点設定アイテムの計算結果を得られたら
        /// </summary>
        public override bool IsAddCalcResult
        {
            get
            {
                //成功可否に関係なく許可(Redo可否のため)
                return true;
            }
        }
        /// <summary>
        /// Undo対応
        /// </summary>
        public override bool IsUndo
        {
            get
            {
                //対応(Undo可否のため)
                return true;
            }
        }

        /// <summary>
        /// Undoコマンド生成
        /// </summary>
        /// <param name="oFrameContAna"></param>
        /// <returns></returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            // Without a result object no undo command is made; otherwise the command wraps this
            // process and its frame.
            if (moResult == null)
            {
                return null;
            }

            var Command = new CommandBestFitElement(oFrameContAna, this);

            return Command;
        }
        #endregion

        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // A change in the base settings alone is enough to require recalculation; otherwise
            // the conditions are compared.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            // The cast throws for any other process type, so obj must also be an aspheric best
            // fit.
            var oElement = (CalcAsphereBestFit)obj;


            if (AsphereBestFitCond.RecalcCondCheck(oElement.AsphereBestFitCond))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 計算結果の上書き
        /// TIMS-413よりベストフィットは固定
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 輪郭用のオプションチェック
        /// </summary>
        /// <param name="oDocumentOption"></param>
        internal override void CheckContOption(SysCond.OptionManage.CheckDocumentOption oDocumentOption)
        {
            //輪郭の場合は、輪郭オプション
            if (!SysCond.OptionManage.OptionManager.IsContour(SysCond.OptionManage.E_Option_ContAna.Calculation))
            {
                // The calculation option is recorded as required whenever the contour check for it
                // returns false.
                oDocumentOption.Add(SysCond.OptionManage.E_Option_ContAna.Calculation);
            }
        }

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1611050100;
            }
        }
    }
}
