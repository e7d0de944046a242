/*
 * A WinForms user control that shows deviation results as a two-column list of label and value
 * rows. A caller first hands it either one measured point element or one summary output element
 * through InitData, then calls EventRegist. EventRegist subscribes OnUpdateListView to the owning
 * manager's UpdateProcessEvent and fills the list at once. Each later manager update rebuilds the
 * list from scratch. EventCancel detaches the handler again.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Output;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput
{
    /// <summary>
    /// 偏差値出力画面クラス
    /// </summary>
    internal class CtlDeviationPointInfoview : CtlConditionview
    {
        /// <summary>偏差値出力算出要素（頂点単位）</summary>
        private DeviationPointElement moCalcDeviationPoint = null;
        /// <summary>偏差値出力要素</summary>
        private DeviationOutputElement moDeviationOutputElement = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlDeviationPointInfoview()
        {
            // Creates the list view and docks it at the origin; InitData must still be called
            // before any rows can appear.
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(DeviationPointElement obj)
        {
            // Taking a point element drops any summary element, so at most one of the two row
            // blocks is ever built.
            this.moCalcDeviationPoint = obj;
            this.moDeviationOutputElement = null;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(DeviationOutputElement obj)
        {
            // The reverse of the point overload: after this call only the three summary rows are
            // shown.
            this.moCalcDeviationPoint = null;
            this.moDeviationOutputElement = obj;
        }

        /// <summary>
        /// イベント登録
        /// </summary>
        public override void EventRegist()
        {
            // Unsubscribing first keeps repeated EventRegist calls from attaching the handler
            // twice, which would rebuild the list twice per update.
            this.EventCancel();

            if (null != this.moCalcDeviationPoint)
            {
                this.moCalcDeviationPoint.ContAnaManager.UpdateProcessEvent += this.OnUpdateListView;
            }

            if (null != this.moDeviationOutputElement)
            {
                this.moDeviationOutputElement.ContAnaManager.UpdateProcessEvent += this.OnUpdateListView;
            }

            // Fills the list right away instead of waiting for the first manager update.
            this.OnUpdateListView(null, EventArgs.Empty);
        }

        /// <summary>
        /// イベント解除
        /// </summary>
        public override void EventCancel()
        {
            // Detaches only from the manager of the element held now, so this should run before
            // InitData swaps in a different element.
            if (null != this.moCalcDeviationPoint)
            {
                this.moCalcDeviationPoint.ContAnaManager.UpdateProcessEvent -= this.OnUpdateListView;
            }

            if (null != this.moDeviationOutputElement)
            {
                this.moDeviationOutputElement.ContAnaManager.UpdateProcessEvent -= this.OnUpdateListView;
            }
        }

        /// <summary>
        /// リストビュー更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateListView(object sender, EventArgs e)
        {
            // Every refresh starts empty; rows are recreated rather than edited in place.
            this.ctlDeviationPointListView.Items.Clear();

            if (null != this.moCalcDeviationPoint)
            {
                // Each row's first column is a localized label from ResManager, so labels appear
                // even before any calculation has run.
                var lvwItemNo = new ListViewItem(ResManager.GetString("Res_Number"));
                var lvwItemMeasureValueX = new ListViewItem(ResManager.GetString("Res_MeasureValueX"));
                var lvwItemMeasureValueZ = new ListViewItem(ResManager.GetString("Res_MeasureValueZ"));
                var lvwItemDesignCollationX = new ListViewItem(ResManager.GetString("Res_DesignCollationX"));
                var lvwItemDesignCollationZ = new ListViewItem(ResManager.GetString("Res_DesignCollationZ"));
                var lvwItemDeviation = new ListViewItem(ResManager.GetString("Res_Deviation"));
                var lvwItemUpper = new ListViewItem(ResManager.GetString("Res_Upper"));
                var lvwItemLower = new ListViewItem(ResManager.GetString("Res_Lower"));
                var lvwItemOverAmount = new ListViewItem(ResManager.GetString("Res_OverAmount"));
                var lvwItemJudgeItemValue = new ListViewItem(ResManager.GetString("Res_JudgeItemValue"));

                // While the element has not executed, the rows keep only their labels and the
                // value column stays blank.
                if (true == this.moCalcDeviationPoint.IsExecute)
                {
                    // The stored index is zero-based, so index 0 is shown as "1".
                    lvwItemNo.SubItems.Add((this.moCalcDeviationPoint.DeviationPointIndex + 1).ToString());
                    lvwItemMeasureValueX.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.X].ActualToSystemStringUnit);
                    lvwItemMeasureValueZ.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.Z].ActualToSystemStringUnit);
                    lvwItemDesignCollationX.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.X].NominalToSystemStringUnit);
                    lvwItemDesignCollationZ.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.Z].NominalToSystemStringUnit);
                    // Deviation, limits and over-amount are taken from the Z parameter only; X
                    // contributes just the measured and nominal values above.
                    lvwItemDeviation.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.Z].DeviationToSystemStringUnit);
                    lvwItemUpper.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.Z].UpperToSystemStringUnit);
                    lvwItemLower.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.Z].LowerToSystemStringUnit);
                    lvwItemOverAmount.SubItems.Add(this.moCalcDeviationPoint.ParameterList[E_ParameterCollationType.Z].OverQuantityUnit);

                    // The judgement looks up the comparison result list at the same point index. A
                    // Status() of 0 shows OK, and any other value shows NG.
                    if (0 == this.moCalcDeviationPoint.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[this.moCalcDeviationPoint.DeviationPointIndex].Status())
                        lvwItemJudgeItemValue.SubItems.Add(ResManager.GetString("Res_OK"));
                    else
                        lvwItemJudgeItemValue.SubItems.Add(ResManager.GetString("Res_NG"));
                }

                // Rows are added in a fixed order, ten for a point, matching the order in which
                // they were created.
                this.ctlDeviationPointListView.Items.Add(lvwItemNo);
                this.ctlDeviationPointListView.Items.Add(lvwItemMeasureValueX);
                this.ctlDeviationPointListView.Items.Add(lvwItemMeasureValueZ);
                this.ctlDeviationPointListView.Items.Add(lvwItemDesignCollationX);
                this.ctlDeviationPointListView.Items.Add(lvwItemDesignCollationZ);
                this.ctlDeviationPointListView.Items.Add(lvwItemDeviation);
                this.ctlDeviationPointListView.Items.Add(lvwItemUpper);
                this.ctlDeviationPointListView.Items.Add(lvwItemLower);
                this.ctlDeviationPointListView.Items.Add(lvwItemOverAmount);
                this.ctlDeviationPointListView.Items.Add(lvwItemJudgeItemValue);
            }

            // The summary block reads the P-P, average and standard-deviation parameters by their
            // collation type rather than from X or Z.
            if (null != this.moDeviationOutputElement)
            {
                var lvwItemPP = new ListViewItem(ResManager.GetString("Res_P-P"));
                var lvwItemDeviationAverage = new ListViewItem(ResManager.GetString("Res_DeviationAverage"));
                var lvwItemStandardDeviation = new ListViewItem(ResManager.GetString("Res_StandardDeviation"));

                // As with points, values are filled only after execution; before that, the three
                // labels stand alone.
                if (true == this.moDeviationOutputElement.IsExecute)
                {
                    lvwItemPP.SubItems.Add(this.moDeviationOutputElement.ParameterList[E_ParameterCollationType.PP].ActualToSystemStringUnit);
                    lvwItemDeviationAverage.SubItems.Add(this.moDeviationOutputElement.ParameterList[E_ParameterCollationType.DeviationAverage].ActualToSystemStringUnit);
                    lvwItemStandardDeviation.SubItems.Add(this.moDeviationOutputElement.ParameterList[E_ParameterCollationType.StandardDeviation].ActualToSystemStringUnit);
                }

                // These three rows follow the point rows if both blocks were ever built. InitData
                // keeps that from happening.
                this.ctlDeviationPointListView.Items.Add(lvwItemPP);
                this.ctlDeviationPointListView.Items.Add(lvwItemDeviationAverage);
                this.ctlDeviationPointListView.Items.Add(lvwItemStandardDeviation);
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes child controls, including the list view.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlDeviationPointListView = new CtlDeviationPointListView();
            this.SuspendLayout();
            // 
            // ctlDeviationPointListView
            // 
            this.ctlDeviationPointListView.FullRowSelect = true;
            this.ctlDeviationPointListView.HideSelection = false;
            this.ctlDeviationPointListView.Location = new System.Drawing.Point(0, 0);
            this.ctlDeviationPointListView.MultiSelect = false;
            this.ctlDeviationPointListView.Name = "ctlDeviationPointListView";
            this.ctlDeviationPointListView.Size = new System.Drawing.Size(219, 236);
            this.ctlDeviationPointListView.TabIndex = 0;
            this.ctlDeviationPointListView.UseCompatibleStateImageBehavior = false;
            this.ctlDeviationPointListView.View = System.Windows.Forms.View.Details;
            // 
            // CtlDeviationPointInfoview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlDeviationPointListView);
            this.Name = "CtlDeviationPointInfoview";
            this.Size = new System.Drawing.Size(219, 236);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The single child list view that OnUpdateListView clears and refills; it is assigned in
        /// InitializeComponent.
        /// </summary>
        private CtlDeviationPointListView ctlDeviationPointListView;

        #endregion ここまで
    }
}
