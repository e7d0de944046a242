/*
 * Lets the user set asphere conditions, compute a nominal point set and preview it before writing
 * it into a target NominalData. InitData hands sub-conditions of a cloned AsphereNominalCond to
 * the condition controls. btnCalcExec_Click checks that clone and computes points. It wraps them
 * in a temporary NominalData, enables OK and redraws the preview. ApplyData then copies the
 * temporary data into the target, and GetData copies the clone back into a caller's object.
 */
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FirstItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Nominal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    public class FrmAsphereNominal : FormCondSetButtonBase
    {
        /// <summary>
        /// Turns the condition into the point array and reports DataBounds, which the draw manager
        /// uses for scaling.
        /// </summary>
        private readonly AsphereNominalCalcManager moAsphereNominalCalcManager = new AsphereNominalCalcManager();
        private readonly AsphereNominalDrawManager moAsphereNominalDrawManager = new AsphereNominalDrawManager(new Size(120, 120));

        private AsphereNominalCond moAsphereNominalCond;

        private NominalData moTargetNominalData; //☆☆☆これに値を設定すればFormData側も勝手に書換わる☆☆☆
        /// <summary>
        /// Result of the latest successful calculation; OK stays disabled while this is null.
        /// </summary>
        private NominalData moTmpNominalData;

        public FrmAsphereNominal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call before showing the form; the other handlers assume both fields are set here.
        /// </summary>
        public void InitData(AsphereNominalCond obj, NominalData oTargetNominalData)
        {
            // The controls get parts of obj.Clone(), not of obj, so the caller's object only
            // changes through GetData.
            moAsphereNominalCond = obj.Clone();
            moTargetNominalData = oTargetNominalData;

            this.ctlCollationDirCond.InitData(moAsphereNominalCond.CollationDirCond);
            this.ctlFirstItemCond.InitData(moAsphereNominalCond.FirstItemCond);
            this.ctlZDirCond.InitData(moAsphereNominalCond.CheckZDirType);

            this.ctlAsphereCoefficientCond.InitData(moAsphereNominalCond.AsphereCoefficientCond);

            this.ctlNominalCond.InitData(moAsphereNominalCond.NominalCond);

            // No calculation has run after a fresh form is built, so OK starts disabled.
            EnableSettingOKButton();
        }

        public void GetData(AsphereNominalCond obj)
        {
            obj.Copy(moAsphereNominalCond);
        }

        protected override void ApplyData()
        {
            DocumentManager.ActiveDocument.CheckMakeFormDataCond();

            // Copies the computed result into the target through the digit-correcting tool rather
            // than replacing the reference held by the target's owner.
            ContAnaNominalDataTool.NominalDataCorrectDigit(moTmpNominalData, moTargetNominalData); //★☆★データ書き込み★☆★
        }

        /// <summary>
        /// OK depends only on whether a calculation result exists, not on whether the controls
        /// changed afterwards.
        /// </summary>
        private void EnableSettingOKButton()
        {
            if (moTmpNominalData != null)
            {
                OkButtonEnabled = true;
                return;
            }

            OkButtonEnabled = false;
        }

        private void btnCalcExec_Click(object sender, EventArgs e)
        {
            try
            {
                // Fails early with a TimsException before any point data is built.
                moAsphereNominalCond.CheckData(); //データチェック

                moAsphereNominalCalcManager.InitData(moAsphereNominalCond); //計算マネージャー初期化
                PFEvalPointArray2d oPointsData = moAsphereNominalCalcManager.MakePointsData(); //計算データ取得

                moTmpNominalData = new NominalData();
                List<NominalDataSegment> oSegments = new List<NominalDataSegment>();

                // The whole curve is one segment over every point: 200 points give StartIndex 0
                // and EndIndex 199.
                var nominalDataSegment = new NominalDataSegment();
                nominalDataSegment.StartIndex = 0;
                nominalDataSegment.EndIndex = oPointsData.Length() - 1;

                // The segment takes its collation direction from the current condition so it
                // matches the chosen direction.
                nominalDataSegment.CollationCond.CollationDirCond.Copy(moAsphereNominalCond.CollationDirCond);
                oSegments.Add(nominalDataSegment);

                moTmpNominalData.PointData = oPointsData;
                // Date and time are stored as separate strings, such as "2024/03/05" and
                // "14:07:09".
                moTmpNominalData.Date = DateTime.Now.ToString("yyyy/MM/dd");
                moTmpNominalData.Time = DateTime.Now.ToString("HH:mm:ss");

                moTmpNominalData.SetSegments(oSegments);

                EnableSettingOKButton();

                // Re-initialises the drawing for the current panel size, then Refresh raises
                // pnlDrawArea_Paint to show it.
                moAsphereNominalDrawManager.InitData(pnlDrawArea.Size, moAsphereNominalCalcManager.DataBounds, moTmpNominalData);
                pnlDrawArea.Refresh();
            }
            catch (TimsException ex)
            {
                // Check and calculation errors appear as a message and the form stays open.
                ex.ShowMessage();
            }
        }

        private void pnlDrawArea_Paint(object sender, PaintEventArgs e)
        {
            var img = moAsphereNominalDrawManager.CreateImage();
            // When CreateImage returns null, the panel keeps only its white background.
            if (img != null) { e.Graphics.DrawImage(img, 0, 0); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            // The draw manager is owned by this form and released with it.
            if (disposing && (moAsphereNominalDrawManager != null)) { moAsphereNominalDrawManager.Dispose(); }

            base.Dispose(disposing);
        }

        #region ---------- Windows フォーム デザイナーで生成されたコード ----------

        private IContainer components = null;

        private CtlCollationDirCond ctlCollationDirCond;
        private Panel pnlDrawArea;
        private MLangButton btnCalcExec;
        private CtlFirstItemCond ctlFirstItemCond;
        private CtlZDirCond ctlZDirCond;
        private CtlAsphereCoefficientCond ctlAsphereCoefficientCond;
        private CtlNominalCond ctlNominalCond;

        private void InitializeComponent()
        {
            this.ctlCollationDirCond = new CtlCollationDirCond();
            this.pnlDrawArea = new System.Windows.Forms.Panel();
            this.btnCalcExec = new MLangButton();
            this.ctlFirstItemCond = new CtlFirstItemCond();
            this.ctlZDirCond = new CtlZDirCond();
            this.ctlAsphereCoefficientCond = new CtlAsphereCoefficientCond();
            this.ctlNominalCond = new CtlNominalCond();
            this.SuspendLayout();
            // 
            // ctlCollationDirCond
            // 
            this.ctlCollationDirCond.Location = new System.Drawing.Point(626, 12);
            this.ctlCollationDirCond.Name = "ctlCollationDirCond";
            this.ctlCollationDirCond.Size = new System.Drawing.Size(180, 250);
            this.ctlCollationDirCond.TabIndex = 4;
            // 
            // pnlDrawArea
            // 
            this.pnlDrawArea.BackColor = System.Drawing.Color.White;
            this.pnlDrawArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDrawArea.Location = new System.Drawing.Point(0, 268);
            this.pnlDrawArea.Name = "pnlDrawArea";
            this.pnlDrawArea.Size = new System.Drawing.Size(818, 244);
            this.pnlDrawArea.TabIndex = 1;
            this.pnlDrawArea.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDrawArea_Paint);
            // 
            // btnCalcExec
            // 
            this.btnCalcExec.Location = new System.Drawing.Point(50, 528);
            this.btnCalcExec.Name = "btnCalcExec";
            this.btnCalcExec.ResKey = "Res_CalcExec";
            this.btnCalcExec.Size = new System.Drawing.Size(88, 23);
            this.btnCalcExec.TabIndex = 5;
            this.btnCalcExec.Text = "計算実行";
            this.btnCalcExec.UseVisualStyleBackColor = true;
            this.btnCalcExec.Click += new System.EventHandler(this.btnCalcExec_Click);
            // 
            // ctlFirstItemCond
            // 
            this.ctlFirstItemCond.Location = new System.Drawing.Point(12, 12);
            this.ctlFirstItemCond.Name = "ctlFirstItemCond";
            this.ctlFirstItemCond.Size = new System.Drawing.Size(190, 120);
            this.ctlFirstItemCond.TabIndex = 0;
            // 
            // ctlZDirCond
            // 
            this.ctlZDirCond.Location = new System.Drawing.Point(12, 138);
            this.ctlZDirCond.Name = "ctlZDirCond";
            this.ctlZDirCond.Size = new System.Drawing.Size(190, 60);
            this.ctlZDirCond.TabIndex = 1;
            this.ctlZDirCond.VerticalEnabled = false;
            // 
            // ctlAsphereCoefficientCond
            // 
            this.ctlAsphereCoefficientCond.Location = new System.Drawing.Point(235, 12);
            this.ctlAsphereCoefficientCond.Name = "ctlAsphereCoefficientCond";
            this.ctlAsphereCoefficientCond.Size = new System.Drawing.Size(180, 250);
            this.ctlAsphereCoefficientCond.TabIndex = 2;
            // 
            // ctlNominalCond
            // 
            this.ctlNominalCond.Location = new System.Drawing.Point(450, 12);
            this.ctlNominalCond.Name = "ctlNominalCond";
            this.ctlNominalCond.Size = new System.Drawing.Size(140, 120);
            this.ctlNominalCond.TabIndex = 3;
            this.ctlNominalCond.TabStop = false;
            // 
            // FrmAsphereNominal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(818, 568);
            this.Controls.Add(this.ctlNominalCond);
            this.Controls.Add(this.ctlAsphereCoefficientCond);
            this.Controls.Add(this.ctlZDirCond);
            this.Controls.Add(this.ctlFirstItemCond);
            this.Controls.Add(this.btnCalcExec);
            this.Controls.Add(this.pnlDrawArea);
            this.Controls.Add(this.ctlCollationDirCond);
            this.HelpButtonVisible = true;
            this.MapId = 1611080000;
            this.Name = "FrmAsphereNominal";
            this.OkButtonVisible = true;
            this.ResKey = "Res_AsphereNominal";
            this.Text = "FrmAsphereNominal";
            this.Controls.SetChildIndex(this.ctlCollationDirCond, 0);
            this.Controls.SetChildIndex(this.pnlDrawArea, 0);
            this.Controls.SetChildIndex(this.btnCalcExec, 0);
            this.Controls.SetChildIndex(this.ctlFirstItemCond, 0);
            this.Controls.SetChildIndex(this.ctlZDirCond, 0);
            this.Controls.SetChildIndex(this.ctlAsphereCoefficientCond, 0);
            this.Controls.SetChildIndex(this.ctlNominalCond, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
