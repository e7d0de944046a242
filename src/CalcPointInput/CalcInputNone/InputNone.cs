using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputNone
{
    /// <summary>
    /// ポイント算出入力タイプ:[None]クラス
    /// </summary>
    public class InputNone
        : CalcPointInputType
    {
        #region - [コンストラクタ] -
        /// <summary>
        /// ポイント算出入力タイプ:[None]クラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="oFrameContAna">ContAnaFrame.FrameContAnaオブジェクト</param>
        public InputNone(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }
        #endregion

        #region - プロパティ -

        /// <summary>
        /// マウスポインタの形状
        /// </summary>
        /// <returns>マウスポインタの形状</returns>
        public override E_CursorType MousePointerType
        {
            get
            {
                // This mode takes no point input, so the plain arrow is shown.
                return E_CursorType.Arrow;
            }
        }

        /// <summary>
        /// 計算機可能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCalculator { get { return false; } }

        /// <summary>
        /// カーソル縦横線機能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCursorVerticalHorizontal { get { return false; } }

        /// <summary>
        /// カーソル：規定外カーソルの位置へ移動の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCursorStandardLimitless { get { return false; } }


        /// <summary>
        /// 移動可否
        /// </summary>
        /// <returns>trueの場合移動可能</returns>
        public override bool IsMove { get { return false; } }

        /// <summary>
        /// 一つ前に戻る可否
        /// </summary>
        /// <returns>trueの場合一つ前に戻れる</returns>
        public override bool IsUndo { get { return false; } }
        #endregion

        #region - メソッド -

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">対象レイヤー</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {

        }

        /// <summary>
        /// クリック時に描画するかどうかの可否
        /// </summary>
        /// <returns>trueの場合描画する</returns>
        public override bool IsDraw { get { return false; } }

        /// <summary>
        /// 説明文リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            // The empty key means that this mode has no explanation text.
            get { return ""; }
        }
        #endregion
    }
}
