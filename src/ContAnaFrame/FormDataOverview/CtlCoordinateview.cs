/*
 * Shows the current cursor position as two caption and value label pairs, and changes the captions
 * to match the display mode held by the parent frame's active controller. InitSetting must be
 * called first, because every refresh path goes through the stored frame. SetCursorPoint only
 * stores a point. ShowClickCursorPoint, the two origin methods and a click on any label each
 * re-read the display mode into meCursorType and then rewrite the captions and values. Clicking a
 * label also moves the controller to its next display mode.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using StatusBar = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview
{
    //--------------------------------------------------------------------------------
    /// <summary>
    ///  [C]カーソル座標表示コントロール
    /// </summary>
    //--------------------------------------------------------------------------------
    internal class CtlCoordinateview : UserControl
    {
        //========================================
        // フィールド変数
        //========================================
        // 親システム
        private FrameContAna moTarget;

        // カーソル位置
        private Point2d moPoint;

        // カーソル位置の表示モード
        private StatusBar.E_CursorPositionType meCursorType;

        private System.ComponentModel.IContainer components = null;
        private MLangLabel lblXACoordinate;
        private MLangLabel lblZRCoordinate;
        private MLangLabel lblXACoordinateValue;
        private MLangLabel lblZRCoordinateValue;

        //========================================
        // 通常メソッド
        //========================================
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CtlCoordinateview()
        {
            // The font is set after InitializeComponent because that is where the four labels are
            // created, and the 12-point bold font replaces the designer font.
            InitializeComponent();

            lblXACoordinate.Font = FontManager.FontChange(12f, FontStyle.Bold);
            lblXACoordinateValue.Font = FontManager.FontChange(12f, FontStyle.Bold);
            lblZRCoordinate.Font = FontManager.FontChange(12f, FontStyle.Bold);
            lblZRCoordinateValue.Font = FontManager.FontChange(12f, FontStyle.Bold);
        }
        #endregion
        #region FrameContAnaから呼びだされる初期化メソッド
        /// <summary>
        /// This must run before any click or refresh. Until it does, moTarget is null and every
        /// path that reaches the active controller throws NullReferenceException.
        /// </summary>
        internal void InitSetting(FrameContAna oTarget)
        {
            moTarget = oTarget;
        }
        #endregion
        #region 座標ラベル　Click
        /// <summary>
        /// InitializeComponent wires all four labels to this handler, so a click on either caption
        /// or value cycles the mode. The mode is then read back from the controller rather than
        /// tracked here.
        /// </summary>
        private void lblCoordinate_Click(object sender, System.EventArgs e)
        {
            // 表示モードを次に切り替え
            moTarget.ActiveController.CursorPositionNextStatus();
            CheckCursorPoint();
            ShowCoordinateValue();
        }
        #endregion
        #region カーソル位置の設定
        /// <summary>
        /// Only stores the point. The labels keep their old text until ShowClickCursorPoint or
        /// another refresh method runs.
        /// </summary>
        internal void SetCursorPoint(Point2d oPoint)
        {
            moPoint = oPoint;
        }
        #endregion
        #region クリック位置の表示
        internal void ShowClickCursorPoint()
        {
            CheckCursorPoint();
            ShowCoordinateValue();
        }
        #endregion
        #region カーソル原点の設定
        internal void SetCursorOriginSelectPoint()
        {
            // The controller records the origin first, so the refresh that follows reads the mode
            // and values after the change.
            moTarget.ActiveController.SetCursorOriginDeltaPosition();
            CheckCursorPoint();
            ShowCoordinateValue();
        }
        #endregion
        #region カーソル原点のクリア
        internal void ClearCursorOriginSelectPoint()
        {
            moTarget.ActiveController.ClearCursorOriginDeltaPosition();
            CheckCursorPoint();
            ShowCoordinateValue();
        }
        #endregion
        #region 表示モードの取得
        /// <summary>
        /// ShowCoordinateValue switches on this cached value, so every caller runs this step first
        /// to avoid using a stale mode.
        /// </summary>
        private void CheckCursorPoint()
        {
            meCursorType = moTarget.ActiveController.GetCursorPositionDisplayMode();
        }
        #endregion
        #region 座標値の表示
        private void ShowCoordinateValue()
        {
            Point2d oOriginPoint = moTarget.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.CursorOriginPoint.Point2d();
            // With no point stored yet, the method returns and the labels keep whatever they last
            // showed, at first the designer text "-12345.6789".
            if (moPoint == null)
            {
                return;
            }

            // The controller formats the point against the origin. Item 0 goes to the upper value
            // label and item 1 to the lower, so the list needs at least two entries.
            List<string> lsCoordinate = moTarget.ActiveController.ConvertCursorPositionDisplay(moPoint, oOriginPoint);

            // 表示モードにあわせてラベルを変更
            switch (meCursorType)
            {
                case StatusBar.E_CursorPositionType.XZ:
                    lblXACoordinate.Text = ResManager.GetString("Res_X");
                    lblZRCoordinate.Text = ResManager.GetString("Res_Z");
                    break;
                case StatusBar.E_CursorPositionType.AR:
                    lblXACoordinate.Text = ResManager.GetString("Res_A");
                    lblZRCoordinate.Text = ResManager.GetString("Res_R");
                    break;
                case StatusBar.E_CursorPositionType.DeltaXZ:
                    lblXACoordinate.Text = ResManager.GetString("Res_DeltaX");
                    lblZRCoordinate.Text = ResManager.GetString("Res_DeltaZ");
                    break;
                case StatusBar.E_CursorPositionType.DeltaAR:
                    lblXACoordinate.Text = ResManager.GetString("Res_DeltaA");
                    lblZRCoordinate.Text = ResManager.GetString("Res_DeltaR");
                    break;
                default:
                    // A mode outside these four throws before any label text is changed.
                    throw new System.ArgumentException("CursorPositionType illegal");
            }

            // The separator is appended after the caption is chosen. For example, XZ mode gives
            // the Res_X text followed by the Res_CharColon text.
            lblXACoordinate.Text += ResManager.GetString("Res_CharColon");
            lblZRCoordinate.Text += ResManager.GetString("Res_CharColon");
            lblXACoordinateValue.Text = lsCoordinate[0];
            lblZRCoordinateValue.Text = lsCoordinate[1];
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Captions sit at x 0 with width 50 and values at x 50 with width 192, which adds up to
        /// 242. Two rows of height 20 give the control's 40-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblXACoordinate = new MLangLabel();
            this.lblZRCoordinate = new MLangLabel();
            this.lblXACoordinateValue = new MLangLabel();
            this.lblZRCoordinateValue = new MLangLabel();
            this.SuspendLayout();
            // 
            // lblXACoordinate
            // 
            this.lblXACoordinate.ForeColor = System.Drawing.Color.Red;
            this.lblXACoordinate.Location = new System.Drawing.Point(0, 0);
            this.lblXACoordinate.Name = "lblXACoordinate";
            this.lblXACoordinate.ResKey = "";
            this.lblXACoordinate.Size = new System.Drawing.Size(50, 20);
            this.lblXACoordinate.TabIndex = 0;
            this.lblXACoordinate.Text = "X:";
            this.lblXACoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXACoordinate.Click += new System.EventHandler(this.lblCoordinate_Click);
            // 
            // lblZRCoordinate
            // 
            this.lblZRCoordinate.ForeColor = System.Drawing.Color.Red;
            this.lblZRCoordinate.Location = new System.Drawing.Point(0, 20);
            this.lblZRCoordinate.Name = "lblZRCoordinate";
            this.lblZRCoordinate.ResKey = "";
            this.lblZRCoordinate.Size = new System.Drawing.Size(50, 20);
            this.lblZRCoordinate.TabIndex = 0;
            this.lblZRCoordinate.Text = "Z:";
            this.lblZRCoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZRCoordinate.Click += new System.EventHandler(this.lblCoordinate_Click);
            // 
            // lblXACoordinateValue
            // 
            this.lblXACoordinateValue.ForeColor = System.Drawing.Color.Red;
            this.lblXACoordinateValue.Location = new System.Drawing.Point(50, 0);
            this.lblXACoordinateValue.Name = "lblXACoordinateValue";
            this.lblXACoordinateValue.ResKey = "";
            this.lblXACoordinateValue.Size = new System.Drawing.Size(192, 20);
            this.lblXACoordinateValue.TabIndex = 0;
            this.lblXACoordinateValue.Text = "-12345.6789";
            this.lblXACoordinateValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXACoordinateValue.Click += new System.EventHandler(this.lblCoordinate_Click);
            // 
            // lblZRCoordinateValue
            // 
            this.lblZRCoordinateValue.ForeColor = System.Drawing.Color.Red;
            this.lblZRCoordinateValue.Location = new System.Drawing.Point(50, 20);
            this.lblZRCoordinateValue.Name = "lblZRCoordinateValue";
            this.lblZRCoordinateValue.ResKey = "";
            this.lblZRCoordinateValue.Size = new System.Drawing.Size(192, 20);
            this.lblZRCoordinateValue.TabIndex = 0;
            this.lblZRCoordinateValue.Text = "-12345.6789";
            this.lblZRCoordinateValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZRCoordinateValue.Click += new System.EventHandler(this.lblCoordinate_Click);
            // 
            // CtlCoordinateview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblXACoordinate);
            this.Controls.Add(this.lblXACoordinateValue);
            this.Controls.Add(this.lblZRCoordinate);
            this.Controls.Add(this.lblZRCoordinateValue);
            this.DoubleBuffered = true;
            this.Name = "CtlCoordinateview";
            this.Size = new System.Drawing.Size(242, 40);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
