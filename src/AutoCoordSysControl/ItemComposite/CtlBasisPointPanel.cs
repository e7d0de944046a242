/*
 * A WinForms panel where the user turns basis-point adjustment on or off and picks a point method,
 * a calculation-range type and a range value, all taken from the AutoCoordSysInfo given to
 * InitData. InitData must run first to bind each input to its setting. DisplayValue then sets
 * which inputs are enabled and refreshes the range box. A change to any of the four inputs raises
 * OnChangeBasisPointSetting to subscribers, with this panel as sender. The checkbox and range-type
 * handlers first recompute the enabled states.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ContAnaData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl.ItemComposite
{
    /// <summary>
    /// 基準点の調整画面を表すユーザーコントロール
    /// </summary>
    internal class CtlBasisPointPanel : UserControl
    {
        /// <summary>
        /// Settings object stored by InitData; it stays null until InitData has been called.
        /// </summary>
        private ContAnaData.AutoCoordSysInfo moAutoCoordSysInfo = null;

        /// <summary>
        /// 基準点調整オプション変更時イベント
        /// </summary>
        internal event System.EventHandler OnChangeBasisPointSetting;

        private IContainer components = null;
        private MLangGroupBox grpBasisPoint;
        private MLangEnumComboBox cboPointMethod;
        private MLangEnumComboBox cboCalcRangeType;
        private MLangInputDouble txtCalcRange;
        private MLangInputBool chkBasisPointAdjust;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlBasisPointPanel()
        {
            InitializeComponent();
        }

        #region 初期化

        /// <summary>
        /// データ読み込み
        /// </summary>
        internal void InitData(ContAnaData.AutoCoordSysInfo oAutoCoordSysInfo)
        {
            //設定取得
            this.moAutoCoordSysInfo = oAutoCoordSysInfo;
            //ValidationError多数発生防止のため、
            //CheckValueにセットする順番に注意する
            chkBasisPointAdjust.InitData(this.moAutoCoordSysInfo.CheckPointAdjustExecute);
            cboPointMethod.InitData(this.moAutoCoordSysInfo.CheckPointAdjustType);
            cboCalcRangeType.InitData(this.moAutoCoordSysInfo.CheckPointAdjustCalcRangeType);
            txtCalcRange.InitData(this.moAutoCoordSysInfo.CheckPointAdjustCalcRange);
        }

        #endregion

        #region データ表示

        /// <summary>
        /// データ画面表示
        /// </summary>
        internal void DisplayValue()
        {
            //有効性
            SetEnabled();

            //計算範囲
            txtCalcRange.DisplayValue();
        }

        /// <summary>
        /// 有効無効設定
        /// </summary>
        private void SetEnabled()
        {
            //基準点調整オプション項目の有効性
            if (chkBasisPointAdjust.Checked)
            {
                // With adjustment on, both combo boxes are editable, and only the range box
                // depends on the selected range type.
                this.cboPointMethod.Enabled = true;
                this.cboCalcRangeType.Enabled = true;
                //計算範囲方式が先頭項目以外の場合のみ計算範囲を入力可
                if (cboCalcRangeType.SelectedIndex == 0)
                {
                    // Example: with the checkbox on and index 0 selected, the range box is
                    // disabled; selecting index 1 or higher enables it.
                    this.txtCalcRange.Enabled = false;
                }
                else
                {
                    this.txtCalcRange.Enabled = true;
                }
            }
            else
            {
                // With adjustment off, all three inputs are disabled whatever range type is
                // selected.
                this.cboPointMethod.Enabled = false;
                this.cboCalcRangeType.Enabled = false;
                this.txtCalcRange.Enabled = false;
            }
        }

        #endregion

        #region [基準点]

        /// <summary>
        /// 基準点調整有効チェックボックス変更
        /// </summary>
        private void chkBasisPointAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled states are updated before the parent is notified, so a subscriber already
            // sees the new states.
            SetEnabled();
            //親コントロールに通知
            if (this.OnChangeBasisPointSetting != null)
            {
                this.OnChangeBasisPointSetting(this, e);
            }
        }

        /// <summary>
        /// 基準点方式変更
        /// </summary>
        private void cboPointMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            //親コントロールに通知
            if (this.OnChangeBasisPointSetting != null)
            {
                // SetEnabled is not called here because no enabled state depends on the point
                // method.
                this.OnChangeBasisPointSetting(this, e);
            }
        }

        /// <summary>
        /// 計算範囲変更
        /// </summary>
        private void cboCalcRangeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputed because the range type decides whether the range box can be edited.
            SetEnabled();
            //親コントロールに通知
            if (this.OnChangeBasisPointSetting != null)
            {
                this.OnChangeBasisPointSetting(this, e);
            }
        }

        /// <summary>
        /// 計算範囲変更
        /// </summary>
        private void txtCalcRange_TextChanged(object sender, EventArgs e)
        {
            //親コントロールに通知
            if (this.OnChangeBasisPointSetting != null)
            {
                // Raised on each TextChanged, so subscribers may see a value that is still being
                // typed.
                this.OnChangeBasisPointSetting(this, e);
            }
        }
        #endregion

        #region コンポーネント デザイナ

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

        /// <summary>
        /// The group box fills the 264×96 panel, and the tab order runs checkbox, point method,
        /// range type, range value. The four change handlers are attached here, so events can only
        /// reach subscribers once InitializeComponent has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBasisPoint = new MLangGroupBox();
            this.chkBasisPointAdjust = new MLangInputBool();
            this.txtCalcRange = new MLangInputDouble();
            this.cboCalcRangeType = new MLangEnumComboBox();
            this.cboPointMethod = new MLangEnumComboBox();
            this.grpBasisPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasisPoint
            // 
            this.grpBasisPoint.Controls.Add(this.chkBasisPointAdjust);
            this.grpBasisPoint.Controls.Add(this.txtCalcRange);
            this.grpBasisPoint.Controls.Add(this.cboCalcRangeType);
            this.grpBasisPoint.Controls.Add(this.cboPointMethod);
            this.grpBasisPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBasisPoint.Location = new System.Drawing.Point(0, 0);
            this.grpBasisPoint.Name = "grpBasisPoint";
            this.grpBasisPoint.ResKey = "Res_BasisPoint";
            this.grpBasisPoint.Size = new System.Drawing.Size(264, 96);
            this.grpBasisPoint.TabIndex = 0;
            this.grpBasisPoint.TabStop = false;
            this.grpBasisPoint.Text = "基準点";
            // 
            // chkBasisPointAdjust
            // 
            this.chkBasisPointAdjust.AutoSize = true;
            this.chkBasisPointAdjust.Location = new System.Drawing.Point(6, 18);
            this.chkBasisPointAdjust.Name = "chkBasisPointAdjust";
            this.chkBasisPointAdjust.ResKey = "Res_Enable";
            this.chkBasisPointAdjust.Size = new System.Drawing.Size(76, 16);
            this.chkBasisPointAdjust.TabIndex = 0;
            this.chkBasisPointAdjust.Text = "有効にする";
            this.chkBasisPointAdjust.UseVisualStyleBackColor = true;
            this.chkBasisPointAdjust.CheckedChanged += new System.EventHandler(this.chkBasisPointAdjust_CheckedChanged);
            // 
            // txtCalcRange
            // 
            this.txtCalcRange.CalculatorResKey = "Res_CalcRange";
            this.txtCalcRange.CalculatorString = null;
            this.txtCalcRange.Location = new System.Drawing.Point(166, 66);
            this.txtCalcRange.Name = "txtCalcRange";
            this.txtCalcRange.Size = new System.Drawing.Size(88, 20);
            this.txtCalcRange.TabIndex = 3;
            this.txtCalcRange.TextChanged += new System.EventHandler(this.txtCalcRange_TextChanged);
            // 
            // cboCalcRangeType
            // 
            this.cboCalcRangeType.CanResizeHeight = false;
            this.cboCalcRangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalcRangeType.FormattingEnabled = true;
            this.cboCalcRangeType.Location = new System.Drawing.Point(6, 66);
            this.cboCalcRangeType.Name = "cboCalcRangeType";
            this.cboCalcRangeType.Size = new System.Drawing.Size(154, 20);
            this.cboCalcRangeType.TabIndex = 2;
            this.cboCalcRangeType.SelectedIndexChanged += new System.EventHandler(this.cboCalcRangeType_SelectedIndexChanged);
            // 
            // cboPointMethod
            // 
            this.cboPointMethod.CanResizeHeight = false;
            this.cboPointMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPointMethod.FormattingEnabled = true;
            this.cboPointMethod.Location = new System.Drawing.Point(6, 40);
            this.cboPointMethod.Name = "cboPointMethod";
            this.cboPointMethod.Size = new System.Drawing.Size(154, 20);
            this.cboPointMethod.TabIndex = 1;
            this.cboPointMethod.SelectedIndexChanged += new System.EventHandler(this.cboPointMethod_SelectedIndexChanged);
            // 
            // CtlBasisPointPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpBasisPoint);
            this.Name = "CtlBasisPointPanel";
            this.Size = new System.Drawing.Size(264, 96);
            this.grpBasisPoint.ResumeLayout(false);
            this.grpBasisPoint.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
