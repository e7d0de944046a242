/*
 * Hosts the condition-setting step of the automatic coordinate-system setup: a wizard whose steps
 * 0, 1 and 2 show the basis-point, basis-line and best-fit setting panels, with a guidance text
 * and a preview of the reference and collation curves. InitData must be called before anything
 * else; it stores the form data and settings, builds the collation data, records the X/Z bounds of
 * both data sets and starts a BackgroundWorker. The worker runs CalcAutoCoordSysSetting for the
 * selected step and forwards each best-fit result through ReportProgress to ProgressChanged, which
 * plots movement and angle histories into picPreview.Image. On completion the calculated transform
 * sits in moViewCoord2Info, the collation bounds are recomputed and the preview is repainted. Any
 * child-panel change or step click cancels a running worker, waits for it and starts it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using PointArrayData = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl.ItemComposite
{
    /// <summary>条件設定画面Panelクラス</summary>
    internal class CtlConditionSetting : UserControl
    {

        #region メンバ変数
        /// <summary>ログ出力クラス</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>フォーム情報</summary>
        private FormDataContAna moFormData;

        /// <summary> 座標系設定情報</summary>
        private AutoCoordSysInfo moAutoCoordSysInfo;

        /// <summary>照合データ</summary>
        private PointArray2d moCollationData;

        /// <summary> プレビュー用ビューコントロール</summary>
        private ViewControl moPreviewControl;

        /// <summary> プレビュー用刷画領域</summary>
        private IDrawControl moPreviewData;

        /// <summary>参照データ最小点 (前工程座標系)</summary>
        private Point2d moBasisDataStartPoint;
        /// <summary>参照データ最大点 (前工程座標系)</summary>
        private Point2d moBasisDataEndPoint;
        /// <summary>照合データ最小点 (登録座標系)</summary>
        private Point2d moFormDataStartPoint;
        /// <summary>照合データ最大点 (登録座標系)</summary>
        private Point2d moFormDataEndPoint;

        /// <summary>バックグラウンドワーカークラスの実体</summary>
        private BackgroundWorker moBackgroundWorker;

        /// <summary>最適化エラーコード</summary>
        private Brasanor.Selrazo.Calc2d.PFEval.BestFit.ErrorCode moBestFitErrorCode;

        /// <summary>Viewビューまでの変換情報</summary>
        private Coord2dInfo moViewCoord2Info;


        /// <summary>平行移動量簡易確認画面の進度用</summary>
        private int miBestFitProgressStep;

        /// <summary>平行移動量簡易確認画面制御クラス</summary>
        private ViewControl moProgressViewParallelControl;

        /// <summary>平行移動量簡易確認画面ベース情報</summary>
        private IDrawControl moProgressViewParallelBase;

        /// <summary>平行移動量簡易確認画面ベース情報</summary>
        private IDrawControl moProgressViewParallelData;

        /// <summary>回転量簡易確認画面制御クラス</summary>
        private ViewControl moProgressViewRotationControl;

        /// <summary>回転量簡易確認画面ベース情報</summary>
        private IDrawControl moProgressViewRotationBase;

        /// <summary>回転量簡易確認画面ベース情報</summary>
        private IDrawControl moProgressViewRotationData;

        /// <summary>直前 移動量X(Start)</summary>
        private double mdLastXMove;

        /// <summary>直前 移動量Z(Start)</summary>
        private double mdLastZMove;

        /// <summary>直前 角度(Start)</summary>
        private double mdLastAngle;

        /// <summary>プログレス処理1度の処理数</summary>
        private const int DEFAULT_PROGRESS_SCROLL = 50;
        #endregion

        #region イベント
        /// <summary>条件が変更された場合のイベントハンドラ</summary>
        internal event EventHandler OnChangeConditionSetting;
        #endregion

        #region プロパティ
        /// <summary> 参照データ無しかどうか</summary>
        private bool NoBasisFormData
        {
            // True when the reference point array is null or has no points; InitData, the DispSet*
            // methods, CreateImage and the calculation all check this first and fall back to the
            // no-reference state. It reads moAutoCoordSysInfo, so InitData must have run.
            get
            {
                if (moAutoCoordSysInfo.BasisFormDataPFEvalPoints == null)
                {
                    return true;
                }
                if (moAutoCoordSysInfo.BasisFormDataPFEvalPoints.Length() == 0)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region for internal

        /// <summary>照合データが無いかどうか</summary>
        private bool IsFormDataMatch
        {
            // True when moCollationData is null or holds no points, that is when there is nothing
            // to match against the reference curve; the preview then draws the reference alone and
            // the calculation is skipped.
            get
            {
                if (moCollationData == null)
                {
                    return true;
                }
                if (moCollationData.Length() == 0)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region 公開メソッド

        /// <summary>コンストラクタ) <para /></summary>
        public CtlConditionSetting()
        {
            // The designer layout must exist first, because the preview and both progress views
            // size themselves from picPreview.ClientSize.
            InitializeComponent();

            // Starts as a fresh transform; InitData sets it to the identity and each finished
            // calculation overwrites its origin and direction components.
            moViewCoord2Info = new Coord2dInfo();

            // The worker is only created here, not started; no calculation runs until InitData.
            InitializePreview();
            InitializeBackgroundWorker();
        }

        /// <summary> データをセットする</summary>
        /// <param name="oFormDataContAna">フォーム情報</param>
        /// <param name="oAutoCoordSysInfo"> 座標系設定情報</param>
        internal void InitData(FormDataContAna oFormDataContAna, AutoCoordSysInfo oAutoCoordSysInfo)
        {
            // データセット
            moFormData = oFormDataContAna;
            // The same AutoCoordSysInfo reference is handed to each child panel below and read by
            // the worker.
            moAutoCoordSysInfo = oAutoCoordSysInfo;

            // ハンドラを入る前に解除する
            ctlBasisPointPanel.OnChangeBasisPointSetting -= ChangeBasisPointSetting;
            // Each child's handler is removed before its InitData and added back afterwards, so a
            // change event raised while the child loads does not reach these handlers and restart
            // the worker, and repeated InitData calls never subscribe the same handler twice.
            ctlBasisPointPanel.InitData(moAutoCoordSysInfo);
            ctlBasisPointPanel.OnChangeBasisPointSetting += ChangeBasisPointSetting;

            ctlBasisLinePanel.OnChangeBasisLineSetting -= ChangeBasisLineSetting;
            ctlBasisLinePanel.InitData(moAutoCoordSysInfo);
            ctlBasisLinePanel.OnChangeBasisLineSetting += ChangeBasisLineSetting;

            ctlBestFitPanel.OnChangeBestFitSetting -= ChangeBestFitSetting;
            ctlBestFitPanel.InitData(moAutoCoordSysInfo);
            ctlBestFitPanel.OnChangeBestFitSetting += ChangeBestFitSetting;

            ctlWizardStepPanel.OnSelectStepClick -= WizardStepButton_Click;
            ctlWizardStepPanel.InitData();
            ctlWizardStepPanel.OnSelectStepClick += WizardStepButton_Click;

            // 各種表示
            DispSetTitle();
            DispSetGuidance();
            DispSetPanel();
            
            // 参照データのない場合
            if (NoBasisFormData)
            {
                // ステップウィザードのステップの選択肢をなくす
                ctlWizardStepPanel.SelectedValue = -1;
                // With no reference data the wizard is disabled and -1 is selected, which matches
                // no case in the DispSet* switches; the early return also means the worker is
                // never started.
                ctlWizardStepPanel.Enabled = false;

                // 関数回帰もなしなので NULL をいれておく
                moBasisDataStartPoint = null;
                // Null bounds make GetDataBounds skip both ranges.
                moBasisDataEndPoint = null;
                moFormDataStartPoint = null;
                moFormDataEndPoint = null;

                return;
            }

            // 照合データを使って、
            if (!moFormData.IsNoData)
            {
                // Collation data is built only when the form has data; otherwise it and its bounds
                // are cleared, so the preview shows the reference curve alone and the worker
                // returns without calculating.
                moCollationData = MakeAutoCoordSysData.MakeCollationData(moFormData, moAutoCoordSysInfo, true);
            }
            else
            {
                moCollationData = null;
                moFormDataStartPoint = null;
                moFormDataEndPoint = null;
            }

            // RW座標系をView座標系(標準判定直交座標系)に置き換える
            moViewCoord2Info.RWOriginPoint = new Point2d(0, 0);
            // Identity transform, origin (0,0) and unit X direction, so the CalcCreateC1toC2 call
            // below leaves collation points where they are until a calculation result replaces
            // these values.
            moViewCoord2Info.RWVector = new Vector2d(1, 0);

            // ステップウィザードのステップを先頭に戻す
            ctlWizardStepPanel.SelectedValue = 0;
            // A fresh load always starts at step 0 and enables the wizard.
            ctlWizardStepPanel.Enabled = true;

            // 関数回帰の参照データに最小、最大点を求める (前工程座標系)
            MaxMinAverage xMaxMin = new MaxMinAverage();
            MaxMinAverage yMaxMin = new MaxMinAverage();
            // Point2d carries X and Z, and Z is the vertical axis in every bound and plot here.
            // Example: points (1,5), (4,2), (3,8) give start (1,2) and end (4,8).
            for (int i = 0; i < moAutoCoordSysInfo.BasisFormDataPFEvalPoints.Length(); i++)
            {
                xMaxMin.SetData(moAutoCoordSysInfo.BasisFormDataPFEvalPoints[i].X);
                yMaxMin.SetData(moAutoCoordSysInfo.BasisFormDataPFEvalPoints[i].Z);
            }
            moBasisDataStartPoint = new Point2d(xMaxMin.Min(), yMaxMin.Min());
            moBasisDataEndPoint = new Point2d(xMaxMin.Max(), yMaxMin.Max());


            // Collation bounds are taken after the view transform so they share the preview's
            // frame; CalcFormDataBounds repeats this same computation after each run.
            if (moCollationData != null)
            {
                // 照合データを表示する座標に変換する (計算座標系 → 表示用座標系へ変換)
                PointArray2d viewTrnsData = PointArrayData.PointArray_PointArray.CalcCreateC1toC2(moViewCoord2Info, moCollationData);

                // 照合データの最小、最大点を求める
                MaxMinAverage ViewTrnsDataxMaxMin = new MaxMinAverage();
                MaxMinAverage ViewTrnsDatayMaxMin = new MaxMinAverage();
                for (int i = 0; i < viewTrnsData.Length(); i++)
                {
                    ViewTrnsDataxMaxMin.SetData(viewTrnsData[i].X);
                    ViewTrnsDatayMaxMin.SetData(viewTrnsData[i].Z);
                }
                // 照合データのサイズを求める
                moFormDataStartPoint = new Point2d(ViewTrnsDataxMaxMin.Min(), ViewTrnsDatayMaxMin.Min());
                moFormDataEndPoint = new Point2d(ViewTrnsDataxMaxMin.Max(), ViewTrnsDatayMaxMin.Max());
            }

            // アクティブチェック
            if (moBackgroundWorker.IsBusy)
            {
                // CancelAsync only sets CancellationPending, which the calculation loop polls
                // before calling Stop. Completion is posted back to the UI thread, so DoEvents
                // keeps pumping messages until IsBusy clears; RunWorkerAsync on a busy worker
                // would throw InvalidOperationException.
                moTimsLog.Debug("Cancel BackgroundWorker");
                moBackgroundWorker.CancelAsync();
                while (moBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            // BackgroundWorkerを開始する
            moBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>デストラクタ<para /></summary>
        internal void Destruction()
        {
            // Cancels a running calculation and blocks, pumping messages, until the worker has
            // finished; unlike the change handlers it does not start it again.
            if (moBackgroundWorker.IsBusy)
            {
                moTimsLog.Debug("Cancel BackgroundWorker");
                moBackgroundWorker.CancelAsync();
                while (moBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }

        /// <summary>BestFit設定に強制変更する</summary>
        internal void BestFitSetting()
        {
            // Jumps straight to step 2 and updates title, guidance and panels; unlike
            // WizardStepButton_Click it neither cancels nor starts the worker.
            ctlWizardStepPanel.SelectedValue = 2;

            DispSetTitle();
            DispSetGuidance();
            DispSetPanel();
        }

        /// <summary>単位を変更した際に表示を更新する<para /></summary>
        internal void DisplayValue()
        {
            // Only the three child panels refresh their values; the preview is not redrawn here.
            ctlBasisPointPanel.DisplayValue();
            ctlBasisLinePanel.DisplayValue();
            ctlBestFitPanel.DisplayValue();
        }

        #endregion

        #region 非公開メソッド

        #region Guidance Help

        /// <summary> 状態に応じてタイトル名を変更する</summary>
        private void DispSetTitle()
        {
            // 参照データのない場合
            if (NoBasisFormData)
            {
                // With no reference data the title asks for reference data whatever the wizard
                // step is.
                lblGuidanceTitle.ResKey = "Res_BasisDataSetting";
                return;
            }

            // Steps 0, 1 and 2 map to the basis-point, basis-line and fitting titles; any other
            // value, such as -1, leaves the title as it was.
            switch (ctlWizardStepPanel.SelectedValue)
            {
            case 0:
                lblGuidanceTitle.ResKey = "Res_BasisPointAdjust";
                break;
            case 1:
                lblGuidanceTitle.ResKey = "Res_BasisLineAdjust";
                break;
            case 2:
                lblGuidanceTitle.ResKey = "Res_Fitting";
                break;
            }
        }

        /// <summary>ガイダンス表示を設定する</summary>
        private void DispSetGuidance()
        {
            // 初期化
            txtGuidance.Clear();

            // ガイダンス表示
            List<string> guidance = new List<string>();

            // 参照データのない場合
            if (NoBasisFormData)
            {
                // Entries are resource keys, resolved to localized text by ResManager below, one
                // text line per key.
                guidance.Add("Res_GuidBasisDataSetting");
            }
            else
            {
                switch (ctlWizardStepPanel.SelectedValue)
                {
                    case 0:
                        guidance.Add("Res_GuidBasisPointAdjust");
                        break;

                    case 1:
                        guidance.Add("Res_GuidBasisLineAdjust");
                        break;

                    case 2:
                        guidance.Add("Res_GuidBestFit");
                        break;

                }

            }

            // An unknown step adds no key, leaving the guidance box cleared.
            if (guidance.Count == 0)
            {
                return;
            }

            string[] lines = new string[guidance.Count];
            for (int i = 0; i < guidance.Count; ++i)
            {
                lines[i] = ResManager.GetString(guidance[i]);
            }
            // Assigning Lines replaces the whole text of the read-only box.
            txtGuidance.Lines = lines;
        }

        #endregion

        #region 各種処理のパネル切り替え

        /// <summary>状態に応じて表示するパネルを変更する</summary>
        private void DispSetPanel()
        {
            // 参照データのない場合
            if (NoBasisFormData)
            {
                // Without reference data every setting panel and the preview group are hidden,
                // leaving only title and guidance.
                ctlBasisPointPanel.Visible = false;
                ctlBasisLinePanel.Visible = false;
                ctlBestFitPanel.Visible = false;
                grpPreview.Visible = false;
                return;
            }

            // The three child panels share one location; steps 0 to 2 show exactly one of them,
            // and for other values their visibility is left as it was.
            switch (ctlWizardStepPanel.SelectedValue)
            {
                case 0:
                    ctlBasisLinePanel.Visible = false;
                    ctlBestFitPanel.Visible = false;
                    ctlBasisPointPanel.Visible = true;
                    break;

                case 1:
                    ctlBasisPointPanel.Visible = false;
                    ctlBestFitPanel.Visible = false;
                    ctlBasisLinePanel.Visible = true;
                    break;

                case 2:
                    ctlBasisPointPanel.Visible = false;
                    ctlBasisLinePanel.Visible = false;
                    ctlBestFitPanel.Visible = true;
                    break;
            }
            // The preview group is shown for every step once reference data exists.
            grpPreview.Visible = true;
        }

        #endregion

        #region Preview

        /// <summary>Previewを初期化する</summary>
        private void InitializePreview()
        {
            // DrawingManagerを取得
            ContAnaDrawManager ContAnaDrawMng = ContAnaDrawManager.CreateRect(new Size(120, 120));
            // Only the axis settings of this 120x120 draw manager are used; the view itself takes
            // picPreview's client size, no margins, a bottom-centre base point and one layer,
            // which becomes moPreviewData.
            AxisSettings xAxisSettings = ContAnaDrawMng.DataXAxisSetting;
            AxisSettings yAxisSettings = ContAnaDrawMng.DataYAxisSettings;
            // ビューコントロール作成
            moPreviewControl = new ViewControl(this.picPreview.ClientSize, Color.White, new System.Drawing.Printing.Margins(0, 0, 0, 0), xAxisSettings, yAxisSettings, E_BasePointLocation.Bottom_Center, 1);
            // 描画エリアを取得
            moPreviewData = moPreviewControl.GetLayers()[0];
        }

        /// <summary>図形を表示するImageを取得する</summary>
        private Image CreateImage()
        {
            moTimsLog.Debug("CreateImage");
            // Returns null before InitData or without reference data; picPreview_Paint then draws
            // nothing.
            if (moAutoCoordSysInfo == null)
            {
                return null;
            }

            // 参照データのない場合
            if (NoBasisFormData)
            {
                return null;
            }

            // プレビューデータを作成する
            DrawPreviewData();

            // 図形を表示するImageを作成
            Image image;
            Graphics g;
            // The bitmap matches picPreview's client area; picPreview_Paint disposes it after
            // drawing.
            image = new Bitmap(this.picPreview.ClientSize.Width, this.picPreview.ClientSize.Height);
            using (g = Graphics.FromImage(image))
            {
                // データを描画する前にバックグラウンドを白にする
                using (Brush brush = new SolidBrush(Color.White))
                {
                    // White fill first, then the layer image is drawn with white as the colour
                    // key, so only the curves are copied and everything else stays the white fill.
                    g.FillRectangle(brush, 0, 0, image.Width, image.Height);
                }

                using (ImageAttributes attr = new ImageAttributes())
                {
                    attr.SetColorKey(Color.White, Color.White);
                    // The layer goes to the view's layer offset and size; the source rectangle has
                    // the same width and height, so the curves are copied without scaling.
                    Rectangle rect = new Rectangle(moPreviewControl.LayerX, moPreviewControl.LayerY, moPreviewControl.LayerWidth, moPreviewControl.LayerHeight);
                    g.DrawImage(moPreviewData.Image, rect
                                            , 0, 0, moPreviewControl.LayerWidth, moPreviewControl.LayerHeight, GraphicsUnit.Pixel, attr);
                }
            }
            return image;
        }

        /// <summary>プレビューデータを描画する</summary>
        private void DrawPreviewData()
        {
            // プレビューデータを描画
            moPreviewData.Clear();

            //  プレビュー領域を描画する
            this.SetDataArea();

            // Without collation data the reference curve is drawn black; with it the reference
            // turns deep pink and the collation curve, moved by the current moViewCoord2Info, is
            // drawn black.
            if (IsFormDataMatch)
            {
                moPreviewData.DrawCurve(moAutoCoordSysInfo.BasisFormDataPFEvalPoints, Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            }
            else
            {
                moPreviewData.DrawCurve(moAutoCoordSysInfo.BasisFormDataPFEvalPoints, Color.DeepPink, 1, System.Drawing.Drawing2D.DashStyle.Solid);

                // 照合データを表示する座標に変換する (計算座標系 → 表示用座標系へ変換)
                PointArray2d viewTrnsData = PointArrayData.PointArray_PointArray.CalcCreateC1toC2(moViewCoord2Info, moCollationData);

                // Drawn after the reference, so it lies on top where the two curves overlap.
                moPreviewData.DrawCurve(viewTrnsData, Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            }
        }

        /// <summary>データの領域を表示領域に設定する</summary>
        private void SetDataArea()
        {
            // The displayed area keeps the data centre and doubles both sizes, leaving half the
            // data size of margin on each side. Example: bounds X=10, width 20 give X=0, width 40,
            // so data at 10..30 is shown in 0..40.
            RectangleD bounds = this.GetDataBounds();
            // When the bounds are empty the zoom is left as it was.
            if (bounds.IsEmpty)
            {
                return;
            }

            //  ○枠には、関数回帰領域と照合データの最小・最大点から少し立脚したサイズを表示
            //  関数回帰の領域プラス、最大と最小の差分を足した分
            RectangleD dataPos = new RectangleD(bounds.X - bounds.Width / 2, bounds.Y - bounds.Height / 2, bounds.Width * 2, bounds.Height * 2);

            // ビュー内でのデータ表示矩形を設定する
            this.moPreviewControl.ZoomInDataRect(dataPos, true);
        }
        
        /// <summary>Preview表示するデータ領域を取得する</summary>
        /// <returns>データの範囲</returns>
        private RectangleD GetDataBounds()
        {
            // Unions the reference and collation ranges in X and Z. A range is skipped when either
            // point is null or its start equals its end, so a single-point data set does not
            // affect the view.
            MaxMinAverage xMaxMin = new MaxMinAverage();
            MaxMinAverage yMaxMin = new MaxMinAverage();

            if ((this.moBasisDataStartPoint != null && this.moBasisDataEndPoint != null)
                && (!this.moBasisDataStartPoint.Equals(this.moBasisDataEndPoint)))
            {
                xMaxMin.SetData(this.moBasisDataStartPoint.X);
                yMaxMin.SetData(this.moBasisDataStartPoint.Z);

                xMaxMin.SetData(this.moBasisDataEndPoint.X);
                yMaxMin.SetData(this.moBasisDataEndPoint.Z);
            }
            if ((this.moFormDataStartPoint != null && this.moFormDataEndPoint != null)
                  && (!this.moFormDataStartPoint.Equals(this.moFormDataEndPoint)))
            {
                xMaxMin.SetData(this.moFormDataStartPoint.X);
                yMaxMin.SetData(this.moFormDataStartPoint.Z);

                xMaxMin.SetData(this.moFormDataEndPoint.X);
                yMaxMin.SetData(this.moFormDataEndPoint.Z);
            }

            // Example: reference (0,0)-(10,4) and collation (2,-1)-(12,3) give X=0, Y=-1, width
            // 12, height 5.
            return new RectangleD(xMaxMin.Min(), yMaxMin.Min(), xMaxMin.Max() - xMaxMin.Min(), yMaxMin.Max() - yMaxMin.Min());
        }

        /// <summary>照合データの最小、最大点計算</summary>
        private void CalcFormDataBounds()
        {
            // Same computation as in InitData, but with the transform the last calculation wrote
            // into moViewCoord2Info, so the bounds follow the moved collation data. Without
            // collation data the old bounds are kept.
            if (moCollationData != null)
            {
                // 照合データを表示する座標に変換する (計算座標系 → 表示用座標系へ変換)
                PointArray2d viewTrnsData = PointArrayData.PointArray_PointArray.CalcCreateC1toC2(moViewCoord2Info, moCollationData);

                // 照合データの最小、最大点を求める
                MaxMinAverage ViewTrnsDataxMaxMin = new MaxMinAverage();
                MaxMinAverage ViewTrnsDatayMaxMin = new MaxMinAverage();
                for (int i = 0; i < viewTrnsData.Length(); i++)
                {
                    ViewTrnsDataxMaxMin.SetData(viewTrnsData[i].X);
                    ViewTrnsDatayMaxMin.SetData(viewTrnsData[i].Z);
                }

                moFormDataStartPoint = new Point2d(ViewTrnsDataxMaxMin.Min(), ViewTrnsDatayMaxMin.Min());
                moFormDataEndPoint = new Point2d(ViewTrnsDataxMaxMin.Max(), ViewTrnsDatayMaxMin.Max());
            }
        }

        #endregion

        #region BackgroundWorker再スケールの有無版

        /// <summary>バックグラウンドワーカーの初期化を行う<para /></summary>
        private void InitializeBackgroundWorker()
        {
            // BackgroundWorkerを設定
            moBackgroundWorker = new BackgroundWorker
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true
            };

            // DoWorkイベントで常に実行される
            moBackgroundWorker.DoWork += BackgroundWorker_DoWork;
            //　ProgressChangedイベントで実行ごとに実行される
            moBackgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            // RunWorkerCompletedイベントですべての処理が完了時に実行される 
            moBackgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;


            // 平行移動量簡易確認画面ビューコントロール作成
            moProgressViewParallelControl = new ViewControl(picPreview.ClientSize, Color.White, new System.Drawing.Printing.Margins(0, 0, 0, 0),
                                                            new AxisSettings(E_DataUnit.Umit, new Brasanor.Selrazo.Tims.Drawing.Range(), false, E_AxisZeroOffsetType.No_Offset, 0f, 0f),
                                                            new AxisSettings(E_DataUnit.Pulse, new Brasanor.Selrazo.Tims.Drawing.Range(), true, E_AxisZeroOffsetType.Bottom, 0.5f, 0f),
                                                            2);
            // 平行移動量簡易確認画面描画ベース作成
            moProgressViewParallelBase = moProgressViewParallelControl.GetLayers()[0];

            // 平行移動量簡易確認画面描画領域作成
            moProgressViewParallelData = moProgressViewParallelControl.GetLayers()[1];


            // 回転量簡易確認画面ビューコントロール作成
            moProgressViewRotationControl = new ViewControl(picPreview.ClientSize, Color.White, new System.Drawing.Printing.Margins(0, 0, 0, 0),
                                                            new AxisSettings(E_DataUnit.Pulse, new Brasanor.Selrazo.Tims.Drawing.Range(), false, E_AxisZeroOffsetType.No_Offset, 0f, 0f),
                                                            new AxisSettings(E_DataUnit.Angle, new Brasanor.Selrazo.Tims.Drawing.Range(), true, E_AxisZeroOffsetType.Bottom, 0.5f, 0f),
                                                            2);
            // 回転量簡易確認画面描画ベース作成
            moProgressViewRotationBase = moProgressViewRotationControl.GetLayers()[0];

            // 回転量簡易確認画面描画領域作成
            moProgressViewRotationData = moProgressViewRotationControl.GetLayers()[1];
        }

        /// <summary>自動座標系設定の計算を行う</summary>
        private void CalcAutoCoordSysSetting(BackgroundWorker oWorker, DoWorkEventArgs e)
        {
            // キャンセルチェック
            if (oWorker.CancellationPending == true)
            {
                // A cancel requested before the calculation starts sets e.Cancel, and
                // RunWorkerCompleted then skips the recompute and repaint.
                e.Cancel = true;
                return;
            }

            // 参照データのない場合、何もしない
            if (NoBasisFormData)
            {
                // These early returns leave moViewCoord2Info unchanged and produce no progress
                // reports.
                return;
            }

            // 照合データが無い場合、何もしない
            if (IsFormDataMatch)
            {
                return;
            }

            // 自動座標系設定
            CalcAutoCoordSysSetting calcAutoCoordSys = new CalcAutoCoordSysSetting(moFormData, moAutoCoordSysInfo);
            // The event fires during the fit; BestFitUpdateProgress passes each result on through
            // ReportProgress so the plotting runs in ProgressChanged.
            calcAutoCoordSys.OnBestFitProgress += BestFitUpdateProgress;
            // The selected wizard step, 0 to 2, decides what StepExecute calculates;
            // moCollationData is the data being fitted.
            calcAutoCoordSys.StepExecute(ctlWizardStepPanel.SelectedValue, moCollationData);
            // Polls CalcEnd until the calculation reports it has ended; while cancellation is
            // pending, Stop is called on every pass.
            while (calcAutoCoordSys.CalcEnd == false)
            {
                // キャンセルチェック
                if (oWorker.CancellationPending == true)
                {
                    // 自動座標設定を中止する
                    calcAutoCoordSys.Stop();
                }

                Application.DoEvents();
            }

            // Read here on the worker thread and shown later by RunWorkerCompleted.
            moBestFitErrorCode = calcAutoCoordSys.BestFitErrorCode;

            // 算出したRW座標系をView座標系(標準判定直交座標系)に置き換える
            moViewCoord2Info.RWOriginPoint.X = calcAutoCoordSys.ResultCoord2dInfo.OriginPoint.X;
            // The result's origin and direction are copied component by component into the
            // existing RWOriginPoint and RWVector objects, so the preview and CalcFormDataBounds
            // then show the collation data in the calculated system.
            moViewCoord2Info.RWOriginPoint.Z = calcAutoCoordSys.ResultCoord2dInfo.OriginPoint.Z;
            moViewCoord2Info.RWVector.X = calcAutoCoordSys.ResultCoord2dInfo.Vector.X;
            moViewCoord2Info.RWVector.Z = calcAutoCoordSys.ResultCoord2dInfo.Vector.Z;
        }

        /// <summary>簡易確認画面の表示範囲を決定する</summary>
        private void SetProgressViewZoom(BestFitResult oResult)
        {
            // 平行移動量Viewのzoom値を、BestFit種別から取得
            if (moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.XDirExecuteFlag || moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.ZDirExecuteFlag)
            {
                // Called only for a run's first result, so that result fixes the scale for the
                // whole run. The half-height is the larger absolute X or Z move plus 10 %, with
                // JudgeLength used for a zero move. Example: moves X=-0.2, Z=0.1 give 0.22, so the
                // view spans -0.22..0.22 vertically and 0..50 steps horizontally.
                double dBaseY = Math.Max(Math.Abs(oResult.Bep.X), Math.Abs(oResult.Bep.Z));
                if (dBaseY == 0)
                {
                    dBaseY = moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.JudgeLength;
                }
                dBaseY = dBaseY * 1.1;

                // zoom値のベース値は、50
                RectangleD parallelDisp = new RectangleD(0, -dBaseY, DEFAULT_PROGRESS_SCROLL, dBaseY * 2);
                this.moProgressViewParallelControl.ZoomInDataRect(parallelDisp, false);
            }

            // 回転量Viewのzoom値を、BestFit種別から取得
            if (moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.AngleDirExecuteFlag)
            {
                // 角度が0の時は、判定角度×20で求める
                double dBaseY = Math.Abs(oResult.Bang.Angle);
                // The angle range gets no 10 % margin. Example: a zero angle with JudgeAngle 0.05
                // gives 1, so the view spans -1..1.
                if (dBaseY == 0)
                {
                    dBaseY = moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.JudgeAngle * 20;
                }

                // zoom値のベース値は、50
                RectangleD rotationtDisp = new RectangleD(0, -dBaseY, DEFAULT_PROGRESS_SCROLL, dBaseY * 2);
                this.moProgressViewRotationControl.ZoomInDataRect(rotationtDisp, false);
            }
        }

        /// <summary>簡易確認画面の１つ目〜最初の画面を描く</summary>
        private void DrawProgressViewBase()
        {
            // Base layers hold the reference lines: zero in solid black and the plus/minus
            // JudgeLength and JudgeAngle limits in dashed grey, drawn whatever the direction flags
            // are; the data layers are cleared separately, leaving these lines.
            BestFitCond setBestFitCond = moAutoCoordSysInfo.BestFitCondition;

            moProgressViewParallelBase.Clear();
            moProgressViewRotationBase.Clear();

            // 平行移動量ビューのrefを書く
            moProgressViewParallelBase.DrawInfiniteHorizontalLine(setBestFitCond.ParallelTransferCond.JudgeLength, Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);
            moProgressViewParallelBase.DrawInfiniteHorizontalLine(0, Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            moProgressViewParallelBase.DrawInfiniteHorizontalLine(-(setBestFitCond.ParallelTransferCond.JudgeLength), Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);

            // 回転量ビューのrefを書く
            moProgressViewRotationBase.DrawInfiniteHorizontalLine(setBestFitCond.RotationTransferCond.JudgeAngle, Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);
            moProgressViewRotationBase.DrawInfiniteHorizontalLine(0, Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid);
            moProgressViewRotationBase.DrawInfiniteHorizontalLine(-(setBestFitCond.RotationTransferCond.JudgeAngle), Color.Gray, 1, System.Drawing.Drawing2D.DashStyle.Dash);
        }

        /// <summary>図形を表示するImageを描く</summary>
        private void picPreview_Paint(object sender, PaintEventArgs e)
        {
            // バックグラウンドワーカー実行中は、プレビューの再描画をしない
            if (moBackgroundWorker.IsBusy)
            {
                // While the worker runs, picPreview shows the progress chart assigned to its
                // Image; skipping this paint keeps the preview curves from being drawn over it.
                return;
            }

            // プレビューの描画
            using (Image image = CreateImage())
            {
                // The using block disposes the bitmap after drawing and accepts the null
                // CreateImage returns without reference data.
                if (image != null)
                {
                    e.Graphics.DrawImage(image, 0, 0);
                }
            }
        }

        /// <summary>バックグラウンド処理の実行</summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            moTimsLog.Debug("Run BackgroundWorker");

            // Resetting to 0 makes the first progress report of this run set the zoom and draw the
            // base lines.
            this.miBestFitProgressStep = 0;
            BackgroundWorker worker = sender as BackgroundWorker;
            this.CalcAutoCoordSysSetting(worker, e);
        }

        /// <summary> バックグラウンド処理で進捗状況が更新された場合の処理を行う</summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 多重呼び出し防止処理追加 2012/12/12
            bool createNew;
            // A report that arrives while another is still being handled, for example one
            // delivered by a DoEvents pump, finds the named mutex already open and is dropped,
            // leaving step and last values unchanged; any other open handle with this name has the
            // same effect.
            Mutex mutex = new Mutex(true, "During", out createNew);
            if (createNew == false)
            {
                mutex.Close();
                // 終了後、制御を戻す。
                return;
            }

            // 更新する
            BestFitResult bestfitResult = e.UserState as BestFitResult;
            // 1度も実行していない時
            if (this.miBestFitProgressStep == 0)
            {
                // 表示範囲を更新する
                this.SetProgressViewZoom(bestfitResult);

                // 簡易確認画面の１つ目〜最初の画面を描く
                this.DrawProgressViewBase();

                // The first report only prepares the views and records its values as the starting
                // point; no line is drawn for it.
                this.moProgressViewParallelData.Clear();
                this.moProgressViewRotationData.Clear();
            }
            else
            {
                // Each enabled direction adds one segment from (step, previous value) to (step+1,
                // new value): X in red and Z in blue on the parallel view, the angle in violet on
                // the rotation view.
                if (moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.XDirExecuteFlag)
                {
                    // Pプロセスの結果を、From＝直前、To＝今回の結果
                    this.moProgressViewParallelData.DrawLine(new Point2d(this.miBestFitProgressStep, mdLastXMove),
                                                             new Point2d(this.miBestFitProgressStep + 1, bestfitResult.Bep.X),
                                                             Color.Red, 1, System.Drawing.Drawing2D.DashStyle.Solid, ArrowCup.None);
                }
                if (moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.ZDirExecuteFlag)
                {
                    // Pプロセスの結果を、From＝直前、To＝今回の結果
                    this.moProgressViewParallelData.DrawLine(new Point2d(this.miBestFitProgressStep, mdLastZMove),
                                                             new Point2d(this.miBestFitProgressStep + 1, bestfitResult.Bep.Z),
                                                             Color.Blue, 1, System.Drawing.Drawing2D.DashStyle.Solid, ArrowCup.None);
                }

                if (moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.AngleDirExecuteFlag)
                {
                    // Rプロセスの結果をFrom＝直前、To＝今回の結果
                    this.moProgressViewRotationData.DrawLine(new Point2d(this.miBestFitProgressStep, mdLastAngle),
                                                             new Point2d(this.miBestFitProgressStep + 1, bestfitResult.Bang.Angle),
                                                             Color.Violet, 1, System.Drawing.Drawing2D.DashStyle.Solid, ArrowCup.None);
                }
            }

            // Stored on every report, including the first, so the next segment starts where this
            // one ended.
            mdLastXMove = bestfitResult.Bep.X;
            mdLastZMove = bestfitResult.Bep.Z;
            mdLastAngle = bestfitResult.Bang.Angle;

            // 2つのViewを重ね合わせて、１つのImageを作る
            // ベースになるImage作成
            Image image = null;
            // ImageAttributes
            using (ImageAttributes attr = new ImageAttributes())
            {
                // With white as the colour key, white pixels of each data layer are skipped and
                // only the plotted lines are laid over the base.
                attr.SetColorKey(Color.White, Color.White);

                if (moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.XDirExecuteFlag || moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.ZDirExecuteFlag)
                {
                    // The parallel base is the bottom image when any parallel direction is
                    // enabled; otherwise the rotation base takes its place.
                    image = new Bitmap(moProgressViewParallelBase.Image);
                }

                if (moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.AngleDirExecuteFlag)
                {
                    // 存在していない時は、回転量をベースにする
                    if (image == null)
                    {
                        image = new Bitmap(moProgressViewRotationBase.Image);
                    }
                    else
                    {
                        // 平行移動に重ねて表示させる場合
                        using (Graphics g = Graphics.FromImage(image))
                        {
                            // The rotation base is drawn over the parallel base without a colour
                            // key, stretched to the parallel image's size.
                            g.DrawImage(moProgressViewRotationBase.Image, new Rectangle(0, 0, image.Width, image.Height));
                        }
                    }
                }

                if (moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.XDirExecuteFlag || moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.ZDirExecuteFlag)
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        // Each data layer is stretched from its full pixel size to the composed
                        // image's size.
                        g.DrawImage(moProgressViewParallelData.Image, new Rectangle(0, 0, image.Width, image.Height)
                                                                    , 0, 0, moProgressViewParallelData.Image.Width, moProgressViewParallelData.Image.Height, GraphicsUnit.Pixel, attr);
                    }
                }

                if (moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.AngleDirExecuteFlag)
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.DrawImage(moProgressViewRotationData.Image, new Rectangle(0, 0, image.Width, image.Height)
                                                                    , 0, 0, moProgressViewRotationData.Image.Width, moProgressViewRotationData.Image.Height, GraphicsUnit.Pixel, attr);
                    }
                }
            }

            // Image を picPreview に表示させる

            // 1つは処理させているので、Preivewは非表示させない
            if (image != null)
            {
                // With no direction enabled the image stays null and picPreview keeps its previous
                // image.
                picPreview.Image = image;
                picPreview.Invalidate();
            }

            // 進度を足しあわせる
            this.miBestFitProgressStep++;

            // 50進度が経過した場合
            if (this.miBestFitProgressStep % DEFAULT_PROGRESS_SCROLL == 0)
            {
                // 最初に戻す
                this.miBestFitProgressStep = 1;

                // After the increment the step counts plotted segments; every 50
                // (DEFAULT_PROGRESS_SCROLL, the zoom width) it restarts at 1, both views scroll to
                // x=1, the base is redrawn and the lines are cleared. Example: the first report
                // leaves step 1 and the 50th draws segment 49..50, then wraps.
                if (moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.XDirExecuteFlag
                    || moAutoCoordSysInfo.BestFitCondition.ParallelTransferCond.ZDirExecuteFlag
                    || moAutoCoordSysInfo.BestFitCondition.RotationTransferCond.AngleDirExecuteFlag)
                {
                    // 簡易確認画面ビューコントロールのX座標をステップ数の位置に移動する
                    this.moProgressViewParallelControl.ScrollXTo(this.miBestFitProgressStep);
                    this.moProgressViewRotationControl.ScrollXTo(this.miBestFitProgressStep);

                    // 簡易確認画面の１つ目〜最初の画面を描く
                    this.DrawProgressViewBase();

                    this.moProgressViewParallelData.Clear();
                    this.moProgressViewRotationData.Clear();
                }
            }

            // Releases the ownership taken when the mutex was created, then closes this handle, so
            // once no handle remains the next report can create it afresh.
            mutex.ReleaseMutex();
            mutex.Close();
        }

        /// <summary>バックグラウンド処理完了時の処理を行う</summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            moTimsLog.Debug("Completed BackgroundWorker");

            // エラー発生時
            if (e.Error != null)
            {
                // TimsExceptionの場合
                TimsException oTimsException = e.Error as TimsException;
                // Only TimsException errors show a message; for other exceptions the bounds are
                // still recomputed and the preview repainted without one.
                if (oTimsException != null)
                {
                    oTimsException.ShowMessage();
                }

                // 照合データの最小、最大点を再度計算する
                this.CalcFormDataBounds();

                // 画面を再描画する
                picPreview.Refresh();

                return;
            }

            // 最適化のエラーを表示する
            switch (moBestFitErrorCode)
            {
                // IrregularPoint and NaN each show their own error message; None and any other
                // code show nothing.
                case Brasanor.Selrazo.Calc2d.PFEval.BestFit.ErrorCode.None:
                    break;

                case Brasanor.Selrazo.Calc2d.PFEval.BestFit.ErrorCode.IrregularPoint:
                    var exception1 = new TimsErrorException("E0118901");
                    exception1.ShowMessage();
                    break;

                case Brasanor.Selrazo.Calc2d.PFEval.BestFit.ErrorCode.NaN:
                    var exception2 = new TimsErrorException("E0118902");
                    exception2.ShowMessage();
                    break;

                default:
                    break;
            }

            // キャンセルされていなければ、再描画する
            if (e.Cancelled == false)
            {
                // 照合データの最小、最大点を再度計算する
                this.CalcFormDataBounds();

                // 画面を再描画する
                picPreview.Refresh();
            }
        }

        #endregion

        #endregion

        #region イベントハンドラ

        /// <summary>自動座標系設定イベントハンドラ:最適化の進捗状況が変化した時に発生するイベント</summary>
        internal void BestFitUpdateProgress(object sender, BestFitProgEventArgs e)
        {
            // バックグランド処理に最適化の進捗状況の変化を伝える
            // バックグラウンド処理ではプレビュー用画像が操作できないため
            this.moBackgroundWorker.ReportProgress(0, e.BestFitResult);
        }

        /// <summary>基準点設定の変更ハンドラ</summary>
        private void ChangeBasisPointSetting(object sender, EventArgs e)
        {
            // アクティブチェック
            if (moBackgroundWorker.IsBusy)
            {
                // Same cancel-and-wait as in InitData, then the worker restarts with the changed
                // basis-point setting.
                moTimsLog.Debug("Cancel BackgroundWorker");
                moBackgroundWorker.CancelAsync();
                while (moBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            // BackgroundWorkerを開始する
            moBackgroundWorker.RunWorkerAsync();

            // 上位に通知する
            if (OnChangeConditionSetting != null)
            {
                // The parent is notified after the restart, with the original sender and arguments
                // passed on.
                OnChangeConditionSetting(sender, e);
            }
        }

        /// <summary>基準線設定の変更ハンドラ</summary>
        private void ChangeBasisLineSetting(object sender, EventArgs e)
        {
            // アクティブチェック
            if (moBackgroundWorker.IsBusy)
            {
                // Same cancel, wait and restart sequence for a basis-line change.
                moTimsLog.Debug("Cancel BackgroundWorker");
                moBackgroundWorker.CancelAsync();
                while (moBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            // BackgroundWorkerを開始する
            moBackgroundWorker.RunWorkerAsync();

            // 上位に通知する
            if (OnChangeConditionSetting != null)
            {
                OnChangeConditionSetting(sender, e);
            }
        }

        /// <summary>フィッティング設定の変更ハンドラ</summary>
        private void ChangeBestFitSetting(object sender, EventArgs e)
        {
            // アクティブチェック
            if (moBackgroundWorker.IsBusy)
            {
                // Same cancel, wait and restart sequence for a best-fit change.
                moTimsLog.Debug("Cancel BackgroundWorker");
                moBackgroundWorker.CancelAsync();
                while (moBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            // BackgroundWorkerを開始する
            moBackgroundWorker.RunWorkerAsync();

            // 上位に通知する
            if (OnChangeConditionSetting != null)
            {
                OnChangeConditionSetting(sender, e);
            }
        }

        /// <summary>ウィザードステップを選択した時のイベント</summary>
        private void WizardStepButton_Click(object sender, EventArgs e)
        {
            // 各種表示
            DispSetTitle();
            // Title, guidance and panel follow the newly selected step before the worker
            // recalculates for it; the parent is not notified of a step change.
            DispSetGuidance();
            DispSetPanel();

            // アクティブチェック
            if (moBackgroundWorker.IsBusy)
            {
                // The restarted worker reads the new step in CalcAutoCoordSysSetting.
                moTimsLog.Debug("Cancel BackgroundWorker");
                moBackgroundWorker.CancelAsync();
                while (moBackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            // BackgroundWorkerを開始する
            moBackgroundWorker.RunWorkerAsync();
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Child controls: the wizard step list, the guidance title and text, the three setting
        /// panels stacked at one location, and the preview group holding picPreview.
        /// </summary>
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpConditionSetting;
        private System.Windows.Forms.SplitContainer spcConditionSetting;
        private CtlWizardStepPanel ctlWizardStepPanel;
        private System.Windows.Forms.SplitContainer spcGuidance;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblGuidanceTitle;
        private System.Windows.Forms.TextBox txtGuidance;
        private CtlBasisPointPanel ctlBasisPointPanel;
        private CtlBestFitPanel ctlBestFitPanel;
        private CtlBasisLinePanel ctlBasisLinePanel;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpPreview;
        private System.Windows.Forms.PictureBox picPreview;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container; the base call disposes the child controls in
            // Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            this.grpConditionSetting = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.spcConditionSetting = new System.Windows.Forms.SplitContainer();
            this.ctlWizardStepPanel = new CtlWizardStepPanel();
            this.spcGuidance = new System.Windows.Forms.SplitContainer();
            this.txtGuidance = new System.Windows.Forms.TextBox();
            this.lblGuidanceTitle = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.grpPreview = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.ctlBestFitPanel = new CtlBestFitPanel();
            this.ctlBasisLinePanel = new CtlBasisLinePanel();
            this.ctlBasisPointPanel = new CtlBasisPointPanel();
            this.grpConditionSetting.SuspendLayout();
            this.spcConditionSetting.Panel1.SuspendLayout();
            this.spcConditionSetting.Panel2.SuspendLayout();
            this.spcConditionSetting.SuspendLayout();
            this.spcGuidance.Panel1.SuspendLayout();
            this.spcGuidance.Panel2.SuspendLayout();
            this.spcGuidance.SuspendLayout();
            this.grpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // grpConditionSetting
            // 
            this.grpConditionSetting.Controls.Add(this.spcConditionSetting);
            this.grpConditionSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConditionSetting.Location = new System.Drawing.Point(0, 0);
            this.grpConditionSetting.Name = "grpConditionSetting";
            this.grpConditionSetting.ResKey = "Res_ConditionSetting";
            this.grpConditionSetting.Size = new System.Drawing.Size(480, 390);
            this.grpConditionSetting.TabIndex = 0;
            this.grpConditionSetting.TabStop = false;
            this.grpConditionSetting.Text = "条件設定";
            // 
            // spcConditionSetting
            // 
            this.spcConditionSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcConditionSetting.IsSplitterFixed = true;
            this.spcConditionSetting.Location = new System.Drawing.Point(3, 15);
            this.spcConditionSetting.Name = "spcConditionSetting";
            // 
            // spcConditionSetting.Panel1
            // 
            this.spcConditionSetting.Panel1.Controls.Add(this.ctlWizardStepPanel);
            // 
            // spcConditionSetting.Panel2
            // 
            this.spcConditionSetting.Panel2.Controls.Add(this.spcGuidance);
            this.spcConditionSetting.Size = new System.Drawing.Size(474, 372);
            this.spcConditionSetting.SplitterDistance = 122;
            this.spcConditionSetting.TabIndex = 0;
            this.spcConditionSetting.TabStop = false;
            // 
            // ctlWizardStepPanel
            // 
            this.ctlWizardStepPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ctlWizardStepPanel.Location = new System.Drawing.Point(0, 0);
            this.ctlWizardStepPanel.Name = "ctlWizardStepPanel";
            this.ctlWizardStepPanel.Size = new System.Drawing.Size(120, 363);
            this.ctlWizardStepPanel.TabIndex = 0;
            // 
            // spcGuidance
            // 
            this.spcGuidance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcGuidance.IsSplitterFixed = true;
            this.spcGuidance.Location = new System.Drawing.Point(0, 0);
            this.spcGuidance.Name = "spcGuidance";
            this.spcGuidance.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcGuidance.Panel1
            // 
            this.spcGuidance.Panel1.Controls.Add(this.txtGuidance);
            this.spcGuidance.Panel1.Controls.Add(this.lblGuidanceTitle);
            // 
            // spcGuidance.Panel2
            // 
            this.spcGuidance.Panel2.Controls.Add(this.grpPreview);
            this.spcGuidance.Panel2.Controls.Add(this.ctlBestFitPanel);
            this.spcGuidance.Panel2.Controls.Add(this.ctlBasisLinePanel);
            this.spcGuidance.Panel2.Controls.Add(this.ctlBasisPointPanel);
            this.spcGuidance.Size = new System.Drawing.Size(348, 372);
            this.spcGuidance.SplitterDistance = 99;
            this.spcGuidance.TabIndex = 0;
            this.spcGuidance.TabStop = false;
            // 
            // txtGuidance
            // 
            this.txtGuidance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGuidance.BackColor = System.Drawing.SystemColors.Window;
            this.txtGuidance.Location = new System.Drawing.Point(0, 18);
            this.txtGuidance.Multiline = true;
            this.txtGuidance.Name = "txtGuidance";
            this.txtGuidance.ReadOnly = true;
            this.txtGuidance.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGuidance.Size = new System.Drawing.Size(348, 79);
            this.txtGuidance.TabIndex = 1;
            this.txtGuidance.TabStop = false;
            // 
            // lblGuidanceTitle
            // 
            this.lblGuidanceTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGuidanceTitle.Location = new System.Drawing.Point(0, 0);
            this.lblGuidanceTitle.Name = "lblGuidanceTitle";
            this.lblGuidanceTitle.ResKey = "";
            this.lblGuidanceTitle.Size = new System.Drawing.Size(348, 18);
            this.lblGuidanceTitle.TabIndex = 0;
            this.lblGuidanceTitle.Text = "タイトル";
            this.lblGuidanceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPreview
            // 
            this.grpPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPreview.Controls.Add(this.picPreview);
            this.grpPreview.Location = new System.Drawing.Point(3, 105);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.ResKey = "Res_PreviewImage";
            this.grpPreview.Size = new System.Drawing.Size(340, 158);
            this.grpPreview.TabIndex = 3;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "プレビュー";
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.White;
            this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPreview.Location = new System.Drawing.Point(3, 15);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(334, 140);
            this.picPreview.TabIndex = 0;
            this.picPreview.TabStop = false;
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_Paint);
            // 
            // ctlBestFitPanel
            // 
            this.ctlBestFitPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBestFitPanel.Location = new System.Drawing.Point(3, 3);
            this.ctlBestFitPanel.Name = "ctlBestFitPanel";
            this.ctlBestFitPanel.Size = new System.Drawing.Size(340, 96);
            this.ctlBestFitPanel.TabIndex = 2;
            // 
            // ctlBasisLinePanel
            // 
            this.ctlBasisLinePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBasisLinePanel.Location = new System.Drawing.Point(3, 3);
            this.ctlBasisLinePanel.Name = "ctlBasisLinePanel";
            this.ctlBasisLinePanel.Size = new System.Drawing.Size(340, 96);
            this.ctlBasisLinePanel.TabIndex = 1;
            // 
            // ctlBasisPointPanel
            // 
            this.ctlBasisPointPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBasisPointPanel.Location = new System.Drawing.Point(3, 3);
            this.ctlBasisPointPanel.Name = "ctlBasisPointPanel";
            this.ctlBasisPointPanel.Size = new System.Drawing.Size(340, 96);
            this.ctlBasisPointPanel.TabIndex = 0;
            // 
            // CtlConditionSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpConditionSetting);
            this.Name = "CtlConditionSetting";
            this.Size = new System.Drawing.Size(480, 390);
            this.grpConditionSetting.ResumeLayout(false);
            this.spcConditionSetting.Panel1.ResumeLayout(false);
            this.spcConditionSetting.Panel2.ResumeLayout(false);
            this.spcConditionSetting.ResumeLayout(false);
            this.spcGuidance.Panel1.ResumeLayout(false);
            this.spcGuidance.Panel1.PerformLayout();
            this.spcGuidance.Panel2.ResumeLayout(false);
            this.spcGuidance.ResumeLayout(false);
            this.grpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
