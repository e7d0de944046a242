/*
 * Lets the user pick one of a fixed set of calculated elements with the mouse. The constructor
 * stores clones of the given elements in a new list. MouseMove sets the selected index from a hit
 * search and requests a redraw, and Draw previews the element at that index on the selection
 * layer. MouseDown runs the same search and raises the result-select event only when an element
 * was hit. Undo steps the active process back and hands control to the next point input.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using System.Security.Permissions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputResultSelect
{
    /// <summary>
    /// 結果選択クラス
    /// </summary>
    public class InputResultSelect : CalcPointInputType
    {
        #region フィールドメンバー
        /// <summary>選択されている要素のインデックス</summary>
        private int miSelectIndex;

        /// <summary>算出要素</summary>
        private readonly List<CalcElement> moCalcElementList;

        #endregion

        #region プロパティメンバ
        /// <summary>選択されている要素のインデックス</summary>
        public int SelectIndex
        {
            get { return miSelectIndex; }
        }

        ///<summary>演算要素</summary>
        private List<CalcElement> CalcElementList
        {
            get { return moCalcElementList; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">メインフレーム</param>
        /// <param name="oCalcElementList">算出要素リスト</param>
        public InputResultSelect(FrameContAna oFrameContAna, List<CalcElement> oCalcElementList)
            : base(oFrameContAna)
        {
            // -1 means that no element is selected; Draw and MouseDown both test for it before
            // using the index.
            miSelectIndex = -1;
            moCalcElementList = new List<CalcElement>();

            // The list is new and holds clones, so later additions to or removals from the
            // caller's list do not affect this object.
            foreach (CalcElement orElement in oCalcElementList)
            {
                CalcElementList.Add((CalcElement)orElement.Clone());
            }
        }

        #endregion

        #region メソッドメンバ
        #region CalcPointInputType メンバ

        /// <summary>
        /// マウスカーソル設定
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get { return E_CursorType.Normal; }
        }

        /// <summary>演算式を行うかのフラグを取得する</summary>
        public override bool IsCalculator
        {
            get { return false; }
        }

        /// <summary>矩形選択の水平垂直モードを操作するかのフラグを取得する</summary>
        public override bool IsCursorVerticalHorizontal
        {
            get { return false; }
        }

        /// <summary>矩形選択の入力に比率を適用するかのフラグを取得する</summary>
        public override bool IsCursorStandardLimitless
        {
            get { return false; }
        }

        /// <summary>データの移動可能性を取得する</summary>
        public override bool IsMove
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 取り消し追加フラグ
        /// </summary>
        public override bool IsUndo
        {
            get { return true; }
        }

        /// <summary>
        /// 元に戻す実行
        /// </summary>
        public override void Undo()
        {
            // Undoes the last calculation point on the active process and clears its preliminary
            // result before the manager is asked for the next point input.
            FrameContAna.ContAnaManager.ActiveProcess.CalcPointUndo();
            FrameContAna.ContAnaManager.ActiveProcess.ClearPreResult();
            FrameContAna.ContAnaManager.OnNextPointInput();
        }

        /// <summary>
        /// 選択中の要素を選択レイヤにプレビュー描画する
        /// </summary>
        /// <param name="obj">バッファレイヤ描画処理を行うインターフェイス</param>
        /// <param name="eLayer">描画先レイヤ</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            // The range check rejects both -1 and any index past the end; the preview always goes
            // to the Selection layer in MultiSelectedColor, in line with IsSelectionDraw returning
            // true.
            if (SelectIndex >= 0 && SelectIndex < CalcElementList.Count)
            {
                CalcElementList[SelectIndex].SelectedPreview(obj, E_TargetLayer.Selection, MultiSelectedColor);
            }
        }

        /// <summary>
        /// フォーム結果描画をしない
        /// </summary>
        public override bool IsDraw
        {
            get { return false; }
        }

        /// <summary>
        /// 選択結果用レイヤに描画する
        /// </summary>
        internal override bool IsSelectionDraw
        {
            get { return true; }
        }

        #region マウスイベント用メソッド
       
        /// <summary>
        /// コントロール表示用キー名の取得
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_InputResultSelect_SelectResult_Explanation"; }
        }

        /// <summary>
        /// マウス押下時の処理
        /// </summary>
        /// <param name="oDisplayController">コントロールを制御をするインターフェース</param>
        /// <param name="oClickPoint">描画上の押下位置</param>
        /// <param name="oCursorInputBand">カーソルの大きさ情報</param>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public override void MouseDown(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // A click off every element leaves the index at -1 and raises nothing; on a hit,
            // OnCalcResultSelect runs with SelectIndex already set.
            miSelectIndex = CalcResultElementSearch((IElementSelectionControl)oDisplayController, oClickPoint);
            
            if(SelectIndex < 0)
            {
                return;
            }
            
            this.OnCalcResultSelect();
        }

        /// <summary>
        /// マウス移動時の処理
        /// </summary>
        /// <param name="oDisplayController">コントロールを制御をするインターフェース</param>
        /// <param name="oClickPoint">描画上の押下位置</param>
        /// <param name="oCursorInputBand">カーソルの大きさ情報</param>
        public override void MouseMove(IDisplayController oDisplayController, IRPoint2d oClickPoint, CursorInputBand oCursorInputBand)
        {
            // The index is overwritten on every move, including with -1, so the preview follows
            // the cursor and disappears when the cursor leaves all elements.
            miSelectIndex = CalcResultElementSearch((IElementSelectionControl)oDisplayController, oClickPoint);
            OnCalcResultDraw();
        }

        /// <summary>
        /// 算出要素の探索
        /// </summary>
        /// <param name="oElementSelection">要素探査機能を持つインターフェース</param>
        /// <param name="oSearchPoint">探査位置</param>
        /// <returns>探索した算出要素のインデックス</returns>
        private int CalcResultElementSearch(IElementSelectionControl oElementSelection,IRPoint2d oSearchPoint)
        {
            // Elements are tested in list order, and the first one hit wins even if later elements
            // also match.
            foreach(CalcElement orResultElement in CalcElementList)
            {
                if (orResultElement.ElementSearch(oElementSelection, oSearchPoint))
                {
                    // IndexOf maps the matched element back to the list position that SelectIndex
                    // and Draw use.
                    return CalcElementList.IndexOf(orResultElement);
                }
            }

            // -1 signals that no element is at the search point.
            return -1;
        }

        #endregion
        #endregion

        #endregion

    }
}
