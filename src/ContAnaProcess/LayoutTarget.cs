/*
 * Provides the base for items the user can drag to a new place in the result view, such as an
 * element's label. The base keeps two points built from the starting position: a fixed original
 * and a movable one. IsMove reports whether the two differ by more than 1e-09.
 * ElementLabelSelectionResult applies this to one element's label. It writes X and Z into
 * MovePoint and then pushes MovePoint to the element's label location. It also maps Visible to the
 * label's display flag and passes drawing and hit testing on to the element.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    using Brasanor.Selrazo.Calc2d.Element;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;

    /// <summary>
    /// レイアウトを編集させられるオブジェクトの基盤
    /// </summary>
    public abstract class LayoutTarget : ILayoutTarget
    {
        #region フィールド

        /// <summary>
        /// 元の位置
        /// </summary>
        private readonly Point2d moOrginalPoint;

        /// <summary>
        /// 移動させる位置
        /// </summary>
        private Point2d moMovePoint;
        #endregion

        #region プロパティ

        /// <summary>
        /// 編集対象の表示制御フラグ
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool",
            Justification = "プロパティ名として、あらゆる値のチェックをしているわけではなく、",
            Scope = "member", Target = "Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.LayoutTarget.#Visible")]
        public abstract bool Visible { get; set; }
        public Point2d OrginalPoint
        {
            // readonly fixes only the reference; the X and Z of the returned point can still be
            // set.
            get { return this.moOrginalPoint; }
        }

        public Point2d MovePoint
        {
            // Returns the stored instance itself; subclasses edit its X and Z in place before
            // calling Move().
            get { return this.moMovePoint; }
        }
        #endregion

        #region 関数

        #region  コンストラクタ

        protected LayoutTarget(IRPoint2d oPoint)
        {
            // Each field gets its own new Point2d, so later edits to MovePoint's coordinates leave
            // the original untouched.
            this.moOrginalPoint = new Point2d(oPoint);
            this.moMovePoint = new Point2d(oPoint);
        }
        #endregion
        #endregion

        #region インスタンスメソッド

        /// <summary>
        /// 図形を描く
        /// </summary>
        /// <param name="oResultDrawControl">描画領域</param>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oColor">色</param>
        public abstract void Draw(IResultDrawControl oResultDrawControl, FrameContAna oFrameContAna, Color oColor);

        /// <summary>
        /// 図形の中にクリック座標が含まれているか判別
        /// </summary>
        /// <param name="oElementSelectioin"> 描き出す領域</param>
        /// <param name="oClickPoint">クリック座標</param>
        /// <returns>選択しているかどうかの判別結果</returns>
        public abstract bool Search(IElementSelectionControl oElementSelectioin, IRPoint2d oClickPoint);

        /// <summary>
        /// 移動する点をリセットします。
        /// </summary>
        public abstract void MoveReset();

        /// <summary>
        /// 移動点MovePointを画面上に描く
        /// </summary>
        public abstract void Move(IRPoint2d oPoint);
        /// <summary>
        /// 移動点MovePointを画面上に描く
        /// </summary>
        public abstract void Move();

        /// <summary>
        /// 元の位置に移動させます。
        /// </summary>
        public abstract void MoveOrigin();

        /// <summary>
        /// 対象要素を取得します。
        /// </summary>
        public abstract BaseContAnaProcess TargetElement { get; }

        /// <summary>
        /// 移動しているか
        /// </summary>
        public bool IsMove
        {
            get
            {
                // Points within 1e-09 count as unmoved, so a drift of 1e-12 still reports false.
                return !this.moOrginalPoint.EpsilonEquals(this.MovePoint, 1e-09);
            }
        }
        #endregion
    }

    /// <summary>
    /// ラベル移動用のクラス
    /// </summary>
    public class ElementLabelSelectionResult : LayoutTarget
    {
        /// <summary>
        /// Elementクラス
        /// </summary>
        private BaseContAnaProcess moElement;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="oElement">Elementクラス</param>
        public ElementLabelSelectionResult(BaseContAnaProcess oElement)
            : base(oElement.Coord2LabelLocationPoint)
        {
            // Every override below works on this element's label state.
            this.moElement = oElement;
        }

        /// <summary>
        /// 表示されているか
        /// </summary>
        public override bool Visible
        {
            get
            {
                // Visibility is the element label's display flag itself, so setting it here
                // changes the element directly.
                return this.moElement.DisplayCondArray.ElementLabel.DisplayFlag;
            }

            set
            {
                this.moElement.DisplayCondArray.ElementLabel.DisplayFlag = value;
            }
        }

        /// <summary>
        /// ラベルを描く
        /// </summary>
        /// <param name="oResultDrawControl">描画領域</param>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oColor">色</param>
        public override void Draw(IResultDrawControl oResultDrawControl, FrameContAna oFrameContAna, Color oColor)
        {
            // Draws only the label, on the Selection layer, using the manager's current display
            // condition.
            this.moElement.DrawLabel(oResultDrawControl, E_TargetLayer.Selection,
        oFrameContAna.ContAnaManager.CalcElementDisplayCond, oColor);
        }

        /// <summary>
        /// クリックされたかを取得
        /// </summary>
        /// <param name="oElementSelectioin"> 描き出す領域</param>
        /// <param name="oClickPoint">クリック座標</param>
        /// <returns>クリックされたか</returns>
        public override bool Search(IElementSelectionControl oElementSelectioin, IRPoint2d oClickPoint)
        {
            // The hit test is the element's own label test for the click point.
            return this.moElement.IsLabelSelected(oElementSelectioin, oClickPoint);
        }

        /// <summary>
        /// 移動する点をリセットします。
        /// </summary>
        public override void MoveReset()
        {
            // Only X and Z are restored because these are the 2D coordinates used here. Move()
            // then applies the result to the label.
            this.MovePoint.X = this.OrginalPoint.X;
            this.MovePoint.Z = this.OrginalPoint.Z;
            this.Move();
        }

        /// <summary>
        /// 移動点MovePointPStPを移動させる値を入れて要素に格納
        /// </summary>
        public override void Move(IRPoint2d oPoint)
        {
            // Copies the target's X and Z into MovePoint and applies it to the label.
            this.MovePoint.X = oPoint.X;
            this.MovePoint.Z = oPoint.Z;
            this.Move();
        }

        /// <summary>
        /// 移動点MovePointPStPを要素に格納
        /// </summary>
        public override void Move()
        {
            // Both Move(IRPoint2d) and MoveReset call this after updating MovePoint.
            this.moElement.Coord2LabelLocationPoint = this.MovePoint;
        }

        /// <summary>
        /// 元の位置に移動させます。
        /// </summary>
        public override void MoveOrigin()
        {
            // Puts the label back at the original point but leaves MovePoint as it was, so IsMove
            // still reflects the last drag.
            this.moElement.Coord2LabelLocationPoint = this.OrginalPoint;
        }

        /// <summary>
        /// 対象要素を取得します
        /// </summary>
        public override BaseContAnaProcess TargetElement
        {
            get
            {
                // Returns the element whose label this object moves.
                return this.moElement;
            }
        }
    }
}
