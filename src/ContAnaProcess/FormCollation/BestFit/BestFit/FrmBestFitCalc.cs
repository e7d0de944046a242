/*
 * Shows the progress of an iterative best-fit calculation as two live charts in a borderless
 * window: X and Z movement on the parallel chart, and angle on the rotation chart. Each chart
 * pairs a base layer, which holds the zero and ±threshold lines, with a data layer, which holds
 * the trace; the two are merged into a PictureBox after every update. The caller first calls Init
 * to choose which charts exist and to set the thresholds, then shows the form. Its Shown event
 * runs ExecuteOnShown. Progress and completion arrive through UpdateProgress and CalcDone, which
 * move the work onto the UI thread with BeginInvoke. The Stop and Cancel buttons set IsCancel and
 * raise StopRequest.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Library.CustMsgBox;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit
{
    /// <summary>
    ///BestFitの処理表示フォーム
    /// </summary>
    public sealed partial class FrmBestFitCalc : Form, IMLangComponent
    {
        #region プロパティ
        /// <summary>
        /// 最初の表示で行う処理
        /// </summary>
        public ExecuteOnShown ExecuteOnShown { get; set; }
        #endregion

        #region メンバー変数
        /// <summary>
        /// 回数
        /// </summary>
        private int miCurrentIteration;

        /// <summary>
        /// 並進の閾値
        /// </summary>
        private double mdParallelJudge;

        /// <summary>
        /// 角度の閾値
        /// </summary>
        private double mdAngleJudge;

        /// <summary>
        /// 前回のX移動量
        /// </summary>
        private double mdLastXMove;

        /// <summary>
        /// 前回のZ移動量
        /// </summary>
        private double mdLastZMove;

        /// <summary>
        /// 前回の角度
        /// </summary>
        private double mdLastAngle;

        /// <summary>
        /// 并进水平轴
        /// </summary>
        private readonly AxisSettings moHAxis = new AxisSettings(
            E_DataUnit.MilliMeter,
            new Range(),
            false,
            E_AxisZeroOffsetType.None,
            0, 0);

        /// <summary>
        /// 并进垂直轴
        /// </summary>
        private readonly AxisSettings moVParallelAxis = new AxisSettings(
            E_DataUnit.Micron,
            new Range(),
            true,
            E_AxisZeroOffsetType.ZeroPoint,
            0.5f, 0);

        /// <summary>
        /// 旋转垂直轴
        /// </summary>
        private readonly AxisSettings moVRotationAxis = new AxisSettings(
            E_DataUnit.MicroRadian,
            new Range(),
            true,
            E_AxisZeroOffsetType.ZeroPoint,
            0.5f, 0);

        /// <summary>
        /// 并进的视图控制
        /// </summary>
        [Using]
        private ViewControl moParallelViewControl;

        /// <summary>
        /// 并进的基准层
        /// </summary>
        private IDrawControl moParallelBase;

        /// <summary>
        /// 并进的数据层
        /// </summary>
        private IDrawControl moParallelData;

        /// <summary>
        /// 旋转的视图控制
        /// </summary>
        [Using]
        private ViewControl moRotationViewControl;

        /// <summary>
        /// 旋转的基准层
        /// </summary>
        private IDrawControl moRotationBase;

        /// <summary>
        /// 旋转的数据层
        /// </summary>
        private IDrawControl moRotationData;

        /// <summary>
        /// 页边的余白
        /// </summary>
        private readonly Margins moMargins = new Margins(0, 0, 0, 0);

        /// <summary>
        /// X軸を移動するか
        /// </summary>
        private bool mtMoveX;

        /// <summary>
        /// Z軸を移動するか
        /// </summary>
        private bool mtMoveZ;

        /// <summary>
        /// Rotation移動するか
        /// </summary>
        private bool mtRotate;
        #endregion

        #region [構築/消滅]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmBestFitCalc()
        {
            // Must run before LoadResource, because LoadResource walks Controls, which is empty
            // until the designer code has added the controls.
            InitializeComponent();

            //リソース設定
            LoadResource();
        }

        /// <summary>
        /// リソース設定
        /// </summary>
        public void LoadResource()
        {
            // Only the form's direct children are visited here, not controls nested inside the
            // group boxes.
            foreach (Control c in Controls)
            {
                // Controls that do not implement IMLangComponent give null and are skipped.
                IMLangComponent langControl = c as IMLangComponent;
                if (langControl != null)
                {
                    langControl.LoadResource();
                }
            }
        }
        #endregion

        #region [プロパティ]
        /// <summary>
        /// CreateParams プロパティをオーバーライドします。
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(
            System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs the NOCLOSE bit into the base class style, so the styles already set by the
                // base class are kept.
                cp.ClassStyle = cp.ClassStyle | (int)DispProperties.CpClsStyle.NOCLOSE;
                return cp;
            }
        }
        #endregion

        #region [Public method]
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="tXMove">水平平移軸を移動するか</param>
        /// <param name="tZMove">垂直平移軸を移動するか</param>
        /// <param name="tRotation">旋转するか</param>
        /// <param name="dJudgeParrallel">並進の閾値</param>
        /// <param name="dJudgeAngle">角度の閾値</param>
        public void Init(bool tXMove, bool tZMove, bool tRotation, double dJudgeParrallel, double dJudgeAngle)
        {
            // The parallel chart exists only when X or Z moves; otherwise its fields stay null,
            // and every later use is guarded by the same flags or by a null check.
            if (tXMove || tZMove)
            {
                // Both charts share the millimetre horizontal axis. Each has its own vertical axis
                // (micron or microradian) and two layers.
                this.moParallelViewControl = new ViewControl(this.pbParallelMove.ClientSize, Color.White, this.moMargins,
                    this.moHAxis, this.moVParallelAxis, 2);

                // Layer 0 holds the static threshold lines and layer 1 holds the trace, so the
                // trace can be cleared without redrawing the thresholds.
                this.moParallelBase = this.moParallelViewControl.GetLayers()[0];
                this.moParallelData = this.moParallelViewControl.GetLayers()[1];

                // The initial view covers iterations 0 to 50 and ±20 times the threshold; for
                // example, a threshold of 0.5 gives a view from -10 to 10, with height 0.5×40 =
                // 20.
                RectangleD viewRangeP = new RectangleD(0, -dJudgeParrallel * 20, 50, dJudgeParrallel * 40);
                this.moParallelViewControl.ZoomInDataRect(viewRangeP, false);
            }

            if (tRotation)
            {
                this.moRotationViewControl = new ViewControl(this.pbRotationMove.ClientSize, Color.White, this.moMargins,
                    this.moHAxis, this.moVRotationAxis, 2);

                this.moRotationBase = this.moRotationViewControl.GetLayers()[0];
                this.moRotationData = this.moRotationViewControl.GetLayers()[1];

                RectangleD viewRangeA = new RectangleD(0, -dJudgeAngle * 20, 50, dJudgeAngle * 40);
                this.moRotationViewControl.ZoomInDataRect(viewRangeA, false);
            }

            // The thresholds and flags are stored before the base layers are drawn, because the
            // two Draw*Base calls read mdAngleJudge and mdParallelJudge.
            mdAngleJudge = dJudgeAngle;
            mdParallelJudge = dJudgeParrallel;
            mtMoveX = tXMove;
            mtMoveZ = tZMove;
            mtRotate = tRotation;

            // Both calls are unconditional, since each one does nothing when its chart was not
            // created.
            DrawParallelBase();
            DrawRotationBase();
        }

        /// <summary>
        /// オーナー情報を初期化
        /// </summary>
        internal void InitOwner()
        {
            // When no system form is returned, Owner is left unchanged.
            Form systemForm = SystemControl.SystemTable.DisplaySystemForm();
            if (systemForm == null)
            {
                return;
            }
            Owner = systemForm;
        }

        /// <summary>
        /// 新しい回転間隙を描画する
        /// </summary>
        private void DrawRotationBase()
        {
            // The field is null when Init did not create the rotation chart, or when Init has not
            // been called yet.
            if (moRotationBase != null)
            {
                this.moRotationBase.Clear();

                // Draws the +threshold line (gray dashed), the zero line (black solid) and the
                // -threshold line (gray dashed), from top to bottom.
                this.moRotationBase.DrawInfiniteHorizontalLine(this.mdAngleJudge, Color.Gray, 1, DashStyle.Dash);

                this.moRotationBase.DrawInfiniteHorizontalLine(0, Color.Black, 1, DashStyle.Solid);

                this.moRotationBase.DrawInfiniteHorizontalLine(-this.mdAngleJudge, Color.Gray, 1, DashStyle.Dash);
            }
        }

        /// <summary>
        /// 新しい並進間隙を描画する
        /// </summary>
        private void DrawParallelBase()
        {
            if (moParallelBase != null)
            {
                this.moParallelBase.Clear();

                // Same three-line band as the rotation chart, using the parallel threshold.
                this.moParallelBase.DrawInfiniteHorizontalLine(this.mdParallelJudge, Color.Gray, 1, DashStyle.Dash);

                this.moParallelBase.DrawInfiniteHorizontalLine(0, Color.Black, 1, DashStyle.Solid);

                this.moParallelBase.DrawInfiniteHorizontalLine(-this.mdParallelJudge, Color.Gray, 1, DashStyle.Dash);
            }
        }
        #endregion

        #region [Private method]
        /// <summary>
        /// 回帰回数をインクリメント、およびデータの描画を進める
        /// </summary>
        /// <param name="dx">水平平移軸</param>
        /// <param name="dz">垂直平移軸</param>
        /// <param name="dAngle">回転角度</param>
        private void AsyncUpdateProgress(double dx, double dz, double dAngle)
        {
            bool isFirst;
            // Creates or opens a named system mutex and asks to own it. If isFirst is false, the
            // mutex already existed, so this update is dropped rather than queued, and the stored
            // last values stay unchanged.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true,"During",out isFirst);
            //回帰計算中の場合（同時同点）再進入を防ぐ
            if (isFirst == false)
            {
                mutex.Dispose();
                return;
            }

            // The counter is zero only on the very first update, because the wrap at 50 resets it
            // to 1, not 0. The view is therefore rescaled only once.
            if (miCurrentIteration != 0)
            {
                if (mtMoveX)
                {
                    // Each update adds one segment, from (iteration, previous value) to
                    // (iteration+1, new value): X in red, Z in blue, angle in violet.
                    this.moParallelData.DrawLine(new Point2d(miCurrentIteration, mdLastXMove), new Point2d(miCurrentIteration + 1, dx), Color.Red);
                }

                if (mtMoveZ)
                {
                    this.moParallelData.DrawLine(new Point2d(miCurrentIteration, mdLastZMove), new Point2d(miCurrentIteration + 1, dz), Color.Blue);
                }

                if (mtRotate)
                {
                    this.moRotationData.DrawLine(new Point2d(miCurrentIteration, mdLastAngle), new Point2d(miCurrentIteration + 1, dAngle), Color.Violet);
                }
            }
            else
            {
                if (mtMoveX || mtMoveZ)
                {
                    // The first sample only rescales the view and draws no line. For example, dx =
                    // -2 and dz = 1 give ±2.2. If both are zero, the threshold is used instead, so
                    // 0.5 gives ±0.55.
                    var maxHight = Math.Max(Math.Abs(dx), Math.Abs(dz));
                    if (maxHight == 0)
                    {
                        maxHight = mdParallelJudge;
                    }

                    maxHight = maxHight * 1.1;
                    RectangleD viewRangeT = new RectangleD(0, -maxHight, 50, maxHight * 2);
                    this.moParallelViewControl.ZoomInDataRect(viewRangeT, false);

                    // The base is redrawn after the zoom so that the threshold lines follow the
                    // new vertical scale.
                    this.DrawParallelBase();
                }

                if (mtRotate)
                {
                    // The rotation range is ±|dAngle|, with no 1.1 margin. A zero angle falls back
                    // to 20 times the threshold, which matches the range set in Init.
                    var dAngleA = Math.Abs(dAngle);
                    if (dAngleA == 0)
                    {
                        dAngleA = mdAngleJudge * 20;
                    }

                    RectangleD viewRangeA = new RectangleD(0, -dAngleA, 50, dAngleA * 2);
                    this.moRotationViewControl.ZoomInDataRect(viewRangeA, false);

                    this.DrawRotationBase();
                }
            }
            // These values become the start points of the next update's segments.
            mdLastXMove = dx;
            mdLastZMove = dz;
            mdLastAngle = dAngle;

            // The white color key makes the data layer's white background transparent when it is
            // drawn over the base layer, so the threshold lines show through; any white pixel in a
            // trace would vanish too.
            ImageAttributes imAtt = new ImageAttributes();
            imAtt.SetColorKey(Color.White, Color.White);

            //drawRefreash
            if (this.mtMoveX || this.mtMoveZ)
            {
                // Drawing onto a copy leaves the base layer's own image unchanged for the next
                // update.
                var layer = new Bitmap(this.moParallelBase.Image);

                using (Graphics gpx = Graphics.FromImage(layer))
                {
                    //画像を貼り付けていく

                    gpx.DrawImage(this.moParallelData.Image, new Rectangle(0, 0, layer.Width, layer.Height), 0, 0
                        , this.moParallelData.Image.Width, this.moParallelData.Image.Height, GraphicsUnit.Pixel, imAtt);

                }

                // The old bitmap is disposed only after the new one is assigned, so the PictureBox
                // never shows a disposed image. On the first update the old image is null.
                var oOldParallel = this.pbParallelMove.Image;
                this.pbParallelMove.Image = layer;
                if (oOldParallel != null) oOldParallel.Dispose();
                this.pbParallelMove.Invalidate();
            }

            if (mtRotate)
            {
                var layer = new Bitmap(this.moRotationBase.Image);

                using (Graphics gpx = Graphics.FromImage(layer))
                {
                    //画像を貼り付けていく

                    gpx.DrawImage(this.moRotationData.Image, new Rectangle(0, 0, layer.Width, layer.Height), 0, 0
                        , this.moRotationData.Image.Width, this.moRotationData.Image.Height, GraphicsUnit.Pixel, imAtt);

                }

                var oOldRotation = this.pbRotationMove.Image;
                this.pbRotationMove.Image = layer;
                if (oOldRotation != null) oOldRotation.Dispose();
                this.pbRotationMove.Invalidate();
            }
            imAtt.Dispose();

            // Trace of the wrap: the first call moves the counter from 0 to 1. The call made while
            // the counter is 49 draws segment 49→50, then the counter reaches 50 and is reset to
            // 1. The data layers are cleared, and the next call draws 1→2 from the stored last
            // values.
            this.miCurrentIteration++;

            //回帰回数が増えると描画する線が長くなるため50回づつ入れ替える

            if (this.miCurrentIteration % 50 == 0)
            {
                this.miCurrentIteration = 1;

                if (this.mtMoveX || this.mtMoveZ)
                {
                    // Scrolls the view to the reset counter value and redraws the base, so the
                    // cleared chart starts again at the left edge.
                    this.moParallelViewControl.ScrollXTo(this.miCurrentIteration);
                    this.DrawParallelBase();

                    this.moParallelData.Clear();
                }

                if (this.mtRotate)
                {
                    this.moRotationViewControl.ScrollXTo(this.miCurrentIteration);
                    this.DrawRotationBase();

                    this.moRotationData.Clear();
                }
            }
            // Reached only when this call owns the mutex, so it must be released here on the same
            // thread, before disposal; otherwise later updates would be dropped.
            mutex.ReleaseMutex();
            mutex.Dispose();
        }

        /// <summary>
        /// 進捗の更新
        /// </summary>
        /// <param name="dx">水平平移軸</param>
        /// <param name="dz">垂直平移軸</param>
        /// <param name="dAngle">回転角度</param>
        public void UpdateProgress(double dx, double dz, double dAngle)
        {
            // Before the window handle exists, updates are silently dropped. BeginInvoke returns
            // at once, so the caller does not wait for drawing.
            if (this.Created)
            {
                this.BeginInvoke(new UpdateProgress(AsyncUpdateProgress), dx, dz, dAngle);
            }
        }

        /// <summary>
        /// 非同期でクローズ
        /// </summary>
        private void AsyncClose()
        {
            // Runs on the UI thread, posted there by CalcDone.
            this.Close();
        }

        /// <summary>
        /// 回帰が終了したことを通知する
        /// </summary>
        public void CalcDone()
        {
            if (this.Created)
            {
                // Close is posted, not called directly, so the form is closed on its own thread.
                // If the handle was never created, nothing happens.
                this.BeginInvoke(new CloseProgress(AsyncClose));
            }
        }

        /// <summary>
        /// 停止-キャンセルか否かのイベント
        /// </summary>
        public event EventHandler StopRequest;

        /// <summary>
        /// キャンセルかどうか
        /// </summary>
        private bool mtCancel;

        /// <summary>
        /// キャンセルかどうか
        /// </summary>
        public bool IsCancel
        {
            // False until Cancel is clicked. Stop sets it back to false, so it reflects the most
            // recent button press.
            get { return this.mtCancel; }
        }

        /// <summary>
        /// 停止ボタンを押されたときの処理
        /// </summary>
        /// <param name="sender">使用せず</param>
        /// <param name="e">使用せず</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The flag is set before StopRequest is raised, so handlers that read IsCancel see
            // which button was pressed.
            this.mtCancel = false;
            if (this.StopRequest != null)
            {
                this.StopRequest(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// キャンセルボタンを押されたときの処理
        /// </summary>
        /// <param name="sender">使用せず</param>
        /// <param name="e">使用せず</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.mtCancel = true;
            if (this.StopRequest != null)
            {
                this.StopRequest(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 表示されたときの処理
        /// </summary>
        /// <param name="sender">使用せず</param>
        /// <param name="e">使用せず</param>
        private void FrmBestFitCalc_Shown(object sender, EventArgs e)
        {
            // Form.Shown fires only on the first display, so ExecuteOnShown runs once and on the
            // UI thread. With no delegate set, nothing starts.
            if (this.ExecuteOnShown != null)
            {
                //回帰計算の実施
                this.ExecuteOnShown();
            }
        }
        #endregion
    }
}
