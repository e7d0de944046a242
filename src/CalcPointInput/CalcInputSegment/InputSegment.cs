/*
 * Implements an input mode that picks one form point, either by a mouse click or by a coordinate
 * typed into a calculator dialog, and records the design segment found for that point. Both
 * MouseDown and Calculator locate the point. In standard mode MouseDown searches inside the cursor
 * input band, while limitless searches return a candidate list in moPointArray. When there is more
 * than one candidate, SelectMode is switched on and the next click or typed value picks among
 * them. Once a single point is chosen, GetSegmentPoint stores the segment's start and end indices
 * and OnCalcPointAdd is raised. CreateResult builds an InputSegmentResult from the three stored
 * indices and their form points, so it depends on GetSegmentPoint having run; the candidate list,
 * the active index and the segment bounds are instance state shared across these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputSegment
{
    /// <summary>
    /// セグメント演算
    /// </summary>
    /// <created>2014,08,19</created>
    /// <updated>2014,08,19</updated>
    public class InputSegment : CalcPointInputType 
    {
        /// <summary>
        /// セグメントインデックス配列
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        private List<int> moPointArray;

        /// <summary>
        /// 選択したインデックス
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        private int miActivePoint;

        /// <summary>
        /// セグメント開始インデックス
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        private int miActiveStartPoint;

        /// <summary>
        /// セグメント終了インデックス
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        private int miActiveEndPoint;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">フレームコントロールオブジェクト</param>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public InputSegment(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }

        /// <summary>
        /// マウスポインタのカーソルのタイプを設定
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override E_CursorType MousePointerType
        {
            // Standard mode always shows the select cursor for the current direction, even in
            // SelectMode. In limitless mode, SelectMode shows the normal cursor while candidates
            // are picked; otherwise the limitless cursor for the direction is shown.
            get
            {
                if (this.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical)
                {
                    if (this.CursorStandardLimitless == E_CursorStandardLimitless.Standard)
                    {
                        return E_CursorType.SelectVertical;
                    }
                    else if (this.SelectMode)
                    {
                        return E_CursorType.Normal;
                    }
                    else
                    {
                        return E_CursorType.LimitlessVertical;
                    }
                }
                else
                {
                    if (this.CursorStandardLimitless == E_CursorStandardLimitless.Standard)
                    {
                        return E_CursorType.SelectHorizontal;
                    }
                    else if (this.SelectMode)
                    {
                        return E_CursorType.Normal;
                    }
                    else
                    {
                        return E_CursorType.LimitlessHorizontal;
                    }
                }
            }
        }

        /// <summary>
        /// 計算機処理(手入力演算)の対象となるかどうかを設定
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override bool IsCalculator
        {
            get
            {
                // Typed input is offered only in limitless mode, which matches Calculator's use of
                // SearchFormPointLimitless.
                if (this.CursorStandardLimitless == E_CursorStandardLimitless.Limitles)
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
        /// 垂直基準認識バンド制御の対象となるかどうかを設定
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override bool IsCursorVerticalHorizontal
        {
            get
            {
                // Both the vertical/horizontal switch and the standard/limitless switch apply to
                // this mode, since MousePointerType and both searches depend on them.
                return true;
            }
        }

        /// <summary>
        /// 基準認識バンド/リミットレス制御の対象となるかどうかを設定
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override bool IsCursorStandardLimitless
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// カーソル位置移動対応の有無を設定
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override bool IsMove
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// アンドゥの対象となるかどうかを設定
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override bool IsUndo
        {
            get
            {
                // Undo is offered only while candidates are being picked; Undo below leaves
                // SelectMode and clears the menu check but keeps the candidate list and indices.
                if (this.SelectMode)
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
        /// 描画処理
        /// </summary>
        /// <param name="obj">吹き出しコントロールを描画するオブジェクト</param>
        /// <param name="eLayer">対象レイヤ</param>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // Marks every candidate in CandidacyColor. moPointArray is filled only by the
            // limitless searches, and IsDraw limits calls to SelectMode, which this class sets
            // only right after such a search returned more than one candidate.
            foreach (int index in this.moPointArray)
            {
                obj.DrawCalcPoint(eLayer, ContAnaManager.FormDataManager.SelectFormPoint(index), this.SelectMark, this.CandidacyColor);
            }
        }

        /// <summary>
        /// Drawメソッドを呼び出すかどうかを設定
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override bool IsDraw
        {
            get
            {
                if (this.SelectMode)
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
        /// 演算器の説明文に対応するリソースキーの取得
        /// </summary>
        /// <returns>リソースキーの文字列</returns>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override string ExplanationResKey
        {
            get
            {
                // While SelectMode is on, the explanation text switches to the candidate-pick
                // message.
                if (this.SelectMode)
                {
                    return "Res_InputForm_FoundMultiPoint_Explanation";
                }
                else
                {
                    return "Res_InputForm_InputSegment_Explanation";
                }
            }
        }

        /// <summary>
        /// 結果オブジェクトを作成
        /// </summary>
        /// <returns>結果オブジェクト</returns>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override CalcPointInputTypeResult CreateResult()
        {
            // All three points come from the currently selected form, looked up by the active
            // index and by the segment bounds that GetSegmentPoint set; the raw indices and the
            // cursor direction are passed along as well.
            return new InputSegmentResult(this.FrameContAna, this.CursorVerticalHorizontal, this.FrameContAna.ContAnaManager.FormDataManager.FormPoint(this.FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, this.miActivePoint), this.FrameContAna.ContAnaManager.FormDataManager.FormPoint(this.FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, this.miActiveStartPoint), this.FrameContAna.ContAnaManager.FormDataManager.FormPoint(this.FrameContAna.ContAnaManager.FormDataManager.SelectFormNumber, this.miActiveEndPoint), this.miActivePoint, this.miActiveStartPoint, this.miActiveEndPoint);
        }

        /// <summary>
        /// 計算機演算の入力
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override void Calculator()
        {
            // デザインデータを取得
            DesignProfileInfo oDesignProfileInfo = ContAnaManager.FormDataManager.DesignProfileInfo();
            // Without design data no segment can be looked up, so the method throws before the
            // dialog is shown.
            if (oDesignProfileInfo == null)
            {
                throw new ArgumentException(String.Format("No such form data!"), "iFormNumber");
            }

            // 入力画面の生成
            double dValue;
            // The dialog asks for an X value in vertical mode and a Z value in horizontal mode,
            // each checked by its own CheckDouble type.
            if (this.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical)
            {
                CheckDoubleXMinusLimitToPlusLimit oCheckData = new CheckDoubleXMinusLimitToPlusLimit(0.0);
                CheckDoubleCalculator moCalculatorForm = new CheckDoubleCalculator();
                moCalculatorForm.InitData(oCheckData, "Res_CalcPointInput");

                DialogResult oResult = moCalculatorForm.DisplayCalculator();
                // The typed value is relative to the cursor origin, and adding the origin's X
                // makes it absolute: 2.5 typed with origin X 10.0 gives 12.5.
                if (oResult == DialogResult.OK)
                {
                    // カーソル原点からのX座標値を相対座標に変換
                    dValue = oCheckData.Data + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.X;
                }
                else
                {
                    // Cancelling the dialog returns with every field and mode unchanged.
                    return;
                }
            }
            else
            {
                CheckDoubleZMinusLimitToPlusLimit oCheckData = new CheckDoubleZMinusLimitToPlusLimit(0.0);
                CheckDoubleCalculator moCalculatorForm = new CheckDoubleCalculator();
                moCalculatorForm.InitData(oCheckData, "Res_CalcPointInput");

                DialogResult oResult = moCalculatorForm.DisplayCalculator();
                if (oResult == DialogResult.OK)
                {
                    // カーソル原点からのZ座標値を相対座標に変換
                    dValue = oCheckData.Data + FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.Z;
                }
                else
                {
                    return;
                }
            }

            // 絶対位置を求める
            Point2d oClickPoint = null;
            // Only the typed axis carries the value and the other coordinate is 0.0, so the
            // vertical example above becomes (12.5, 0.0), while horizontal gives (0.0, value).
            if (this.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical)
            {
                oClickPoint = new Point2d(dValue, 0.0);
            }
            else
            {
                oClickPoint = new Point2d(0.0, dValue);
            }

            // In SelectMode the typed position picks one entry from the candidate list found
            // earlier and ends the pick.
            if (this.SelectMode)
            {
                // 候補リストから選択
                this.miActivePoint = ContAnaManager.SelectFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, this.moPointArray);

                // 選択モードの解除
                this.SelectMode = false;
            }
            else
            {
                // Searches in the current cursor direction. With no match a message is shown and
                // the method stops; with several matches a message is shown and SelectMode is
                // switched on; a single match becomes the active point.
                this.moPointArray = ContAnaManager.SearchFormPointLimitless(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, this.CursorVerticalHorizontal);
                if (this.moPointArray.Count == 0)
                {
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120801");
                    return;
                }
                else if (this.moPointArray.Count > 1)
                {
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");
                    this.SelectMode = true;
                }
                else
                {
                    this.miActivePoint = this.moPointArray[0];
                }
            }

            // While picking, the menu, the drawing and the comment are refreshed, and the segment
            // lookup waits until a single point is chosen.
            if (this.SelectMode)
            {
                // ツールバー更新
                base.OnMenuUpdate();

                // 画面描画
                base.OnCalcPointDraw();

                // コメント設定
                base.OnChangeComment();

                return;
            }

            // セグメント開始、終了座標取得

            this.GetSegmentPoint(oDesignProfileInfo, this.miActivePoint);

            // Raised only after GetSegmentPoint has set the segment bounds that CreateResult
            // reads.
            base.OnCalcPointAdd();
        }

        /// <summary>
        /// 演算結果の変更が可能かどうかを取得
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        protected override bool IsLastResultModificationOk
        {
            get
            {
                // Adds nothing to the base behaviour.
                return base.IsLastResultModificationOk;
            }
        }

        /// <summary>
        /// マウスの左ボタン制御
        /// </summary>
        /// <param name="oDisplayController">表示コントロールオブジェクト</param>
        /// <param name="oClickPoint">クリック位置</param>
        /// <param name="oCursorInputBand">基準認識バンド</param>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The base handling runs first; if IsLastResultModified is then true, the click goes
            // no further here.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            // 演算結果の変更が可能であるか否か
            if (this.IsLastResultModified)
            {
                return;
            }

            // デザインデータを取得
            DesignProfileInfo oDesignProfileInfo = ContAnaManager.FormDataManager.DesignProfileInfo();
            // Checked before any search, so a missing form throws even when the click would hit no
            // point.
            if (oDesignProfileInfo == null)
            {
                throw new ArgumentException(String.Format("No such form data!"), "iFormNumber");
            }

            // A click in SelectMode picks from the stored candidates, and then both the mode and
            // the context menu's candidate check are cleared.
            if (this.SelectMode)
            {
                // 候補リストから選択
                this.miActivePoint = ContAnaManager.SelectFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, this.moPointArray);

                // コンテキストメニューの選択チェックを解除
                // 候補選択モードにした項目をfalseにする
                ContAnaMenuTool.SetCandidateSelectMode = false;

                // 選択モードの解除
                this.SelectMode = false;
            }
            else if (this.CursorStandardLimitless == E_CursorStandardLimitless.Standard)
            {
                // CursorInputBandのリミット範囲内で演算対象となる格納インデックスを取得
                this.miActivePoint = ContAnaManager.SearchFormPoint(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, oCursorInputBand);

                // A -1 from SearchFormPoint ends the click without a result.
                if (this.miActivePoint == -1)
                {
                    return;
                }
            }
            else
            {
                // 候補を検索
                this.moPointArray = ContAnaManager.SearchFormPointLimitless(ContAnaManager.FormDataManager.SelectFormPointList(), oClickPoint, this.CursorVerticalHorizontal);
                // With no candidates the click is ignored silently, unlike Calculator, which shows
                // a message.
                if (this.moPointArray.Count == 0)
                {
                    // 対象となるポイントがなかった場合キャンセル扱いとする
                    return;
                }
                else if (this.moPointArray.Count > 1)
                {
                    // With several candidates a message is shown, SelectMode is switched on and
                    // the context menu's candidate-select item is checked to match.
                    TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0120800");

                    // 選択モードへ移行
                    this.SelectMode = true;

                    // コンテキストメニューの候補選択モードを選択状態にする
                    ContAnaMenuTool.SetCandidateSelectMode = true;
                }
                else
                {
                    this.miActivePoint = this.moPointArray[0];
                }
            }

            // Same deferral as in Calculator: refresh the menu, drawing and comment, then wait for
            // the picking click.
            if (this.SelectMode)
            {
                // ツールバー更新
                base.OnMenuUpdate();

                // 画面描画
                base.OnCalcPointDraw();

                // コメント設定
                base.OnChangeComment();

                return;
            }

            // セグメント開始、終了座標取得

            this.GetSegmentPoint(oDesignProfileInfo, this.miActivePoint);

            // 演算結果を演算結果履歴に反映
            base.OnCalcPointAdd();
        }

        /// <summary>
        /// 直前に入力した情報をクリア
        /// </summary>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        public override void Undo()
        {
            // 選択モードの解除
            this.SelectMode = false;
            // コンテキストメニューの選択チェックを解除
            // 候補選択モードにした項目をfalseにする
            ContAnaMenuTool.SetCandidateSelectMode = false;
        }

        /// <summary>
        /// セグメント開始点、終了点の取得
        /// </summary>
        /// <param name="oDesignProfileInfo">デザインデータ</param>
        /// <param name="iIndex"></param>
        /// <created>2014,08,19</created>
        /// <updated>2014,08,19</updated>
        void GetSegmentPoint(DesignProfileInfo oDesignProfileInfo, int iIndex)
        {
            // Looks up the design segment that SearchSegment returns for the chosen index; a null
            // result throws rather than leaving stale bounds.
            PFEvalSegmentInfo oDesignSegmentInfo = oDesignProfileInfo.SearchSegment(iIndex);
            if (oDesignSegmentInfo == null)
            {
                throw new ArgumentException(String.Format("No such form data!"), "iFormNumber");
            }

            this.miActiveStartPoint = oDesignSegmentInfo.SegmentStartPoint;
            this.miActiveEndPoint = oDesignSegmentInfo.SegmentEndPoint;

            // The start moves back one point when it is above 0, so the stored range also takes in
            // the point before the segment. A segment 5..9 gives 4..9, while a segment starting at
            // 0 stays at 0.
            if (this.miActiveStartPoint > 0)
            {
                this.miActiveStartPoint--;
            }
        }
    }
}
