/*
 * A user control that joins a drawing area with a horizontal and a vertical scroll bar and
 * forwards their input. Mouse and scroll events from the child controls are raised again with this
 * panel as the sender. The new HScroll and VScroll events hide the inherited members of the same
 * names. Scroll ranges and positions pass straight through to the bars, while the draw controller
 * and the cursor are held by the view panel. Callers set ranges and positions and then call
 * UpdateDataImage to repaint.
 */
using System.Drawing;
using System.Windows.Forms;

using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl;

namespace Brasanor.Selrazo.Tims.ContAna.Drawing
{
    /// <summary>
    /// 描画エリア（CtlViewPanel）と水平・鉛直スクロールバーを持つ描画パネル。
    /// 描画エリアのマウス操作とスクロール操作をそのままイベントとして通知する。
    /// </summary>
    public class CtlDrawPanel : UserControl
    {
        #region メンバ変数

        /// <summary>
        /// 描画エリア
        /// </summary>
        private readonly CtlViewPanel moViewPanel = new CtlViewPanel();

        /// <summary>
        /// 水平スクロールバー
        /// </summary>
        private readonly HScrollBar moHScrollBar = new HScrollBar();

        /// <summary>
        /// 鉛直スクロールバー
        /// </summary>
        private readonly VScrollBar moVScrollBar = new VScrollBar();

        #endregion

        #region イベント

        /// <summary>
        /// 描画エリアでマウスボタンが押された
        /// </summary>
        public event MouseEventHandler DrawAreaMouseDown;

        /// <summary>
        /// 描画エリアでマウスが移動した
        /// </summary>
        public event MouseEventHandler DrawAreaMouseMove;

        /// <summary>
        /// 描画エリアでマウスボタンが離された
        /// </summary>
        public event MouseEventHandler DrawAreaMouseUp;

        /// <summary>
        /// 水平スクロールバーが操作された
        /// </summary>
        public new event ScrollEventHandler HScroll;

        /// <summary>
        /// 鉛直スクロールバーが操作された
        /// </summary>
        public new event ScrollEventHandler VScroll;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlDrawPanel()
        {
            // 後から追加したものが先にドッキングされる：水平バーが全幅で下端、鉛直バーが右端、残りが描画エリア
            moViewPanel.Dock = DockStyle.Fill;
            moVScrollBar.Dock = DockStyle.Right;
            moHScrollBar.Dock = DockStyle.Bottom;
            this.Controls.Add(moViewPanel);
            this.Controls.Add(moVScrollBar);
            this.Controls.Add(moHScrollBar);

            // Only the sender is replaced; the event arguments are passed on unchanged, so mouse
            // coordinates stay relative to the view panel and not to this control. With no
            // subscribers, nothing is raised.
            moViewPanel.MouseDown += (sender, e) => this.DrawAreaMouseDown?.Invoke(this, e);
            moViewPanel.MouseMove += (sender, e) => this.DrawAreaMouseMove?.Invoke(this, e);
            moViewPanel.MouseUp += (sender, e) => this.DrawAreaMouseUp?.Invoke(this, e);
            // Scroll is raised by user interaction with the bar, not by setting Value in code, so
            // HScrollValue and VScrollValue assignments do not reach these handlers.
            moHScrollBar.Scroll += (sender, e) => this.HScroll?.Invoke(this, e);
            moVScrollBar.Scroll += (sender, e) => this.VScroll?.Invoke(this, e);
        }

        #endregion

        #region プロパティー

        /// <summary>
        /// 描画コントローラです。
        /// </summary>
        public IDrawController DrawController
        {
            // This panel holds no controller of its own; reads and writes go straight to the view
            // panel.
            get { return moViewPanel.DrawController; }
            set { moViewPanel.DrawController = value; }
        }

        /// <summary>
        /// 描画エリアの大きさ（スクロールバーを除く）
        /// </summary>
        public Size DrawAreaSize
        {
            // After docking, the view panel's client size excludes both scroll bars and follows
            // every resize of this control.
            get { return moViewPanel.ClientSize; }
        }

        /// <summary>
        /// 水平スクロールバーの最小値
        /// </summary>
        public int HScrollMin
        {
            get { return moHScrollBar.Minimum; }
            set { moHScrollBar.Minimum = value; }
        }

        /// <summary>
        /// 水平スクロールバーの最大値
        /// </summary>
        public int HScrollMax
        {
            get { return moHScrollBar.Maximum; }
            // On a WinForms scroll bar the user can drag only to Maximum - LargeChange + 1, so a
            // position near the end needs Maximum set with that in mind.
            set { moHScrollBar.Maximum = value; }
        }

        /// <summary>
        /// 水平スクロールバーの位置
        /// </summary>
        public int HScrollValue
        {
            get { return moHScrollBar.Value; }
            // WinForms throws ArgumentOutOfRangeException for a value outside Minimum..Maximum, so
            // set the range before the position.
            set { moHScrollBar.Value = value; }
        }

        /// <summary>
        /// 鉛直スクロールバーの最小値
        /// </summary>
        public int VScrollMin
        {
            get { return moVScrollBar.Minimum; }
            set { moVScrollBar.Minimum = value; }
        }

        /// <summary>
        /// 鉛直スクロールバーの最大値
        /// </summary>
        public int VScrollMax
        {
            get { return moVScrollBar.Maximum; }
            set { moVScrollBar.Maximum = value; }
        }

        /// <summary>
        /// 鉛直スクロールバーの位置
        /// </summary>
        public int VScrollValue
        {
            get { return moVScrollBar.Value; }
            // The same range rule applies here: set VScrollMin and VScrollMax before this value.
            set { moVScrollBar.Value = value; }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 描画エリアのカーソルを設定する
        /// </summary>
        /// <param name="eCursorType">カーソルの種類</param>
        public void SetCursor(E_CursorType eCursorType)
        {
            moViewPanel.SetCursor(eCursorType);
        }

        /// <summary>
        /// 描画コントローラの画像で描画エリアを描き直す
        /// </summary>
        public void UpdateDataImage()
        {
            // Invalidate only schedules a repaint; the drawing happens later, when the view panel
            // handles its next paint message.
            moViewPanel.Invalidate();
        }

        #endregion
    }
}
