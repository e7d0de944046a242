/*
 * Shows a dialog that lists the frame's measurement-info records as checkboxes and lets the user
 * choose which ones are displayed. Set FrameMeasureInfo first, call InitData to fill the list,
 * then call GetData to write each row's check state back to IsDataDisp on its record. Both methods
 * walk the same list with the same filter, so row positions and records line up only while that
 * list and each record's ItemName and Active stay unchanged between the two calls. The two buttons
 * check or uncheck every row at once.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.FrameData
{
    /// <summary>
    /// 測定情報表示項目選択画面
    /// </summary>
    public class FrmMeasureInfoSelectItems : SysCond.MultiLanguage.Component.CondForm.FormCondSetButtonBase
    {

        /// <summary>
        /// フレーム
        /// </summary>
        private FrameMeasureInfo moFrame;

        /// <summary>
        /// フレームを取得設定する
        /// </summary>
        public FrameMeasureInfo FrameMeasureInfo
        {
            get
            {
                return this.moFrame;
            }
            set
            {
                this.moFrame = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMeasureInfoSelectItems()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// データ初期化する
        /// </summary>
        public void InitData()
        {
            // moFrame must already be set. Rows are added in list order, and a record that meets
            // neither condition gets no row.
            for (int i = 0; i < this.moFrame.CondDrawMeasureInfo.LstMasureInfo.Count; i++)
            {
                RecordMeasureInfo oRecordMeasureInfo = moFrame.CondDrawMeasureInfo.LstMasureInfo[i];

                // 「項目名」が存在していて、かつアクティブになっている場合
                if (oRecordMeasureInfo.ItemName.Length > 0 && oRecordMeasureInfo.Active)
                {
                    // 選択アイテムに追加
                    this.clbDataInfoList.Items.Add(oRecordMeasureInfo.ItemName, oRecordMeasureInfo.IsDataDisp);
                }

                // 「項目名」が存在していない初期レコードと Comment 項目が表示アイテム群に入っている場合
                else if (i >= 3 && i <= 33)
                {
                    // Maps record index to comment number. For example, i = 3 gives 1, so the key
                    // is "Res_CommentTitle1", and i = 33 gives 31.
                    int iCommentNumber = i - 3 + 1;

                    // The label comes from the resource lookup rather than ItemName. The initial
                    // check state is the record's current IsDataDisp.
                    this.clbDataInfoList.Items.Add(ResManager.GetString("Res_CommentTitle" + Convert.ToString(iCommentNumber)), oRecordMeasureInfo.IsDataDisp);
                }
            }
        }
        /// <summary>
        /// 画面のデータを取得する
        /// </summary>
        public void GetData()
        {
            // Counts the rows consumed so far, which is separate from the record index i. For
            // example, if record 0 gets a row, record 1 is skipped and record 2 gets a row, then
            // record 2 reads row 1.
            int iCheckDataNum = 0;
            for (int i = 0; i < this.moFrame.CondDrawMeasureInfo.LstMasureInfo.Count; i++)
            {
                RecordMeasureInfo oRecordMeasureInfo = moFrame.CondDrawMeasureInfo.LstMasureInfo[i];
                // 「項目名」が存在していて、かつアクティブになっている場合
                if (oRecordMeasureInfo.ItemName.Length > 0 && oRecordMeasureInfo.Active)
                {
                    // This condition must match InitData exactly. Otherwise checks land on the
                    // wrong records, or GetItemChecked runs past the last row.
                    oRecordMeasureInfo.IsDataDisp = this.clbDataInfoList.GetItemChecked(iCheckDataNum);
                    iCheckDataNum++;
                }

                // 「項目名」が存在していない初期レコードと Comment 項目が表示アイテム群に入っている場合
                else if (i >= 3 && i <= 33)
                {
                    // Consumes the next row just as the first branch does, keeping the counter in
                    // step with InitData's second branch.
                    oRecordMeasureInfo.IsDataDisp = this.clbDataInfoList.GetItemChecked(iCheckDataNum);
                    iCheckDataNum++;
                }
            }
        }

        #region Event

        /// <summary>
        /// 全て選択ボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks each row one by one. The records are not changed until GetData runs.
            for (int i = 0; this.clbDataInfoList.Items.Count > i; i++)
            {
                this.clbDataInfoList.SetItemChecked(i, true);
            }
        }
        /// <summary>
        /// 全て解除ボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReleaseAll_Click(object sender, EventArgs e)
        {
            // Clears every row. As with select-all, IsDataDisp is only updated by GetData.
            for (int i = 0; this.clbDataInfoList.Items.Count > i; i++)
            {
                this.clbDataInfoList.SetItemChecked(i, false);
            }
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
            this.clbDataInfoList = new System.Windows.Forms.CheckedListBox();
            this.lblSelectItemsExplanation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.btnReleaseAll = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.btnSelectAll = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangButton();
            this.SuspendLayout();
            // 
            // clbDataInfoList
            // 
            this.clbDataInfoList.CheckOnClick = true;
            this.clbDataInfoList.FormattingEnabled = true;
            this.clbDataInfoList.Location = new System.Drawing.Point(14, 34);
            this.clbDataInfoList.Name = "clbDataInfoList";
            this.clbDataInfoList.Size = new System.Drawing.Size(550, 284);
            this.clbDataInfoList.TabIndex = 2;
            // 
            // lblSelectItemsExplanation
            // 
            this.lblSelectItemsExplanation.AutoSize = true;
            this.lblSelectItemsExplanation.Location = new System.Drawing.Point(12, 9);
            this.lblSelectItemsExplanation.Name = "lblSelectItemsExplanation";
            this.lblSelectItemsExplanation.ResKey = "Res_SelectItems_Explanation";
            this.lblSelectItemsExplanation.Size = new System.Drawing.Size(152, 12);
            this.lblSelectItemsExplanation.TabIndex = 1;
            this.lblSelectItemsExplanation.Text = "Res_SelectItems_Explanation";
            // 
            // btnReleaseAll
            // 
            this.btnReleaseAll.Location = new System.Drawing.Point(455, 331);
            this.btnReleaseAll.Name = "btnReleaseAll";
            this.btnReleaseAll.ResKey = "Res_ReleaseAll";
            this.btnReleaseAll.Size = new System.Drawing.Size(109, 24);
            this.btnReleaseAll.TabIndex = 4;
            this.btnReleaseAll.Text = "Res_ReleaseAll";
            this.btnReleaseAll.UseVisualStyleBackColor = true;
            this.btnReleaseAll.Click += new System.EventHandler(this.btnReleaseAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(332, 331);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.ResKey = "Res_SelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(117, 25);
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.Text = "Res_SelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // FrmMeasureInfoSelectItems
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(576, 417);
            this.Controls.Add(this.btnReleaseAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.lblSelectItemsExplanation);
            this.Controls.Add(this.clbDataInfoList);
            this.HelpButtonVisible = true;
            this.MapId = 1605040000;
            this.Name = "FrmMeasureInfoSelectItems";
            this.ResKey = "Res_SelectItems";
            this.Text = "FrmMeasureInfoSelectItems";
            this.Controls.SetChildIndex(this.clbDataInfoList, 0);
            this.Controls.SetChildIndex(this.lblSelectItemsExplanation, 0);
            this.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.Controls.SetChildIndex(this.btnReleaseAll, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The checklist whose row order InitData and GetData both rely on.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbDataInfoList;
        private SysCond.MultiLanguage.Component.MLangLabel lblSelectItemsExplanation;
        private SysCond.MultiLanguage.Component.MLangButton btnReleaseAll;
        private SysCond.MultiLanguage.Component.MLangButton btnSelectAll;
        #endregion
    }
}
