/*
 * Input type that picks a design point on the line graph, either from a number typed into the
 * calculator dialog or from a mouse click. Both paths turn a line position into a point index with
 * SearchIteractionPointIndex and store it in miActivePoint. Nothing is taken when the last result
 * has been modified or when the search returns -1. Otherwise OnCalcPointAdd is called.
 * CreateResult later wraps the stored index in an InputFormPointLineDrawResult.
 */
using System.Security.Permissions;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;


namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    /// <summary>
    /// 設計値入力(Ld)
    /// </summary>
    public class InputFormPointLineDraw : CalcPointInputType
    {
        /// <summary>
        /// アクティブポイント
        /// </summary>
        private int miActivePoint;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">Frameコントロールコンテナ分析.</param>
        public InputFormPointLineDraw(FrameContAna oFrameContAna) :
                base(oFrameContAna)
        {
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// マウスポインタ種別
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get
            {
                // The calculator pointer matches IsCalculator returning true for this type.
                return E_CursorType.Calculator;
            }
        }

        /// <summary>
        /// 演算子 有無
        /// </summary>
        /// <returns>演算子 有無.</returns>
        public override bool IsCalculator
        {
            get
            {
                // Returns true, and Calculator below is implemented for this type, unlike in the
                // substantial-draw variant.
                return true;
            }
        }

        /// <summary>
        /// 縦横固定切り替えカーソル有無
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// リミットなし標準カーソル有無
        /// </summary>
        public override bool IsCursorStandardLimitless
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 移動 有無
        /// </summary>
        /// <returns>移動 有無.</returns>
        public override bool IsMove
        {
            get
            {
                // Moving, undo and drawing are all switched off for this input type by fixed false
                // values.
                return false;
            }
        }

        /// <summary>
        /// 取消 有無
        /// </summary>
        /// <returns>取消 有無.</returns>
        public override bool IsUndo
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 描画（未使用）
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// 描画 有無
        /// </summary>
        /// <returns>描画 有無.</returns>
        public override bool IsDraw
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 解説コメント リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_InputForm_InputPoint_Explanation";
            }
        }

        /// <summary>
        /// 入力結果作成
        /// </summary>
        /// <returns></returns>
        public override CalcPointInputTypeResult CreateResult()
        {
            // Uses miActivePoint as set by the most recent Calculator or MouseDown search.
            return new InputFormPointLineDrawResult(FrameContAna, this.miActivePoint);
        }

        /// <summary>
        /// 数値入力
        /// </summary>
        public override void Calculator()
        {
            // oNumber is handed to InitData and read back after OK, so it carries the value
            // entered in the dialog, starting from 0.
            CheckDoubleNumber0ToPlusLimit oNumber = new CheckDoubleNumber0ToPlusLimit(0);
            CheckDoubleCalculator oCheckDoubleCalculator = new CheckDoubleCalculator();

            oCheckDoubleCalculator.InitData(oNumber, "Res_CalcPointInput");

            DialogResult eDialogResult = oCheckDoubleCalculator.DisplayCalculator();
            // Cancelling or closing the dialog leaves miActivePoint unchanged.
            if (eDialogResult != DialogResult.OK)
            {
                return;
            }
            // The cast truncates toward zero, so for example 12.7 becomes line position 12.
            int iActiveIndex = (int)oNumber.Data;

            // This check runs after the dialog closes, so a value entered while the last result is
            // modified is dropped.
            if (this.IsLastResultModified)
            {
                return;
            }

            // The entered number is treated as a line position and mapped to a point index, where
            // -1 means no point was found.
            this.miActivePoint = ContAnaManager.SearchIteractionPointIndex(iActiveIndex);
            if (this.miActivePoint == -1)
            {
                // Unlike a click, a failed numeric entry is reported to the user through a message
                // dialog.
                TimsMessageBox.ShowInfomationDialog(
                        "Res_ContAna", "J0120801");
                return;
            }

            OnCalcPointAdd();
        }

        /// <summary>
        /// マウスダウン時の処理
        /// </summary>
        /// <param name="oDisplayController">描画Controlインターフェース</param>
        /// <param name="oClickPoint">クリックされた座標</param>
        /// <param name="oCursorInputBand">入力幅(カーソル入力値、項目名は取扱い注意)</param>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController,
            IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base handling runs first, before any check here.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            if (this.IsLastResultModified)
            {
                return;
            }

            // The click X is divided by DrawLinePitchValue and truncated. For example, X 25.0 with
            // a pitch of 10.0 gives line position 2.
            this.miActivePoint = ContAnaManager.SearchIteractionPointIndex(
                (int)(oClickPoint.X / this.ContAnaManager.FormDisplayCollationCond.DrawLinePitchValue));
            // A click that finds no point is ignored silently.
            if (this.miActivePoint == -1)
            {
                // 計測点を発見できない場合
                return;
            }

            // Reached only with a valid index stored in miActivePoint.
            OnCalcPointAdd();
        }
        #endregion
    }
}
