/*
 * Plots the X and Z shifts and the rotation angle reported on each iteration of a best-fit
 * calculation as line traces in two picture boxes, with a Stop and a Cancel button. Each chart is
 * a ViewControl with a base layer for the zero line and the dashed ±judge lines, and a data layer
 * for the trace. Init must run first: it builds only the charts for the enabled movements and
 * stores the judge values. UpdateProgress and CalcDone queue their work onto the form's thread
 * with BeginInvoke. Both buttons raise StopRequest, and IsCancel tells handlers which button was
 * pressed.
 */
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Calc2d.Element;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.AsphereBestFit
{
    /// <summary>
    /// 非球面のベストフィットの計算経路を表示するフォーム
    /// </summary>
    public sealed partial class FrmAsphereBestFitCalc : Form, IMLangComponent
    {
        /// <summary>
        /// ベスフィットの計算を行います
        /// </summary>
        public ExecuteOnShown ExecuteOnShown { get; set; }

        /// <summary>
        /// The horizontal axis counts iterations and is shared by both charts. The vertical axes
        /// differ only in unit: millimetres for the shift chart and minutes for the rotation chart.
        /// </summary>
        private readonly AxisSettings moHAxis = new AxisSettings(E_DataUnit.None, new Range(), false, E_AxisZeroOffsetType.None, 0.0f, 0.0f);
        private readonly AxisSettings moVParallelAxis = new AxisSettings(E_DataUnit.Milli, new Range(), true, E_AxisZeroOffsetType.HalfLabelNum, 0.5f, 0.0f);
        private readonly AxisSettings moVRotationAxis = new AxisSettings(E_DataUnit.Minute, new Range(), true, E_AxisZeroOffsetType.HalfLabelNum, 0.5f, 0.0f);
      
        #region PictureBox
        /// <summary>
        /// Created in Init only when X or Z movement is enabled, so it stays null otherwise. Layer
        /// 0 becomes moParallelBase and layer 1 becomes moParallelData.
        /// </summary>
        [Tims.DisposeTool.Using()]
        private ViewControl moParallelViewControl = null;
        private IDrawControl moParallelBase = null;
        private IDrawControl moParallelData = null;                 // 軌跡を描画する

        /// <summary>
        /// Created in Init only when rotation is enabled. Layer 0 holds the reference lines and
        /// layer 1 holds the trace.
        /// </summary>
        [Tims.DisposeTool.Using()]
        private ViewControl moRotationViewControl = null;
        private IDrawControl moRotationBase = null;
        private IDrawControl moRotationData = null;                 // 軌跡を描画する
        #endregion // PictureBox

        /// <summary>
        /// Zero margins let each chart fill its picture box.
        /// </summary>
        private readonly System.Drawing.Printing.Margins moMargins = new Margins(0, 0, 0, 0);
        
        /// <summary>
        /// Set by Init. These flags decide which charts and traces AsyncUpdateProgress touches.
        /// </summary>
        private bool mtMoveX;
        private bool mtMoveZ;
        private bool mtRotate;

        /// <summary>
        /// Counts the samples processed so far and serves as the x coordinate of the next segment's
        /// start. A value of 0 marks the first sample.
        /// </summary>
        private int miCurrentIteration;
        private double mdParallelJudge;
        private double mdAngleJudge;

        /// <summary>
        /// The previous sample, used as the start point of the next line segment.
        /// </summary>
        private double mdLastXMove;
        private double mdLastZMove;
        private double mdLastAngle;

        private EventHandler ev;
        public event EventHandler StopRequest
        {
            // A lock-free add. The handler is combined with a snapshot of ev, and CompareExchange
            // stores the result only if ev still equals that snapshot. Otherwise the loop retries
            // with the value another thread stored.
            add
            {
                EventHandler oCurrent = ev;
                EventHandler oPrevious;
                do
                {
                    oPrevious = oCurrent;
                    EventHandler oCombined = (EventHandler)Delegate.Combine(oPrevious, value);
                    oCurrent = Interlocked.CompareExchange(ref ev, oCombined, oPrevious);
                } while (oCurrent != oPrevious);
            }
            // Mirrors add. The handler is removed from a snapshot, and the removal is retried
            // until no concurrent change has intervened.
            remove
            {
                EventHandler oCurrent = ev;
                EventHandler oPrevious;
                do
                {
                    oPrevious = oCurrent;
                    EventHandler oRemoved = (EventHandler)Delegate.Remove(oPrevious, value);
                    oCurrent = Interlocked.CompareExchange(ref ev, oRemoved, oPrevious);
                } while (oCurrent != oPrevious);
            }
        }

        /// <summary>
        /// Set by the button handlers just before StopRequest is raised: true for Cancel, false for
        /// Stop.
        /// </summary>
        private bool mtCancel;
        public bool IsCancel { get { return mtCancel; } }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        public FrmAsphereBestFitCalc()
        {
            this.InitializeComponent();
            this.LoadResource();
        }

        /// <summary>
        /// 各コントロールのリソースを読み替える
        /// </summary>
        public void LoadResource()
        {
            // Only direct children are visited, so controls nested inside the group boxes are not
            // reloaded here.
            foreach (Control control in this.Controls)
            {
                IMLangComponent lang = control as IMLangComponent;
                if (lang != null)
                {
                    lang.LoadResource();
                }
            }
        }

        #region デフォルトのシステムメニューを非表示
        ///<summary>
        ///作成されるウィンドウのクラス スタイル情報を持つ CreateParams を返します。
        ///</summary>
        ///<returns>ウィンドウの CreateParams オブジェクトを返します</returns>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // CreateParamsをオーバーライドする
                CreateParams cp = base.CreateParams;

                // システムボックス非表示
                cp.ClassStyle = cp.ClassStyle | 0x200;

                return cp;
            }
        }
        #endregion // デフォルトのシステムメニューを非表示

        /// <summary>
        /// Must be called before any progress is shown. The initial window spans iterations 0 to 50
        /// and ±20×judge vertically; for example, dJudgeParrallel = 0.001 gives a range of -0.02 to
        /// 0.02. Charts for disabled movements stay null.
        /// </summary>
        public void Init(bool tXMove, bool tZMove, bool tRotation, double dJudgeParrallel, double dJudgeAngle )
        {
            // ピクチャーボックスの初期化
            if (tXMove | tZMove)
            {
                moParallelViewControl = new ViewControl(this.pbParallelMove.ClientSize, Color.White, moMargins, moHAxis, moVParallelAxis, 2);
                moParallelBase = moParallelViewControl.GetLayers()[0];
                moParallelData = moParallelViewControl.GetLayers()[1];
                RectangleD rectD = new RectangleD(0, -dJudgeParrallel * 20, 50, dJudgeParrallel * 40);
                moParallelViewControl.ZoomInDataRect(rectD, false);
            }

            if (tRotation)
            {
                moRotationViewControl = new ViewControl(this.pbRotationMove.ClientSize, Color.White, moMargins, moHAxis, moVRotationAxis, 2);
                moRotationBase = moRotationViewControl.GetLayers()[0];
                moRotationData = moRotationViewControl.GetLayers()[1];
                RectangleD rectD = new RectangleD(0, -dJudgeAngle * 20, 50, dJudgeAngle * 40);
                moRotationViewControl.ZoomInDataRect(rectD, false);
            }

            // The judge values are stored before the two Draw*Base calls below, because those
            // methods read them to place the dashed lines.
            mdAngleJudge = dJudgeAngle;
            mdParallelJudge = dJudgeParrallel;

            mtMoveX = tXMove;
            mtMoveZ = tZMove;
            mtRotate = tRotation;

            this.DrawParallelBase();
            this.DrawRotationBase();
        }

        /// <summary>
        /// Draws a solid zero line and dashed lines at ±mdAngleJudge. Does nothing if the rotation
        /// chart was never created.
        /// </summary>
        private void DrawRotationBase()
        {
            if (moRotationBase != null)
            {
                moRotationBase.Clear();

                moRotationBase.DrawInfiniteHorizontalLine(mdAngleJudge, Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);
                moRotationBase.DrawInfiniteHorizontalLine(0, Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid);
                moRotationBase.DrawInfiniteHorizontalLine(-mdAngleJudge, Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);
            }
        }

        private void DrawParallelBase()
        {
            if (moParallelBase != null)
            {
                moParallelBase.Clear();

                moParallelBase.DrawInfiniteHorizontalLine(mdParallelJudge, Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);
                moParallelBase.DrawInfiniteHorizontalLine(0, Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid);
                moParallelBase.DrawInfiniteHorizontalLine(-mdParallelJudge, Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);
            }
        }

        /// <summary>
        /// Runs on the form's thread. Each later call draws one segment per enabled trace, from (n,
        /// previous value) to (n+1, new value). The first call draws nothing and only sets the
        /// vertical scale.
        /// </summary>
        private void AsyncUpdateProgress(double dx, double dz, double dAngle)
        {
            if (miCurrentIteration != 0)
            {
                #region // リアルタイムのデータ更新
                if (mtMoveX )
                {
                    moParallelData.DrawLine(new Point2d(miCurrentIteration, mdLastXMove), new Point2d(miCurrentIteration + 1, dx),
                          Color.Red, 1, System.Drawing.Drawing2D.DashStyle.Solid, ArrowCup.None);
                }
                if(mtMoveZ)
                {
                    moParallelData.DrawLine(new Point2d(miCurrentIteration, mdLastZMove), new Point2d(miCurrentIteration + 1, dz),
                            Color.Blue, 1, System.Drawing.Drawing2D.DashStyle.Solid, ArrowCup.None);
                }

                if (mtRotate)
                {
                    moRotationData.DrawLine(new Point2d(miCurrentIteration, mdLastAngle), new Point2d(miCurrentIteration + 1, dAngle),
                          Color.Violet, 1, System.Drawing.Drawing2D.DashStyle.Solid, ArrowCup.None);
                }

                #endregion // リアルタイムのデータ更新
            }
            else // 最初だけ呼ばれる、座標軸を確定する
            {
                #region SetDataRect
                if (mtMoveX | mtMoveZ)
                {
                    // The first sample sets the vertical range to the larger of |dx| and |dz| plus
                    // 10%. For example, dx = 0.4 and dz = -0.5 give 0.55, so the range is -0.55 to
                    // 0.55. If both values are 0, the judge value is used instead.
                    double dArrowX = Math.Max(Math.Abs(dx), Math.Abs(dz));
                    if (dArrowX == 0) dArrowX = mdParallelJudge;
                    dArrowX *= 1.1;
                    RectangleD rectD = new RectangleD(0, -dArrowX, 50, dArrowX * 2);
                    moParallelViewControl.ZoomInDataRect(rectD, false);
                    this.DrawParallelBase();
                }

                if (mtRotate)
                {
                    double dAngleArrow = Math.Abs(dAngle);
                    // Unlike the shift chart, a zero angle falls back to 20×judge, and no 10%
                    // headroom is added.
                    if (dAngleArrow == 0)
                        dAngleArrow = mdAngleJudge * 20;

                    RectangleD rectD = new RectangleD(0, -dAngleArrow, 50, dAngleArrow * 2);
                    moRotationViewControl.ZoomInDataRect(rectD, false);
                    this.DrawRotationBase();
                }
                #endregion // SetDataRect
            }

            // Saved after drawing so that the next call's segments start where these end.
            mdLastXMove = dx;
            mdLastZMove = dz;
            mdLastAngle = dAngle;

            // White is treated as transparent, so only the trace pixels of the data layer are
            // drawn over the copy of the base layer.
            ImageAttributes imgAtr = new ImageAttributes();
            imgAtr.SetColorKey(Color.White, Color.White);

            if (mtMoveX | mtMoveZ)
            {
                // A fresh composite bitmap is built on every call. The previous image is disposed
                // only after the picture box has been given the new one.
                Image img = new System.Drawing.Bitmap(moParallelBase.Image);
                using (Graphics g = Graphics.FromImage(img))
                    g.DrawImage(moParallelData.Image, new Rectangle(0, 0, img.Width, img.Height), 0, 0, moParallelData.Image.Width, moParallelData.Image.Height, GraphicsUnit.Pixel, imgAtr);
                Image oOldParallel = pbParallelMove.Image;
                pbParallelMove.Image = img;
                if (oOldParallel != null) oOldParallel.Dispose();
                pbParallelMove.Invalidate();
            }

            if (mtRotate)
            {
                Image img = new System.Drawing.Bitmap(moRotationBase.Image);
                using (Graphics g = Graphics.FromImage(img))
                    g.DrawImage(moRotationData.Image, new Rectangle(0, 0, img.Width, img.Height), 0, 0, moRotationData.Image.Width, moRotationData.Image.Height, GraphicsUnit.Pixel, imgAtr);
                Image oOldRotation = pbRotationMove.Image;
                pbRotationMove.Image = img;
                if (oOldRotation != null) oOldRotation.Dispose();
                pbRotationMove.Invalidate();
            }

            imgAtr.Dispose();

            // Every 50 samples, the horizontal axis is scrolled to the current iteration, the base
            // lines are redrawn and the trace is cleared, so each 50-iteration page starts empty.
            // The picture box keeps its old image until the next call composes a new one.
            ++miCurrentIteration;
            if (miCurrentIteration % 50 == 0)
            {
                if (mtMoveX | mtMoveZ)
                {
                    moParallelViewControl.ScrollXTo((double)miCurrentIteration);
                    this.DrawParallelBase();
                    moParallelData.Clear();
                }

                if (mtRotate)
                {
                    moRotationViewControl.ScrollXTo((double)miCurrentIteration);
                    this.DrawRotationBase();
                    moRotationData.Clear();
                }
            }
        }

        /// <summary>
        /// Can be called from any thread, because the drawing is queued onto the form's thread.
        /// Samples sent before the form's handle exists, or after it is destroyed, are dropped.
        /// </summary>
        public void UpdateProgress(double dx, double dz, double dAngle)
        {
            if (this.Created)
            {
                this.BeginInvoke(new UpdateProgress(this.AsyncUpdateProgress), dx, dz, dAngle);
            }
        }

        private void AsyncClose()
        {
            Close();
        }

        /// <summary>
        /// Closes the form through the same queued path, so the close runs after any updates that
        /// are already queued.
        /// </summary>
        public void CalcDone()
        {
            if (this.Created)
            {
                this.BeginInvoke(new CloseProgress(this.AsyncClose));
            }
        }

        /// <summary>
        /// Stop clears mtCancel, so StopRequest handlers see IsCancel as false.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            mtCancel = false;
            if (ev != null) ev(this, EventArgs.Empty);
        }

        /// <summary>
        /// Cancel sets mtCancel before raising StopRequest, so handlers see IsCancel as true.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            mtCancel = true;
            if (ev != null) ev(this, EventArgs.Empty);
        }

        /// <summary>
        /// ExecuteOnShown runs on the form's thread inside the Shown handler. While it runs,
        /// updates queued by UpdateProgress are not processed.
        /// </summary>
        private void FrmBestFitCalc_Shown(object sender, EventArgs e)
        {
            if(ExecuteOnShown != null)
                ExecuteOnShown();
        }
    }
}
