/*
 * Input type that picks a design point on the substantial-draw view with a cursor that can be
 * switched between vertical and horizontal. A click is searched first among design points within
 * the cursor input band. If that fails, the amplitude data is searched instead. A found index is
 * stored in miActivePoint before OnCalcPointAdd is called. CreateResult passes both the index and
 * the current cursor orientation to InputFormPointSubstantialDrawResult.
 */
using System.Security.Permissions;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint
{
    /// <summary>
    /// 設計値入力(Cd)
    /// </summary>
    public class InputFormPointSubstantialDraw : CalcPointInputType
    {
        #region メンバ変数宣言
        /// <summary>
        /// アクティブポイント
        /// </summary>
        private int miActivePoint;
        #endregion

        #region プロパティ
        /// <summary>
        /// 縦横固定切り替えカーソル有無
        /// </summary>
        public override bool IsCursorVerticalHorizontal
        {
            get
            {
                // Returns true, enabling the orientation switch that MousePointerType reads.
                return true;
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
        #endregion
        #region プロパティ

        /// <summary>
        /// マウスポインタ種別
        /// </summary>
        public override E_CursorType MousePointerType
        {
            get
            {
                // Vertical gives the vertical pointer. Any other orientation value, including
                // Horizontal, gives the horizontal pointer.
                return (CursorVerticalHorizontal == E_CursorVerticalHorizontal.Vertical) ? E_CursorType.Vertical : E_CursorType.Horizontal;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">Frameコントロールコンテナ分析.</param>
        public InputFormPointSubstantialDraw(FrameContAna oFrameContAna) :
                base(oFrameContAna)
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 演算子 有無
        /// </summary>
        /// <returns>演算子 有無.</returns>
        public override bool IsCalculator
        {
            get
            {
                // Returns false, which is why Calculator below does nothing for this type.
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
                // Moving, undo and drawing are switched off by fixed false values.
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
            // The orientation is saved in the result so that UpdateCalcPoint there can rebuild the
            // same search band later.
            return new InputFormPointSubstantialDrawResult(FrameContAna,
                        CursorVerticalHorizontal, this.miActivePoint);
        }

        /// <summary>
        /// 数値入力
        /// </summary>
        public override void Calculator()
        {
            // ※未使用（本クラスの演算子有無は"falseｎ 固定の為）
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
            // The base handling runs before the modified-result check.
            base.MouseDown(oDisplayController, oClickPoint, oCursorInputBand);

            // When the last result is modified, the click takes no point and miActivePoint is
            // unchanged.
            if (this.IsLastResultModified)
            {
                return;
            }

            // The first search looks for a design point inside the cursor input band around the
            // click.
            this.miActivePoint = ContAnaManager.SearchDesignPoint(oClickPoint, oCursorInputBand);
            if (this.miActivePoint == -1)
            {
                // 振幅(Ａｄ)データで検索する
                this.miActivePoint = ContAnaManager.SearchIteractionPoint(oClickPoint, oCursorInputBand);
                // The click is ignored only when both the design-point search and the amplitude
                // search return -1.
                if (this.miActivePoint == -1)
                {
                    // 計測点を発見できない場合
                    return;
                }
            }

            // miActivePoint holds whichever search succeeded when the add is triggered.
            OnCalcPointAdd();
        }


        #endregion
    }
}
