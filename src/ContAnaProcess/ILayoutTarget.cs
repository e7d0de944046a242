using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// レイアウト移動するための情報を所有したクラスから使用するインターフェース。
    /// 要素、極座標拡張画面の寸法線、極座標拡張画面の描画点記録、形状、極座標拡張画面の形状、極座標拡張画面の共通枠などコンタドローの画面移動に使用する。
    /// </summary>
    public interface ILayoutTarget
    {
        /// <summary>
        /// 移動対象となる情報を持ったターゲットの取得。
        /// </summary>
        BaseContAnaProcess TargetElement { get; }

        /// <summary>
        /// 移動対象の元の位置を取得する。
        /// </summary>
        Point2d OrginalPoint { get; }

        /// <summary>
        /// 移動対象のマウスで移動した位置を取得する。
        /// </summary>
        Point2d MovePoint { get; }

        /// <summary>
        /// 表示状態
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// 点の描画を行う。
        /// </summary>
        /// <param name="oResultDrawControl">描画を行う描画コントロール</param>
        /// <param name="oFrameContAna">コンタドローの画面</param>
        /// <param name="oColor">描画に使用する色</param>
        void Draw(IResultDrawControl oResultDrawControl, FrameContAna oFrameContAna, Color oColor);

        /// <summary>
        /// 要素選択を行い、形状が選択されているかを判定する。
        /// </summary>
        /// <param name="oElementSelectioin">要素選択処理を行うオブジェクト</param>
        /// <param name="oClickPoint">クリックしている座標</param>
        /// <returns>判定結果</returns>
        bool Search(IElementSelectionControl oElementSelectioin, IRPoint2d oClickPoint);

        /// <summary>
        /// 記録した位置情報をリセットする
        /// </summary>
        void MoveReset();

        /// <summary>
        /// 移動中
        /// </summary>
        bool IsMove { get; }

        /// <summary>
        /// 移動先位置を設定する
        /// </summary>
        /// <param name="oPoint">移動先位置が記録された点</param>
        void Move(IRPoint2d oPoint);

        /// <summary>
        /// 引用する移動位置をクラスで持っている移動情報を使用して原点位置から移動する。
        /// </summary>
        void Move();

        /// <summary>
        /// 引用する移動位置をクラスで持っている移動情報を使用して設定されている位置から原点位置に移動する。
        /// </summary>
        void MoveOrigin();
    }
}
