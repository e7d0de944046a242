/*
 * A custom-cursor panel that paints whatever image its assigned draw controller exposes. Each
 * paint clears the client area to white, takes the controller's current Image, and draws it at the
 * top-left corner. The image taken is also remembered as the idle image reported to the base
 * class. CursorBounds reports the controller's ActiveBounds as the cursor area whenever a
 * controller is set. Until DrawController is assigned from outside, the panel paints plain white
 * and IdleImage stays null.
 */
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl;

namespace Brasanor.Selrazo.Tims.ContAna.Drawing
{
    public class CtlViewPanel : CustomCursorPanel
    {
        private Image moIdleImage;
        private IDrawController moDrawController = null;
        private System.ComponentModel.IContainer components;

        #region IDisposable の実装

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースとアンマネージリソースの両方を解放する根拠があれば、true。アンマネージドリソースだけを解除する根拠があれば、falseを設定する。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Disposes the image most recently taken from the controller in OnPaint, if any paint
            // has happened.
            if (disposing && (moIdleImage != null))
            {
                moIdleImage.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region コンストラクタ


        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlViewPanel()
            : base()
        {

            //' プロパティウィンドウでのデザインによる初期化メソッドです
            InitializeComponent();

            // Double buffering together with UserPaint and AllPaintingInWmPaint routes all drawing
            // through OnPaint without a separate background erase, which avoids flicker;
            // ResizeRedraw repaints the whole client area on every resize.
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #endregion

        #region プロパティー

        /// <summary>
        /// Idleで表示されるイメージです。
        /// </summary>
        protected override Image IdleImage
        {
            get
            {
                return moIdleImage;
            }
        }

        /// <summary>
        /// When a controller is present, its ActiveBounds replaces the base class's cursor area, so
        /// the cursor area follows the controller's drawing region.
        /// </summary>
        protected override Rectangle CursorBounds()
        {
            if (moDrawController != null)
            {
                return moDrawController.ActiveBounds;
            }

            return base.CursorBounds();
        }

        /// <summary>
        /// 描画コントローラです。
        /// </summary>

        public IDrawController DrawController
        {
            get
            {
                return moDrawController;
            }

            set
            {
                // Storing the controller does not repaint the panel; the new image appears only on
                // the next paint.
                moDrawController = value;
            }
        }

        #endregion

        #region パブリック・プロテクトメソッド

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
            if (moDrawController != null)
            {
                // The controller's image is read again on every paint, so updates to it show up
                // after the panel is invalidated.
                moIdleImage = moDrawController.Image;
                e.Graphics.DrawImage(moIdleImage, 0, 0);
            }

            // Called after the image is drawn, so Paint event handlers draw on top of the
            // controller's image.
            base.OnPaint(e);
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = AutoScaleMode.None;


        }
        #endregion
    }
}
