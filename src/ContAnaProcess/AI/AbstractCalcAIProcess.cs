/*
 * Wraps a choice among several concrete calculations behind one process. A subclass stores the
 * input points, and its CalcTargetProcess turns them into a candidate list with an optional
 * default; DecideTargetProcess hands that list to the selection panel. When a candidate is picked,
 * SelectTarget builds a fresh instance as TargetProcess, gives it this wrapper's points and view
 * state, and can pre-calculate, preview or run it. Preview, pre-calculation and the collation and
 * dimension-line steps all go to the target, and members only a concrete calculation can answer
 * throw. SelectPanel must be assigned before points arrive, and a target before any delegated
 * call.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.JudgeElement;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.PerpendicularFoot;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CrossPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CenterPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ContactPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Perpendicular;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.CrossAngle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.XMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.XMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RMinPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse.Ellipse;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.MidLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Bisector;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ContactLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceCenter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceLong;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceShort;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference.AxisDiff;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI
{
    /// <summary>
    /// 実行可能処理の抽象クラス
    /// </summary>
    public abstract class AbstractCalcAIProcess : BaseContAnaProcess
    {
        #region フィールド

        /// <summary>
        /// 処理対象処理
        /// </summary>
        private IContAnaProcessExecute moTargetProcess;

        /// <summary>
        /// AI用選択フレーム
        /// </summary>
        private FrmAISelectProcess moFrmAiSelectProcess;

        #endregion

        #region プロパティ
        #region BaseContAnaProcessから継承

        /// <summary>
        /// 履歴として残ることが可能かどうか
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 処理結果前に表示されることが可能かどうか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点として認識されるかどうか
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 演算すべき座標を入力するか
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 実行可能かどうか
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Before a candidate is chosen the wrapper reports itself as not executable. Once
                // one is chosen, the target's own answer is passed through unchanged.
                if (moTargetProcess == null)
                {
                    return false;
                }

                return moTargetProcess.IsExecute;
            }
        }

        /// <summary>
        /// スケール変更可かどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// 演算結果のリストに追加するかどうか
        /// </summary>
        public override bool IsAddCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// Undo可能かどうか
        /// </summary>
        public override bool IsUndo
        {
            get { return true; }
        }

        /// <summary>
        /// 入力された座標を処理に入力する
        /// </summary>
        /// <param name="obj">入力された座標</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The subclass decides how the point enters the buffer, by appending or by replacing.
            // The old target is then dropped because it was chosen for the old input. The
            // candidates are rebuilt so the panel offers what fits the new input. Until the user
            // picks again, IsExecute and HasMultiResult report false.
            this.AddCalcPointReal(obj);
            
            if(this.moTargetProcess != null)
            {
                this.moTargetProcess = null;
            }

            this.DecideTargetProcess();
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="oResultDrawControl">描画用コントロール</param>
        /// <param name="eLayer">レイヤー</param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // Just before drawing, the target's manager, coordinate mode and form coordinates are
            // refreshed from this wrapper. This way a target chosen earlier still draws with the
            // current view settings. A target must be set when this runs.
            this.CopyInfoForTarget();
            this.moTargetProcess.Preview(oResultDrawControl, eLayer);
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="oResultDrawControl">描画用コントロール</param>
        /// <param name="eLayer">レイヤー</param>
        public override void PreviewResult(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // This does the same refresh as Preview before the target draws its result, and it
            // also needs a target to be set.
            this.CopyInfoForTarget();
            this.moTargetProcess.PreviewResult(oResultDrawControl, eLayer);
        }

        /// <summary>
        /// 事前演算
        /// </summary>
        public override void PreCalc()
        {
            // The call is passed on as it is. SelectTarget calls the target's PreCalc directly, so
            // this path only serves callers that go through the wrapper.
            this.moTargetProcess.PreCalc();
        }

        /// <summary>
        /// Undo
        /// </summary>
        public override void CalcPointUndo()
        {
            // The preview is hidden first because the points it was drawn from are about to
            // change. After the undo, the shortened buffer is copied into the target, if there is
            // one, so both hold the same points. The candidate list is not rebuilt here.
            this.PreviewVisibled = false;
            this.CalcPointBuffer.Undo();
            this.CopyCalcPointBuffer();
        }

        /// <summary>
        /// 複数要素かどうか
        /// </summary>
        public override bool HasMultiResult
        {
            get
            {
                if (moTargetProcess == null)
                {
                    return false;
                }
                return moTargetProcess.HasMultiResult;
            }
        }

        /// <summary>
        /// 連携情報の初期化処理
        /// </summary>
        public override void InitCollationInfo()
        {
            // The collation and dimension-line initialisation below are delegated directly, and
            // both need a target to be set.
            this.moTargetProcess.InitCollationInfo();
        }

        /// <summary>
        /// DimensionLine描画情報初期化
        /// </summary>
        public override void InitDimensionLinePosition()
        {
            moTargetProcess.InitDimensionLinePosition();
        }

        /// <summary>
        /// 詳細更新
        /// </summary>
        /// <param name="tFrmConditionview">条件設定フレーム表示</param>
        public override void UpdateCond(bool tFrmConditionview)
        {
            // Candidates are recomputed only when the condition frame is not being shown. With
            // true nothing happens.
            if (!tFrmConditionview)
            {
                //更新時は処理の決定する
                this.DecideTargetProcess();
            }
        }

		/// <summary>
		/// AI処理かどうか
		/// </summary>
		public override bool IsAI
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// 結果がある場合には再演算をする
        /// </summary>
        public override void ClearPreResult()
        {
            // The target drops its pre-result first. The candidates are then recomputed from the
            // current points and sent to the panel again, while the current target stays selected.
            moTargetProcess.ClearPreResult();
            DecideTargetProcess();
        }

        #endregion

        #region BaseContAnaProcessで実装未定だったもの

        /// <summary>
        /// 演算結果を保存するために使用するKey
        /// </summary>
        public override string ReskeyContAnaGroupName
        {
            // The wrapper has no result group, log id or condition tree of its own. Reading this
            // or the other throwing members on the wrapper raises ApplicationException, so these
            // answers have to come from TargetProcess.
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.ReskeyContAnaGroupName"); }
        }

        /// <summary>
        /// ログ出力に使用するId
        /// </summary>
        public override string InfoLogId
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.InfoLogId"); }
        }

        #endregion

        #region FrameContAnaProcessInfoで実装されていないもの

        /// <summary>
        /// 条件情報セット
        /// </summary>
        /// <param name="oList">条件情報格納コレクション</param>
        public override void CondTreeNode(CondTreeNodeList oList)
        {
            throw new ApplicationException("Program Error AbstractCalcAiProcess.CondTreeNodeList");
        }

        #endregion

        #region IContAnaProcessExecuteで実装したもの
        #region 実装していないメソッド

        /// <summary>
        /// 演算処理
        /// </summary>
        protected override void Execute()
        {
            // Calling Execute on the wrapper always throws, so the actual calculation belongs to
            // the chosen target.
            throw new ApplicationException("Program Error AbstractCalcAiProcess.Execute");
        }

        #endregion

        #region 実装していないプロパティ

        /// <summary>
        /// 履歴を生成する時のコマンド取得
        /// </summary>
        /// <param name="oFrameContAna">レーザー測長画面</param>
        /// <returns>履歴に登録するコマンド(どうやっても作ることが不可能だったらnull)</returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna)
        {
            throw new ApplicationException("Program Error AbstractCalcAiProcess.CreateUndoCommand");
        }

        /// <summary>
        /// 処理結果表示の出力形式
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.ResultOutputType"); }
        }

        /// <summary>
        /// 詳細meniuを変更可能かどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.IsChangeCalcCondMenu"); }
        }

        /// <summary>
        /// 再演算実行が可能かどうか
        /// </summary>
        public override bool IsRecalcExecuteMenu
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.IsRecalcExecuteMenu"); }
        }

        /// <summary>
        /// 演算結果削除が可能かどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.IsDeleteCalcDataMenu"); }
        }

        /// <summary>
        /// 測定結果取得リスト
        /// </summary>
        public override List<IResultParamData> ResultParameterList
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.ResultParameterList"); }
        }

        /// <summary>
        /// ラベルタイプ
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.LabelType"); }
        }

        /// <summary>
        /// 『表示条件』設定項目が表示されるかどうか
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.IsDisplayCondVisible"); }
        }

        /// <summary>
        /// 『再演算条件』設定項目が表示されるかどうか
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.IsRecalcCondVisible"); }
        }

        /// <summary>
        /// AIで使用する要素種類を取得する
        /// </summary>
        public override E_ElementRecallType ElementRecallType
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.ElementRecallType"); }
        }

        /// <summary>
        /// 連携情報表示かどうか
        /// </summary>
        public override bool IsFrameResultVisible
        {
            get { throw new ApplicationException("Program Error AbstractCalcAiProcess.IsFrameResultVisible"); }
        }

        /// <summary>
        /// 処理の情報破棄を行うしないかどうか
        /// </summary>
        public override void DataClear()
        {
            throw new ApplicationException("Program Error AbstractCalcAiProcess.DataClear");
        }

        #endregion
        #endregion
        #endregion

        #region メソッド

        /// <summary>
        /// 処理情報をコピー
        /// </summary>
        private void CopyCalcPointBuffer()
        {
            // Without a target this does nothing. Otherwise the wrapper's input points are copied
            // into the target's buffer, so the target calculates from the same input the user gave
            // the wrapper.
            if (this.TargetProcess != null)
            {
                this.TargetProcess.CalcPointBuffer.Copy(this.CalcPointBuffer);
            }
        }

        /// <summary>
        /// 演算可能処理の決定
        /// </summary>
        private void DecideTargetProcess()
        {
            //演算可能処理を検索する
            CalcAIAvailableProcess oAvailableList = this.CalcTargetProcess();

            //フレームに情報の初期化をする
            this.moFrmAiSelectProcess.InitData(oAvailableList);
        }

        /// <summary>
        /// ターゲット処理に情報のコピー
        /// </summary>
        private void CopyInfoForTarget()
        {
            //ターゲット処理に項目のコピー
            this.moTargetProcess.ContAnaManager = this.ContAnaManager;
            // This copy runs whenever a target is assigned and before every preview. That keeps
            // the target's coordinate mode in step with the wrapper's.
            this.moTargetProcess.CoordinateMode = this.CoordinateMode;
            // The form coordinates are passed by calling Copy on the target's own object rather
            // than by sharing this wrapper's reference.
            this.moTargetProcess.FormCoordinateInfo.Copy(this.FormCoordinateInfo);
        }
        #endregion

        #region 追加プロパティ
        #region フレームで使用すると思われるのもの

        /// <summary>
        /// 処理対象処理
        /// </summary>
        [XmlIgnore]
        public IContAnaProcessExecute TargetProcess
        {
            get
            {
                return moTargetProcess;
            }
            protected set
            {
                // Assigning a target immediately copies the manager and coordinate state into it.
                // The value must not be null, because that copy dereferences it.
                moTargetProcess = value;
                this.CopyInfoForTarget();
            }
        }

        /// <summary>
        /// 項目選択フォーム
        /// </summary>
        public FrmAISelectProcess SelectPanel
        {
            get
            {
                return moFrmAiSelectProcess;
            }
            set
            {
                // Every rebuilt candidate list is sent to this panel. It must be assigned before a
                // point is added, ClearPreResult runs or UpdateCond(false) is called, since
                // DecideTargetProcess uses it without a check.
                moFrmAiSelectProcess = value;
            }
        }

        #endregion
        #endregion

        #region 追加メソッド
        #region フレームで使用するもの

        /// <summary>
        /// AI処理選択
        /// </summary>
        /// <param name="oProcess">処理</param>
        public void SelectTarget(IContAnaProcessExecute oProcess, bool tPreCalc)
        {
            //処理作成
            this.TargetProcess = oProcess.CreateContAnaProcess();
            //処理前の実行
            this.TargetProcess.BeforeAICalcProcess();
            //条件設定フレーム表示切替
            ContAnaManager.OnShowFrmConditionviewEvent(TargetProcess);
            //処理の中での足りない情報の作成
            this.CopyCalcPointBuffer(); 

            // By now a fresh instance has been made from oProcess.CreateContAnaProcess, so the
            // candidate object itself is left as it was. The setter copied the view state into it,
            // BeforeAICalcProcess prepared it, the condition view switched to it and the points
            // were copied in. With tPreCalc the target is also pre-calculated and possibly
            // previewed.
            if (tPreCalc)
            {
                // A single result is previewed at once, and the dimension lines are laid out from
                // it. Several results leave the preview hidden.
                try
                {
                    //ターゲット処理の実行
                    this.TargetProcess.PreCalc();
                     
                    //複数結果と判断
                    if(!TargetProcess.HasMultiResult)
                    {
                        //単一結果の場合は表示
                        this.PreviewVisibled = true;

                        //プレビューの情報がそろったからDimensionLine最適化
                        ContAnaManager.InitDimensionLine();
                    }
                    else
                    {
                        //複数結果の場合はPreview表示しない
                        this.PreviewVisibled = false;
                    }
                }
                catch (TimsErrorException)
                {
                    // A TimsErrorException from pre-calculation is caught here. The target stays
                    // selected but nothing is previewed. Other exceptions still propagate.
                    this.PreviewVisibled = false;
                }
                finally
                {
                    // This refresh runs after success, after a caught error and before any other
                    // exception leaves. The display therefore follows the final PreviewVisibled.
                    this.ContAnaManager.RefreshPreview();
                }
            }

            //AI処理をした時の後に計算するもの
            if(this.IsExecuteWhenSelect)
            {
                // Subclasses that return true for IsExecuteWhenSelect run the target right after
                // it is chosen. Candidate-selection mode is switched off, input moves to the next
                // point, the input panel buttons are enabled and execution is requested, in that
                // order. This happens even if pre-calculation failed or was skipped.
                ContAnaMenuTool.SetCandidateSelectMode = false;
                this.ContAnaManager.OnNextPointInput();
                this.ContAnaManager.OnInputPanelButtonEnable();
                this.ContAnaManager.OnExecuteProcess();
            }
        }

        public void ExecuteCalc()
        {
            // This asks the manager to execute without any of the preparation that SelectTarget
            // does first.
            this.ContAnaManager.OnExecuteProcess();
        }

        /// <summary>
        /// 計算する要素を選択したいかどうか
        /// </summary>
        public abstract bool IsExecuteWhenSelect { get; }
        #endregion

        #region 継承先で実装するもの
        /// <summary>
        /// 座標の追加
        /// </summary>
        /// <param name="obj">登録するもの</param>
        protected abstract void AddCalcPointReal(CalcPointInputTypeResult obj);
        
        /// <summary>
        /// 演算処理の決定
        /// </summary>
        /// <returns>演算可能処理リスト</returns>
        protected abstract CalcAIAvailableProcess CalcTargetProcess();

        #endregion
        #endregion
    }

    /// <summary>
    /// 演算可能処理情報
    /// </summary>
    public class CalcAIAvailableProcess
    {
        /// <summary>
        /// 演算可能処理リスト
        /// </summary>
        private readonly List<IContAnaProcessExecute> moList = new List<IContAnaProcessExecute>();

        /// <summary>
        /// 演算可能処理リスト取得
        /// </summary>
        public List<IContAnaProcessExecute> AvailableList
        {
            // The list is created once and handed out by reference, so producers fill it in place
            // and it is never replaced.
            get { return moList; }
        }

        /// <summary>
        /// 選択中の処理
        /// </summary>
        private IContAnaProcessExecute moSelectObject;

        /// <summary>
        /// 選択中の処理取得
        /// </summary>
        public IContAnaProcessExecute SelectObject
        {
            // This is the default candidate for the panel. It stays null unless the producer sets
            // it, and CalcAITwoElement never does.
            get { return moSelectObject; }
            set { moSelectObject = value; }
        }
    }
}
