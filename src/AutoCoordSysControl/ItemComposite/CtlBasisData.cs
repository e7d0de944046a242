/*
 * A preview panel draws the basis curve held in AutoCoordSysInfo.BasisFormDataPFEvalPoints and, if
 * overlap view is on, overlays collation data built from the form data. InitData keeps both
 * objects and caches the X/Z min and max corners of each data set; DataBounds joins these corners,
 * and the Paint handler uses them to zoom a new view and draw a new bitmap on every repaint. The
 * setting and clear buttons change the shared info object, update the cached basis corners and
 * raise OnChangeBasisData. InitData must run before the user can act, because the handlers use
 * moAutoCoordSysInfo without a null check.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Drawing.Drawing2D;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl.ItemComposite
{
    internal class CtlBasisData : System.Windows.Forms.UserControl
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components = null;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grbBasisData;
        private SplitContainer spcBaseData;
        private MLangButton btnClear;
        private MLangButton btnSetting;
        private MLangGroupBox grpPreview;
        private MLangCheckBox chkOverlapView;
        private PictureBox picPreview;
        private FormDataContAna moFormData;
        private AutoCoordSysInfo moAutoCoordSysInfo;
        /// <summary>
        /// Built from the form data in InitData; it stays null when the form data has no data, and
        /// then the overlay is never drawn.
        /// </summary>
        private Brasanor.Selrazo.Calc2d.Element.PointArray2d moCollationData;
        /// <summary>
        /// Min corner (X, Z) of the basis points, paired with moBasisDataEndPoint as the max
        /// corner, not the curve's first and last points; both are null until computed and again
        /// after a clear.
        /// </summary>
        private Point2d moBasisDataStartPoint;
        private Point2d moBasisDataEndPoint;
        /// <summary>
        /// Min corner of the collation data, paired with moFormDataEndPoint; a clear does not reset
        /// these.
        /// </summary>
        private Point2d moFormDataStartPoint;
        private Point2d moFormDataEndPoint;

        public CtlBasisData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised after the clear button or an OK from the setting dialog has changed the basis
        /// data.
        /// </summary>
        internal event EventHandler OnChangeBasisData;

        /// <summary>
        /// 初期データ表示
        /// </summary>
        internal void InitData(FormDataContAna oFormData, AutoCoordSysInfo oAutoCoordSysInfo)
        {
            moFormData = oFormData;
            moAutoCoordSysInfo = oAutoCoordSysInfo;

            // Setting Checked can fire chkOverlapView_CheckedChanged, which writes the flag back
            // and refreshes, so moAutoCoordSysInfo must already be assigned above.
            this.chkOverlapView.Checked = moAutoCoordSysInfo.BasisFormOverlapView;

            // With no basis points, preview and clear are disabled; nothing here re-enables them
            // in the other case.
            if (moAutoCoordSysInfo.BasisFormDataPFEvalPoints == null)
            {
                this.grpPreview.Enabled = false;
                this.btnClear.Enabled = false;
            }
            //基準波形範囲内のデータを取得
            RecalcBasisDataBounds();

            //フォームデータ取得
            if (!moFormData.IsNoData)
            {
                this.moCollationData = MakeAutoCoordSysData.MakeCollationData(moFormData, moAutoCoordSysInfo, false);
            }
            // Leaves the form corners unchanged when the collation data is null or empty.
            CalcFormDataBounds();
        }

        /// <summary>
        /// Image生成
        /// </summary>
        private System.Drawing.Image CreateImage()
        {
            // A null result makes the Paint handler draw nothing, so the picture box keeps its
            // white background.
            if (moAutoCoordSysInfo == null)
            {
                return null;
            }
            //プレビューデータなし
            if ((moAutoCoordSysInfo.BasisFormDataPFEvalPoints == null) ||
                (moAutoCoordSysInfo.BasisFormDataPFEvalPoints.Length() == 0))
            {
                return null;
            }
            moTimsLog.Debug("CreateImage");

            // The 120x120 manager is used only to get the axis settings passed to the view.
            ContAnaDrawManager lcsSampleItem
                = ContAnaDrawManager.CreateRect(new Size(120, 120));
            AxisSettings loDataXAxisSetting = lcsSampleItem.DataXAxisSetting;
            AxisSettings loDataYAxisSettings = lcsSampleItem.DataYAxisSettings;

            ViewControl lcsViewControl
                = new ViewControl(picPreview.ClientSize,
                                  Color.White,
                                  new Margins(0, 0, 0, 0),
                                  loDataXAxisSetting, loDataYAxisSettings,
                                  E_BasePointLocation.Center,
                                  1);

            // OverViewData clears this first layer, zooms the view and draws the curves onto it.
            IDrawControl lcsFormLayer = lcsViewControl.GetLayers()[0];
            OverViewData(lcsViewControl, lcsFormLayer);

            //描画域
            Image loResultPictureBox;
            {
                // A new bitmap on each call; the caller disposes it after drawing.
                loResultPictureBox = new Bitmap(picPreview.ClientSize.Width,
                                                picPreview.ClientSize.Height);
                using (Graphics loGraphics = Graphics.FromImage(loResultPictureBox))
                {
                    //白色で初期化
                    using (Brush lcsWhiteBrush = new SolidBrush(Color.White))
                    {
                        loGraphics.FillRectangle(lcsWhiteBrush,
                                                 0, 0,
                                                 loResultPictureBox.Width, loResultPictureBox.Height);
                    }

                    // The color key makes the layer's white pixels transparent, so only the curve
                    // pixels are copied over the white fill.
                    using (ImageAttributes lcsAttributes = new ImageAttributes())
                    {
                        lcsAttributes.SetColorKey(Color.White, Color.White);

                        Rectangle rect = new Rectangle(lcsViewControl.LayerX,
                                                       lcsViewControl.LayerY,
                                                       lcsViewControl.LayerWidth,
                                                       lcsViewControl.LayerHeight);

                        loGraphics.DrawImage(lcsFormLayer.Image, //描画するImageクラス
                                             rect,
                                             0, 0, lcsViewControl.LayerWidth, lcsViewControl.LayerHeight,
                                             GraphicsUnit.Pixel,
                                             lcsAttributes);
                    }
                }
            }
            return loResultPictureBox;
        }

        /// <summary>
        /// データの概要表示
        /// </summary>
        private void OverViewData(ViewControl oViewControl, IDrawControl oFormLayer)
        {
            // Clearing first stops repeated paints from stacking curves; the zoom is set before
            // drawing so the curves use the new scale.
            oFormLayer.Clear();
            //表示領域設定
            SetDataArea(oViewControl);

            //基準データ
            oFormLayer.DrawCurve(moAutoCoordSysInfo.BasisFormDataPFEvalPoints,
                                 Color.DeepPink, 1, DashStyle.Solid);

            //オーバーレイ表示
            if ((moAutoCoordSysInfo.BasisFormOverlapView) &&
                (moCollationData != null))
            {
                oFormLayer.DrawCurve(moCollationData, Color.Black, 1, DashStyle.Solid);
            }
        }

        /// <summary>
        /// 表示データ情報（プレビュー用）
        /// </summary>
        private void SetDataArea(ViewControl oViewControl)
        {
            // Empty bounds skip the zoom, so the view keeps its default range.
            RectangleD loRectSize = DataBounds();
            if (loRectSize.IsEmpty) { return; }

            //2倍表示 データ情報
            RectangleD loCalcRect = new RectangleD(loRectSize.X - loRectSize.Width / 2,
                                                   loRectSize.Y - loRectSize.Height / 2,
                                                   loRectSize.Width * 2,
                                                   loRectSize.Height * 2);
            // Example: bounds X=10, Y=0, W=20, H=4 give X=0, Y=-2, W=40, H=8, which has the same
            // center (20, 2) at twice the size and leaves a margin of half the data size on each
            // side.
            oViewControl.ZoomInDataRect(loCalcRect,true);
        }

        /// <summary>
        /// 表示するデータの範囲取得
        /// </summary>
        private RectangleD DataBounds()
        {
            MaxMinAverage loMmax_X = new MaxMinAverage();   //X軸
            MaxMinAverage loMmax_Z = new MaxMinAverage();   //Z軸

            // StartPoint EndPointがなければ処理しない
            if (moBasisDataStartPoint == null || moBasisDataEndPoint == null || moBasisDataStartPoint.Equals(moBasisDataEndPoint))
            {
                // Also empty when both corners are equal, which is the case when every basis point
                // is the same.
                return RectangleD.Empty;
            }
            //BasisDataStart BasisDataEnd
            loMmax_X.SetData(moBasisDataStartPoint.X);
            loMmax_Z.SetData(moBasisDataStartPoint.Z);
            loMmax_X.SetData(moBasisDataEndPoint.X);
            loMmax_Z.SetData(moBasisDataEndPoint.Z);

            //オーバーレイ表示
            if ((moAutoCoordSysInfo.BasisFormOverlapView) &&
                (moCollationData != null))
            {
                //FormDataStart FormDataEnd
                if ((moFormDataStartPoint != null && moFormDataEndPoint != null) &&
                    !moFormDataStartPoint.Equals(moFormDataEndPoint))
                {
                    loMmax_X.SetData(moFormDataStartPoint.X);
                    loMmax_Z.SetData(moFormDataStartPoint.Z);
                    loMmax_X.SetData(moFormDataEndPoint.X);
                    loMmax_Z.SetData(moFormDataEndPoint.Z);
                }
            }

            return new RectangleD(loMmax_X.Min(), loMmax_Z.Min(),
                                  loMmax_X.Max() - loMmax_X.Min(),
                                  loMmax_Z.Max() - loMmax_Z.Min());
        }

        /// <summary>
        /// 基準データの範囲を算出
        /// </summary>
        private void RecalcBasisDataBounds()
        {
            // With null or empty points the cached corners are left as they were; btnClear_Click
            // nulls them itself.
            if (moAutoCoordSysInfo.BasisFormDataPFEvalPoints != null &&
                moAutoCoordSysInfo.BasisFormDataPFEvalPoints.Length() != 0)
            {
                MaxMinAverage loMmax_X = new MaxMinAverage();   //X軸
                MaxMinAverage loMmax_Z = new MaxMinAverage();   //Z軸

                for (int i = 0; i < moAutoCoordSysInfo.BasisFormDataPFEvalPoints.Length(); ++i)
                {
                    loMmax_X.SetData(moAutoCoordSysInfo.BasisFormDataPFEvalPoints[i].X);
                    loMmax_Z.SetData(moAutoCoordSysInfo.BasisFormDataPFEvalPoints[i].Z);
                }
                moBasisDataStartPoint = new Point2d(loMmax_X.Min(), loMmax_Z.Min());
                moBasisDataEndPoint = new Point2d(loMmax_X.Max(), loMmax_Z.Max());
            }
        }

        /// <summary>
        /// フォームデータの範囲を算出
        /// </summary>
        private void CalcFormDataBounds()
        {
            // Same min/max scan as RecalcBasisDataBounds, over the collation points.
            if (this.moCollationData != null &&
                this.moCollationData.Length() != 0)
            {
                MaxMinAverage loMmax_X = new MaxMinAverage();   //X軸
                MaxMinAverage loMmax_Z = new MaxMinAverage();   //Z軸

                for (int i = 0; i < moCollationData.Length(); ++i)
                {
                    loMmax_X.SetData(moCollationData[i].X);
                    loMmax_Z.SetData(moCollationData[i].Z);
                }
                moFormDataStartPoint = new Point2d(loMmax_X.Min(), loMmax_Z.Min());
                moFormDataEndPoint = new Point2d(loMmax_X.Max(), loMmax_Z.Max());
            }
        }

        /// <summary>
        /// Paintイベント
        /// </summary>
        private void picPreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The image is rebuilt on every paint, so changes to the bounds or overlap flag show
            // on the next Refresh.
            System.Drawing.Image loPreviewImage = CreateImage();
            if (loPreviewImage != null)
            {
                e.Graphics.DrawImage(loPreviewImage, 0, 0);
                loPreviewImage.Dispose();
            }
        }

        /// <summary>
        /// オーバーラップオン/オフ
        /// </summary>
        private void chkOverlapView_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored in the shared info, where DataBounds and OverViewData read it;
            // Refresh repaints with the new bounds.
            moAutoCoordSysInfo.BasisFormOverlapView = this.chkOverlapView.Checked;
            picPreview.Refresh();
        }

        /// <summary>
        /// クリアボタン
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Answering no leaves everything unchanged.
            if (!TimsMessageBox.ShowYesNoDialog("Res_AutoCoordSysCond", "Q0122600"))
            {
                return;
            }
            moTimsLog.Debug("Clear BasisData");
            // Once the points are null, CreateImage returns null and the preview stays blank.
            moAutoCoordSysInfo.BasisFormDataSegments.Clear();
            moAutoCoordSysInfo.BasisFormDataPFEvalPoints = null;
            // Unchecking may run the CheckedChanged handler, which also stores false in the info
            // and repaints.
            this.chkOverlapView.Checked = false;
            // Nulling the basis corners makes DataBounds return Empty until the next setting.
            this.moBasisDataStartPoint = null;
            this.moBasisDataEndPoint = null;

            this.grpPreview.Enabled = false;
            this.btnClear.Enabled = false;
            picPreview.Refresh();
            if (OnChangeBasisData != null)
            {
                OnChangeBasisData(this, e);
            }
        }

        /// <summary>
        /// データ設定ボタン
        /// </summary>
        private void btnSetting_Click(object sender, System.EventArgs e)
        {
            // The dialog gets the same form data and info objects; after OK the bounds are
            // recomputed from the info's basis points.
            using (FrmBasisDataSetting lcfrmBasisDataSetting = new FrmBasisDataSetting())
            {
                lcfrmBasisDataSetting.InitData(moFormData, moAutoCoordSysInfo);

                // On cancel the enable state, bounds and preview are left as they were.
                if (lcfrmBasisDataSetting.ShowDialog() == DialogResult.OK)
                {
                    // Enabling preview and clear here does not check whether the dialog left any
                    // basis points.
                    this.grpPreview.Enabled = true;
                    this.btnClear.Enabled = true;
                    RecalcBasisDataBounds();
                    picPreview.Refresh();
                    if (OnChangeBasisData != null)
                    {
                        OnChangeBasisData(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard container cleanup; the child controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Studio が生成するコード
        /// <summary>
        /// Designer layout: a fixed splitter at 180 with the preview group above and the two
        /// buttons below; each ResKey selects localized text, and the Paint, CheckedChanged and
        /// Click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbBasisData = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.spcBaseData = new System.Windows.Forms.SplitContainer();
            this.grpPreview = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.chkOverlapView = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangCheckBox();
            this.btnClear = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.btnSetting = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.grbBasisData.SuspendLayout();
            this.spcBaseData.Panel1.SuspendLayout();
            this.spcBaseData.Panel2.SuspendLayout();
            this.spcBaseData.SuspendLayout();
            this.grpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBasisData
            // 
            this.grbBasisData.Controls.Add(this.spcBaseData);
            this.grbBasisData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbBasisData.Location = new System.Drawing.Point(0, 0);
            this.grbBasisData.MinimumSize = new System.Drawing.Size(254, 230);
            this.grbBasisData.Name = "grbBasisData";
            this.grbBasisData.ResKey = "Res_BasisData";
            this.grbBasisData.Size = new System.Drawing.Size(254, 230);
            this.grbBasisData.TabIndex = 0;
            this.grbBasisData.TabStop = false;
            this.grbBasisData.Text = "基準データ";
            // 
            // spcBaseData
            // 
            this.spcBaseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcBaseData.IsSplitterFixed = true;
            this.spcBaseData.Location = new System.Drawing.Point(3, 15);
            this.spcBaseData.Name = "spcBaseData";
            this.spcBaseData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcBaseData.Panel1
            // 
            this.spcBaseData.Panel1.Controls.Add(this.grpPreview);
            // 
            // spcBaseData.Panel2
            // 
            this.spcBaseData.Panel2.Controls.Add(this.btnClear);
            this.spcBaseData.Panel2.Controls.Add(this.btnSetting);
            this.spcBaseData.Size = new System.Drawing.Size(248, 212);
            this.spcBaseData.SplitterDistance = 180;
            this.spcBaseData.TabIndex = 0;
            this.spcBaseData.TabStop = false;
            // 
            // grpPreview
            // 
            this.grpPreview.Controls.Add(this.picPreview);
            this.grpPreview.Controls.Add(this.chkOverlapView);
            this.grpPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPreview.Location = new System.Drawing.Point(0, 0);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.ResKey = "Res_PreviewImage";
            this.grpPreview.Size = new System.Drawing.Size(248, 180);
            this.grpPreview.TabIndex = 0;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "プレビュー";
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.White;
            this.picPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.picPreview.Location = new System.Drawing.Point(3, 15);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(242, 136);
            this.picPreview.TabIndex = 1;
            this.picPreview.TabStop = false;
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_Paint);
            // 
            // chkOverlapView
            // 
            this.chkOverlapView.AutoSize = true;
            this.chkOverlapView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkOverlapView.Location = new System.Drawing.Point(3, 161);
            this.chkOverlapView.Name = "chkOverlapView";
            this.chkOverlapView.ResKey = "Res_OverlapView";
            this.chkOverlapView.Size = new System.Drawing.Size(242, 16);
            this.chkOverlapView.TabIndex = 0;
            this.chkOverlapView.Text = "オーバーラップ表示";
            this.chkOverlapView.UseVisualStyleBackColor = true;
            this.chkOverlapView.CheckedChanged += new System.EventHandler(this.chkOverlapView_CheckedChanged);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(137, -1);
            this.btnClear.Name = "btnClear";
            this.btnClear.ResKey = "Res_Clear";
            this.btnClear.Size = new System.Drawing.Size(108, 26);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetting.Location = new System.Drawing.Point(3, -1);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.ResKey = "Res_DataSetting";
            this.btnSetting.Size = new System.Drawing.Size(108, 26);
            this.btnSetting.TabIndex = 0;
            this.btnSetting.Text = "データ設定";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // CtlBasisData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbBasisData);
            this.Name = "CtlBasisData";
            this.Size = new System.Drawing.Size(254, 230);
            this.grbBasisData.ResumeLayout(false);
            this.spcBaseData.Panel1.ResumeLayout(false);
            this.spcBaseData.Panel2.ResumeLayout(false);
            this.spcBaseData.ResumeLayout(false);
            this.grpPreview.ResumeLayout(false);
            this.grpPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
