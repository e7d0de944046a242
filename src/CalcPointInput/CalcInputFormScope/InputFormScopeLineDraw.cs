/*
 * Collects a measurement range on the collation graph as a start and an end measurement-point
 * index, picked either by clicking the graph or by typing a value into a calculator dialog. A
 * three-state input mode drives both paths the same way. In First, the picked point becomes the
 * start index and the mode moves to Last. In Last, the picked point becomes the end index, the
 * mode moves to End and OnCalcPointAdd is called. In End, each further pick calls OnCalcPointAdd
 * again without changing the stored indices. While in Last, the start point is drawn, can be
 * stepped with MoveBefore or MoveBack, and Undo returns to First. CreateResult packs the two
 * indices into an InputFormScopeLineDrawResult.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Log;

using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.CadConvert;

using Brasanor.Selrazo.Tims.Dtp;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
    /// <summary>
    /// InputFormScopeLineDraw.cs
    /// ３ライン描画範囲入力のクラスを提供します。
    /// </summary>
    public class InputFormScopeLineDraw : CalcPointInputType
    {

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna"> 解析画面 </param>
        public InputFormScopeLineDraw(FrameContAna oFrameContAna) : base(oFrameContAna)
        {
        }

        #endregion

        #region プロパティ処理

        /// <summary>
        /// マウスカーソル
        /// </summary>
        public override E_CursorType MousePointerType
        {
            // The same point-select cursor is used in every input mode.
            get { return E_CursorType.CollationFormPointSelect; }
        }

        /// <summary>
        /// 計算機の表示
        /// </summary>
        public override bool IsCalculator
        {
            // True offers the calculator dialog, whose entered value is handled in Calculator
            // exactly like a click.
            get { return true; }
        }

        /// <summary>
        /// 移動方法
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            // False: the vertical/horizontal cursor direction does not apply to this input, so
            // CreateResult passes no direction.
            get { return false; }
        }

        /// <summary>
        /// カーソルの移動方向の制限
        /// </summary>
        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        /// <summary>
        /// 移動、元に戻すの有無
        /// </summary>
        public override bool IsMove
        {
            get
            {
                // Stepping is offered only in Last mode, after a start point is picked and before
                // the end point; MoveBefore and MoveBack step the start index.
                if(meInputMode == E_InputMode.Last)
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
        /// 移動、元に戻すの有無
        /// </summary>
        public override bool IsUndo
        {
            get
            {
                // Undo is offered only in Last mode, where it drops back to First so the next pick
                // sets a new start point.
                if(meInputMode == E_InputMode.Last)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region 描画処理

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="obj"> 解析結果を描画するオブジェクト </param>
        /// <param name="eLayer"> 描画レイヤ </param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Marks the picked start index; IsDraw reports true only in Last mode, so the mark is
            // meant for the time between the first and second pick.
            obj.DrawCollationCalcPoint(eLayer, miStartIndex, SelectMark, SelectColor);
        }

        /// <summary>
        /// 描画処理の有無
        /// </summary>
        public override bool IsDraw
        {
            get
            {
                if(meInputMode == E_InputMode.Last)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region 計測範囲指定子説明処理

        /// <summary>
        /// 計測範囲指定子説明
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // First asks for the start point; Last and End both show the end-point prompt.
                if(meInputMode == E_InputMode.First)
                {
                    return "Res_InputFormScope_InputStart_Explanation";
                }
                else
                {
                    return "Res_InputFormScope_InputEnd_Explanation";
                }
            }
        }

        #endregion

        #region 変数定義

        /// <summary>
        /// アクティブ点
        /// </summary>
        private int miActivePoint = 0;

        /// <summary>
        /// 計測開始計測点
        /// </summary>
        private int miStartIndex = 0;

        /// <summary>
        /// 計測終計測点
        /// </summary>
        private int miEndIndex = 0;

        /// <summary>
        /// 計測点入力モード
        /// </summary>
        private E_InputMode meInputMode = E_InputMode.First;

        #endregion

        #region 解析結果生成

        /// <summary>
        /// 解析結果生成
        /// </summary>
        /// <returns> 解析結果 </returns>
        public override CalcPointInputTypeResult CreateResult()
        {
            // Both indices go into the result; miEndIndex is still 0 until a pick in Last mode
            // sets it, and Undo does not reset either index.
            return new InputFormScopeLineDrawResult(
                            FrameContAna, miStartIndex, miEndIndex);
        }

        #endregion




        #region マウス処理

        /// <summary>
        /// 前へ移動
        /// </summary>
        /// <returns>
        /// 実行可否
        /// </returns>
        public override bool MoveBefore()
        {
            // The search works on a copy, so when BeforeSearchIteractionPoint returns false the
            // start index, drawing and menu stay as they were.
            int iStepPoint = miStartIndex;
            if(ContAnaManager.BeforeSearchIteractionPoint(ref iStepPoint))
            {
                // Start and active point move together, so the drawn mark (from the start index)
                // and GetSelectPoint (from the active point) show the same point.
                this.miStartIndex = iStepPoint;
                this.miActivePoint = iStepPoint;
                this.OnCalcPointDraw();
                this.OnChangeComment();
                // Refreshes the menu and toolbar state after the step.
                ContAnaMenuTool.OnInputCalcPointStateEvent();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 戻る
        /// </summary>
        /// <returns> 実行可否 </returns>
        public override bool MoveBack()
        {
            // Same as MoveBefore, stepping the other way through BackSearchIteractionPoint.
            int iStepPoint = miStartIndex;
            if(ContAnaManager.BackSearchIteractionPoint(ref iStepPoint))
            {
                this.miStartIndex = iStepPoint;
                this.miActivePoint = iStepPoint;
                this.OnCalcPointDraw();
                this.OnChangeComment();
                ContAnaMenuTool.OnInputCalcPointStateEvent();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void Undo()
        {
            // Only the mode goes back; the stored start and end indices remain and are overwritten
            // by the next picks.
            meInputMode = E_InputMode.First;
            // Clears the flag that the First case sets to true.
            ContAnaMenuTool.SetFormScopeLastMode = false;
        }

        /// <summary>
        /// 計測点計算機を表示
        /// </summary>
        public override void Calculator()
        {
            // チェッククラス
            CheckDoubleNumber0ToPlusLimit oCheckData = new CheckDoubleNumber0ToPlusLimit(0);

            // oCheckData receives the value typed into the calculator; its Data is read only after
            // the dialog returns OK.
            CheckDoubleCalculator oCalcForm = new CheckDoubleCalculator();
            oCalcForm.InitData(oCheckData, "Res_CalcPointInput");

            // Cancelling the dialog leaves the mode and all indices unchanged.
            if(oCalcForm.DisplayCalculator() != DialogResult.OK)
            {
                return;
            }

            // The entered value is cast to int, which truncates toward zero, e.g. 12.7 becomes 12
            // before the index search.
            int iCheckInput = (int)oCheckData.Data;

            //最終計測結果では変更できない
            if(IsLastResultModified)
            {
                return;
            }

            //解析用計測点のインデックスを求める
            miActivePoint = ContAnaManager.SearchIteractionPointIndex(iCheckInput);
            // -1 means no analysis point matches the value; an information message is shown and
            // the mode stays as it was.
            if(miActivePoint == -1)
            {
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120801");
                return;
            }


            // Same three-step handling as MouseDown, so a typed value and a click can be mixed,
            // e.g. start by click and end by calculator.
            switch(this.meInputMode)
            {
                case E_InputMode.First:

                    this.meInputMode = E_InputMode.Last;
                    // Sets the flag that Undo clears again.
                    ContAnaMenuTool.SetFormScopeLastMode = true;

                    this.miStartIndex = this.miActivePoint;
                    // OnMenuUpdate runs after the mode is already Last, so anything it reads from
                    // IsMove or IsUndo sees true.
                    OnMenuUpdate();
                    this.OnCalcPointDraw();
                    this.OnChangeComment();

                    break;

                case E_InputMode.Last:

                    // The mode moves to End before OnCalcPointAdd, so the state is End while the
                    // result is being added.
                    this.meInputMode = E_InputMode.End;
                    this.miEndIndex = this.miActivePoint;

                    this.OnCalcPointAdd();

                    break;

                case E_InputMode.End:

                    // The stored indices are not changed here; only miActivePoint holds the new
                    // point, and the result is added again.
                    this.OnCalcPointAdd();

                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// マウス処理（マウスが押された時）
        /// </summary>
        /// <param name="oDisplayController"> 操作対象の画面 </param>
        /// <param name="oClickPoint"> クリックされた座標値 </param>
        /// <param name="oCursorInputBand"> カーソル取り込み範囲 </param>
        [System.Security.Permissions.SecurityPermissionAttribute(
                 System.Security.Permissions.SecurityAction.LinkDemand, 
                 UnmanagedCode=true)]
        public override void MouseDown(IDisplayController oDisplayController,
                            IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // Base handling runs first, even when the last result cannot be modified. The click X,
            // in graph drawing units, is then divided by DrawLinePitchValue and cast to int for
            // the search, e.g. X 25.0 with a pitch of 2.0 gives 12.5, searched as 12.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            //最終計測結果では変更できない
            if(IsLastResultModified)
            {
                return;
            }

            // グラフ描画単位から実単位の値に変換
            double dConvertPitch = oClickPoint.X / ContAnaManager.FormDisplayCollationCond.DrawLinePitchValue;

            //解析用計測点のインデックスを求める
            //クリックした座標から一番近い配列の番号を得る
            miActivePoint = ContAnaManager.SearchIteractionPointIndex((int)dConvertPitch);
        
            //点が拾えない場合があるので、-1の時は終了する
            if(miActivePoint == -1)
            {
                // A click with no matching point is ignored without a message, unlike the
                // calculator path, which shows one.
                return;
            }


            // Same mode handling as in Calculator.
            switch(this.meInputMode)
            {
                case E_InputMode.First:

                    this.meInputMode = E_InputMode.Last;
                    ContAnaMenuTool.SetFormScopeLastMode = true;

                    this.miStartIndex = this.miActivePoint;
                    OnMenuUpdate();
                    this.OnCalcPointDraw();
                    this.OnChangeComment();

                    break;

                case E_InputMode.Last:

                    this.meInputMode = E_InputMode.End;
                    this.miEndIndex = this.miActivePoint;

                    this.OnCalcPointAdd();

                    break;

                case E_InputMode.End:

                    this.OnCalcPointAdd();

                    break;

                default:
                    break;
            }
        }

        #endregion


        #region 選択した点データ取得

        /// <summary>
        /// 描画への表示時の計測点座標を取得する
        /// X→指定したの計測点
        /// Z→周波数特性の計算結果
        /// </summary>
        internal override Point2d GetSelectPoint
        {
            get
            {
                Point2d oWork = new Point2d();
                // miActivePoint must lie within PointReturnDataList; it is 0 until a pick or step
                // sets it.
                PointReturnData oReturnData = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[miActivePoint];

                //マウスで指定した箇所の配列の番号を大体とする
                oWork.X = this.miActivePoint;
                // X is the point's index and Z the Deviation stored for it, e.g. active point 5
                // with a deviation of 0.02 gives (5, 0.02).
                oWork.Z = oReturnData.Deviation;

                return oWork;
            }
        }

        #endregion
    }
}
