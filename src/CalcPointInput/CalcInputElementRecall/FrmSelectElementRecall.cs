/*
 * Shows process-analysis elements in a tree so the user can pick one to recall. InitSettings loads
 * the given elements into the tree. The tree's selection event stores the picked element for
 * SelectElement and passes the same event on to ClickCalcDataEvent subscribers. Double-clicking
 * the tree confirms the dialog through PerformOk, so callers read SelectElement after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementRecall
{
    public class FrmSelectElementRecall : FormCondSetButtonBase
    {
        /// <summary>
        /// リストアイテム選択イベント
        /// </summary>
        public event EventHandler<ResultCalcDataEventArgs> ClickCalcDataEvent;

        /// <summary>
        /// 工程解析表示要素
        /// </summary>
        private BaseContAnaProcess moSelectElement;

        private IContainer components;

        private CalcResTreeView trvSelectArea;
        
        /// <summary>
        /// 工程解析表示要素の取得
        /// </summary>
        public BaseContAnaProcess SelectElement
        {
            get
            {
                // Stays null until the tree raises a selection, so callers must handle a dialog
                // confirmed with nothing picked.
                return moSelectElement;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSelectElementRecall()
        {
            InitializeComponent();

            // Must come after InitializeComponent, which sets HelpButtonVisible to true and would
            // otherwise undo this.
            HelpButtonVisible = false;  //ヘルプボタンは非表示

            trvSelectArea.SelectCalcDataEvent += OnSelectCalcData;
        }

        /// <summary>
        /// 要素リコールフォーム設定
        /// </summary>
        /// <param name="oList"></param>
        public void InitSettings(List<BaseContAnaProcess> oList)
        {
            List<IResultCalcData> oItemList = new List<IResultCalcData>();

            foreach (BaseContAnaProcess oProc in oList)
            {
                // Each element must also implement IResultCalcData, or this cast throws
                // InvalidCastException.
                oItemList.Add((IResultCalcData)oProc);
            }

            trvSelectArea.InitDataNoChild(oItemList);
        }

        /// <summary>
        /// 計算データ選択時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectCalcData(object sender, ResultCalcDataEventArgs e)
        {
            // CalcDataの取得
            this.moSelectElement = (BaseContAnaProcess)e.ResultCalcData;

            // Skipped when nothing has subscribed, so the selection is still stored for
            // SelectElement.
            if (ClickCalcDataEvent != null)
            {
                //イベント送出
                ClickCalcDataEvent(this, e);
            }
        }

        private void trvSelectArea_DoubleClick(object sender, EventArgs e)
        {
            // Confirms with whatever SelectElement currently holds.
            PerformOk();
        }

        /// <summary>
        /// ツリーアイコンサイズ変更処理
        /// </summary>
        /// <param name="iIconSize"></param>
        public void ChangeIconSize(int iIconSize)
        {
            trvSelectArea.ChangeIconSize(iIconSize);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Only the designer container is disposed here; the tree is disposed through the
                // form's Controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.trvSelectArea = new CalcResTreeView();
            this.SuspendLayout();
            // 
            // trvSelectArea
            // 
            this.trvSelectArea.HideSelection = false;
            this.trvSelectArea.ImageIndex = 0;
            this.trvSelectArea.Location = new Point(12, 12);
            this.trvSelectArea.Name = "trvSelectArea";
            this.trvSelectArea.SelectedImageIndex = 0;
            this.trvSelectArea.Size = new Size(251, 187);
            this.trvSelectArea.TabIndex = 0;
            this.trvSelectArea.DoubleClick += new EventHandler(this.trvSelectArea_DoubleClick);
            // 
            // FrmSelectElementRecall
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(277, 261);
            this.Controls.Add(this.trvSelectArea);
            this.HelpButtonVisible = true;
            this.Name = "FrmSelectElementRecall";
            this.ResKey = "Res_SelectElement";
            this.Text = "FrmElementRecall";
            this.Controls.SetChildIndex(this.trvSelectArea, 0);
            this.ResumeLayout(false);
        }
    }
}
