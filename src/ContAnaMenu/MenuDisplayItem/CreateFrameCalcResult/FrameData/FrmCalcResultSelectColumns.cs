/*
 * A dialog that lets the user choose which of five calculation-result columns a frame shows. The
 * caller sets Frame, then calls InitData to fill a checked list with each column's name and
 * current display flag. GetData writes the check states back into those flags. The select-all and
 * release-all buttons set every list item's check state at once.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult.FrameData
{
    public class FrmCalcResultSelectColumns : FormCondSetButtonBase
    {
        /// <summary>
        /// Must be assigned through Frame before InitData or GetData, since both read through it.
        /// </summary>
        private FrameCalcResult moFrame;
        private IContainer components;
        private MLangButton btnReleaseAll;
        private MLangButton btnSelectAll;
        private MLangLabel lblSelectItemsExplanation;
        private CheckedListBox clbColumnList;

        public FrameCalcResult Frame
        {
            get { return moFrame; }
            set { moFrame = value; }
        }

        public FrmCalcResultSelectColumns()
        {
            InitializeComponent();
        }

        public void InitData()
        {
            // The order of these five Adds fixes the indexes 0 to 4 that GetData reads back, so
            // the two methods must change together.
            clbColumnList.Items.Add(moFrame.CondDrawCalcResult.ColumnCalcResult.NominalName, moFrame.CondDrawCalcResult.ColumnCalcResult.IsNominalDisplay);
            clbColumnList.Items.Add(moFrame.CondDrawCalcResult.ColumnCalcResult.DeviationName, moFrame.CondDrawCalcResult.ColumnCalcResult.IsDeviationDisplay);
            clbColumnList.Items.Add(moFrame.CondDrawCalcResult.ColumnCalcResult.UpperName, moFrame.CondDrawCalcResult.ColumnCalcResult.IsUpperDisplay);
            clbColumnList.Items.Add(moFrame.CondDrawCalcResult.ColumnCalcResult.LowerName, moFrame.CondDrawCalcResult.ColumnCalcResult.IsLowerDisplay);
            clbColumnList.Items.Add(moFrame.CondDrawCalcResult.ColumnCalcResult.OverName, moFrame.CondDrawCalcResult.ColumnCalcResult.IsOverDisplay);
        }

        public void GetData()
        {
            // Indexes follow the Add order in InitData, so index 2 is the upper column and index 4
            // the over column.
            moFrame.CondDrawCalcResult.ColumnCalcResult.IsNominalDisplay = clbColumnList.GetItemChecked(0);
            moFrame.CondDrawCalcResult.ColumnCalcResult.IsDeviationDisplay = clbColumnList.GetItemChecked(1);
            moFrame.CondDrawCalcResult.ColumnCalcResult.IsUpperDisplay = clbColumnList.GetItemChecked(2);
            moFrame.CondDrawCalcResult.ColumnCalcResult.IsLowerDisplay = clbColumnList.GetItemChecked(3);
            moFrame.CondDrawCalcResult.ColumnCalcResult.IsOverDisplay = clbColumnList.GetItemChecked(4);
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Bounded by the current item count, so it covers whatever InitData added and does
            // nothing on an empty list.
            for (int i = 0; clbColumnList.Items.Count > i; i++)
            {
                clbColumnList.SetItemChecked(i, true);
            }
        }

        private void btnReleaseAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; clbColumnList.Items.Count > i; i++)
            {
                clbColumnList.SetItemChecked(i, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CheckOnClick lets a single click toggle an item instead of first selecting it.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReleaseAll = new MLangButton();
            this.btnSelectAll = new MLangButton();
            this.lblSelectItemsExplanation = new MLangLabel();
            this.clbColumnList = new CheckedListBox();
            this.SuspendLayout();
            // 
            // btnReleaseAll
            // 
            this.btnReleaseAll.Location = new Point(453, 333);
            this.btnReleaseAll.Name = "btnReleaseAll";
            this.btnReleaseAll.ResKey = "Res_ReleaseAll";
            this.btnReleaseAll.Size = new Size(109, 24);
            this.btnReleaseAll.TabIndex = 8;
            this.btnReleaseAll.Text = "Res_ReleaseAll";
            this.btnReleaseAll.UseVisualStyleBackColor = true;
            this.btnReleaseAll.Click += new EventHandler(this.btnReleaseAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new Point(330, 333);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.ResKey = "Res_SelectAll";
            this.btnSelectAll.Size = new Size(117, 25);
            this.btnSelectAll.TabIndex = 7;
            this.btnSelectAll.Text = "Res_SelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // lblSelectItemsExplanation
            // 
            this.lblSelectItemsExplanation.AutoSize = true;
            this.lblSelectItemsExplanation.Location = new Point(10, 11);
            this.lblSelectItemsExplanation.Name = "lblSelectItemsExplanation";
            this.lblSelectItemsExplanation.ResKey = "Res_SelectItems_Explanation";
            this.lblSelectItemsExplanation.Size = new Size(152, 12);
            this.lblSelectItemsExplanation.TabIndex = 5;
            this.lblSelectItemsExplanation.Text = "Res_SelectItems_Explanation";
            // 
            // clbColumnList
            // 
            this.clbColumnList.CheckOnClick = true;
            this.clbColumnList.FormattingEnabled = true;
            this.clbColumnList.Location = new Point(12, 36);
            this.clbColumnList.Name = "clbColumnList";
            this.clbColumnList.Size = new Size(550, 284);
            this.clbColumnList.TabIndex = 6;
            // 
            // FrmCalcResultSelectColumns
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(576, 417);
            this.Controls.Add(this.btnReleaseAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.lblSelectItemsExplanation);
            this.Controls.Add(this.clbColumnList);
            this.HelpButtonVisible = true;
            this.MapId = 1605020000;
            this.Name = "FrmCalcResultSelectColumns";
            this.ResKey = "Res_SelectItems";
            this.Text = "FrmCalcResultSelectColumns";
            this.Controls.SetChildIndex(this.clbColumnList, 0);
            this.Controls.SetChildIndex(this.lblSelectItemsExplanation, 0);
            this.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.Controls.SetChildIndex(this.btnReleaseAll, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
