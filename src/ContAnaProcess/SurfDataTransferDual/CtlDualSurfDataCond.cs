/*
 * Shows and edits the analysis conditions for dual surface shape data: a travel-length combo box
 * inside a group box, a reserve-length-type radio control, an X-direction calculation-range input,
 * and an arc-length checkbox with its length input. InitData loads every child from a
 * DualSurfDataCond and picks the travel-length choices and editability from the measurement data,
 * if any. The owner can then show, hide or enable parts through the Set* methods. Every child's
 * change event goes to CondChange, which keeps the arc input in step with its checkbox and
 * re-raises CondChangeEvent.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReserveLenType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using CommonEnum = Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual
{
    /// <summary>
    /// デュアル面形状データ解析条件コントロールクラス
    /// </summary>
    internal class CtlDualSurfDataCond : UserControl
    {
        #region フィールド
        private IContainer components;
        private CtlReserveLenTypeRadioButton ctlReserveLenTypeRadioButton;
        private MLangInputDoubleLabel txtCalcScope;
        private MLangGroupBox grbTravelLength;
        private MLangEnumComboBoxDisplayLimitation cboTravelLength;
        private MLangInputBool chkCalcRangeSetLengthArc;
        private MLangInputDoubleLabel txtArc;
        #endregion
        #region イベント
        /// <summary>
        /// 条件が変更されたときに発生するイベントです。
        /// </summary>
        [Description("条件が変更されたときに発生するイベントです。")]
        [Category("TimsEvent")]
        public event EventHandler<EventArgs> CondChangeEvent;
        #endregion

        #region 公開メソッド
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlDualSurfDataCond()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// データを初期化します。
        /// </summary>
        /// <param name="oDualSurfDataCond">デュアル面形状データ条件</param>
        /// <param name="oSurfMeasData">デュアル面形状測定データ</param>
        internal void InitData(DualSurfDataCond oDualSurfDataCond, IChildFormData oSurfMeasData)
        {
            List<object> arTravelLen = null;
            bool tEnabled = false;
            // 測定データがあれば表示する、なければデフォルトを表示する。
            if (oSurfMeasData != null)
            {
                // With measurement data, the combo box offers only the travel-length types listed
                // for that measurement.
                arTravelLen = oSurfMeasData.DualParentFormData.MeasDataSurf.TravelLengthTypeAnaList;
                // Profile data disables the travel-length and reserve-length-type controls below;
                // any other measurement leaves them editable.
                tEnabled = oSurfMeasData.DualParentFormData.MeasDataSurf.IsProfileData ? false : true;
            }
            else
            {
                // Without measurement data the four default types are offered and every control
                // stays editable.
                arTravelLen = this.GetDefaultTravelLengthTypeList();
                tEnabled = true;
            }

            // oDualSurfDataCond is read without a null check, so it must be non-null.
            this.cboTravelLength.InitData(oDualSurfDataCond.CheckTravelLengthTypeAna, arTravelLen);
            this.ctlReserveLenTypeRadioButton.InitData(oDualSurfDataCond.ReserveLenTypeCond.CheckReserveLenType);

            this.txtCalcScope.InitData(oDualSurfDataCond.CheckCalcScope);
            this.chkCalcRangeSetLengthArc.InitData(oDualSurfDataCond.CheckUseArc);
            this.txtArc.InitData(oDualSurfDataCond.CheckArc);

            // Editability is set after loading, so loading values never depends on whether the
            // controls are enabled.
            this.grbTravelLength.Enabled = tEnabled;
            this.ctlReserveLenTypeRadioButton.Enabled = tEnabled;
        }
        /// <summary>
        /// 計算範囲を編集可能にする。
        /// </summary>
        /// <param name="tValue">true : 編集可能にする</param>
        internal void SetCalcScopeEnabled(bool tValue)
        {
            this.txtCalcScope.Enabled = tValue;
        }
        /// <summary>
        /// 計算範囲の表示を設定する。
        /// </summary>
        /// <param name="tValue">true : 表示する</param>
        internal void SetCalcScopeVisible(bool tValue)
        {
            this.txtCalcScope.Visible = tValue;
        }
        /// <summary>
        /// 円弧の表示を設定する。
        /// </summary>
        /// <param name="tValue">true : 表示する</param>
        internal void SetArcVisible(bool tValue)
        {
            this.chkCalcRangeSetLengthArc.Visible = tValue;
            this.txtArc.Visible = tValue;
            // When the arc controls are shown, the length input is editable only while the
            // checkbox is checked. When they are hidden, the height 162 ends just above the
            // checkbox at y 164, and the owner measures this change.
            if (tValue == true)
            {
                // チェックボックスの値により編集可能を設定する。
                this.txtArc.Enabled = this.chkCalcRangeSetLengthArc.Checked;               
            }
            else
            {
                // チェックボックスがオフの高さにしておく。
                this.Size = new Size(194, 162);
            }
        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 面形状データ解析条件が変更された場合のイベントを発行する。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void CondChange(object sender, EventArgs e)
        {
            // All five child change events share this handler, so the arc input is re-synced on
            // any change, not only on checkbox toggles.
            this.txtArc.Enabled = this.chkCalcRangeSetLengthArc.Checked;
            // The raised event carries the child control as sender, not this control, and nothing
            // is raised when there are no subscribers.
            if (this.CondChangeEvent != null)
            {
                this.CondChangeEvent(sender, e);
            }
        }
        /// <summary>
        /// デフォルトのソフト送り距離リストを取得する。
        /// </summary>
        /// <returns>デフォルトのソフト送り距離リスト</returns>
        private List<object> GetDefaultTravelLengthTypeList()
        {
            // The result is a new list on each call, so the combo box never shares it with another
            // caller.
            List<object> arTravelLenDefault = new List<object>() { CommonEnum.E_TravelLengthTypeAna.Type10,
                                                                    CommonEnum.E_TravelLengthTypeAna.Type30,
                                                                    CommonEnum.E_TravelLengthTypeAna.TypeMin,
                                                                    CommonEnum.E_TravelLengthTypeAna.TypeCurrentWorkTable};
            return arTravelLenDefault;
        }
        #endregion

        #region コンポーネント
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed through the base Dispose, not through components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the children out top to bottom at y 3, 56, 124, 164 and 186 inside a 254x228 area,
        /// and wires the five change events to CondChange. The combo box reports only committed
        /// user selections, not programmatic ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlReserveLenTypeRadioButton = new CtlReserveLenTypeRadioButton();
            this.txtCalcScope = new MLangInputDoubleLabel();
            this.grbTravelLength = new MLangGroupBox();
            this.cboTravelLength = new MLangEnumComboBoxDisplayLimitation();
            this.chkCalcRangeSetLengthArc = new MLangInputBool();
            this.txtArc = new MLangInputDoubleLabel();
            this.grbTravelLength.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlReserveLenTypeRadioButton
            // 
            this.ctlReserveLenTypeRadioButton.Location = new Point(0, 56);
            this.ctlReserveLenTypeRadioButton.Name = "ctlReserveLenTypeRadioButton";
            this.ctlReserveLenTypeRadioButton.Size = new Size(191, 62);
            this.ctlReserveLenTypeRadioButton.TabIndex = 2;
            this.ctlReserveLenTypeRadioButton.VerticalEnabled = false;
            this.ctlReserveLenTypeRadioButton.SelectedChanged += new EventHandler(this.CondChange);
            // 
            // txtCalcScope
            // 
            this.txtCalcScope.CalculatorResKey = "Res_XAxisDirCalcRange";
            this.txtCalcScope.LabelResKey = "Res_XAxisDirCalcRange";
            this.txtCalcScope.LabelText = "X軸方向の計算範囲";
            this.txtCalcScope.Location = new Point(0, 124);
            this.txtCalcScope.MinimumSize = new Size(0, 34);
            this.txtCalcScope.Name = "txtCalcScope";
            this.txtCalcScope.Size = new Size(191, 34);
            this.txtCalcScope.TabIndex = 3;
            this.txtCalcScope.TabStop = false;
            this.txtCalcScope.TextChange += new EventHandler<EventArgs>(this.CondChange);
            // 
            // grbTravelLength
            // 
            this.grbTravelLength.Controls.Add(this.cboTravelLength);
            this.grbTravelLength.Location = new Point(0, 3);
            this.grbTravelLength.Name = "grbTravelLength";
            this.grbTravelLength.ResKey = "Res_ReserveLen";
            this.grbTravelLength.Size = new Size(191, 47);
            this.grbTravelLength.TabIndex = 0;
            this.grbTravelLength.TabStop = false;
            this.grbTravelLength.Text = "予備駆動長さ";
            // 
            // cboTravelLength
            // 
            this.cboTravelLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTravelLength.FormattingEnabled = true;
            this.cboTravelLength.Location = new Point(6, 18);
            this.cboTravelLength.Name = "cboTravelLength";
            this.cboTravelLength.Size = new Size(176, 20);
            this.cboTravelLength.TabIndex = 1;
            this.cboTravelLength.SelectionChangeCommitted += new EventHandler(this.CondChange);
            // 
            // chkCalcRangeSetLengthArc
            // 
            this.chkCalcRangeSetLengthArc.Location = new Point(0, 164);
            this.chkCalcRangeSetLengthArc.Name = "chkCalcRangeSetLengthArc";
            this.chkCalcRangeSetLengthArc.ResKey = "Res_CalcRangeSetLengthArc";
            this.chkCalcRangeSetLengthArc.Size = new Size(250, 16);
            this.chkCalcRangeSetLengthArc.TabIndex = 4;
            this.chkCalcRangeSetLengthArc.Text = "粗さ計算範囲を円弧の長さで設定する";
            this.chkCalcRangeSetLengthArc.UseVisualStyleBackColor = true;
            this.chkCalcRangeSetLengthArc.CheckStateChanged += new EventHandler(this.CondChange);
            // 
            // txtArc
            // 
            this.txtArc.CalculatorResKey = "Res_LengthArc";
            this.txtArc.LabelResKey = "Res_LengthArc";
            this.txtArc.LabelText = "円弧の長さ";
            this.txtArc.Location = new Point(17, 186);
            this.txtArc.MinimumSize = new Size(0, 34);
            this.txtArc.Name = "txtArc";
            this.txtArc.Size = new Size(191, 34);
            this.txtArc.TabIndex = 5;
            this.txtArc.TabStop = false;
            this.txtArc.TextChange += new EventHandler<EventArgs>(this.CondChange);
            // 
            // CtlDualSurfDataCond
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grbTravelLength);
            this.Controls.Add(this.ctlReserveLenTypeRadioButton);
            this.Controls.Add(this.txtCalcScope);
            this.Controls.Add(this.chkCalcRangeSetLengthArc);
            this.Controls.Add(this.txtArc);
            this.Name = "CtlDualSurfDataCond";
            this.Size = new Size(254, 228);
            this.grbTravelLength.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
