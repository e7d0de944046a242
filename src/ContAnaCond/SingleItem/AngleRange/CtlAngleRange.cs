/*
 * A panel for picking an angle-range type: automatic, none, -360°, +360° or an arbitrary value.
 * The choice is written into the AngleRangeCond object passed to InitData. InitData checks the
 * radio button that matches the object's current Type and loads the arbitrary value into the input
 * box. It then relabels the ±360 buttons in the current angle unit, lays out and shows or hides
 * the rows, and sets enabling. Every radio button's Click goes to OnClick, which turns the checked
 * button back into a Type and refreshes enabling, so InitData must run before any click.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange
{
    /// <summary>
    /// CtlAngleRange の概要の説明です。
    /// </summary>
    public class CtlAngleRange : System.Windows.Forms.UserControl
    {
        #region フィールド

        /// <summary>画面設定変数</summary>
        private AngleRangeCond moAngleRangeCond;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>自動</summary>
        private MLangRadioButton rdbAuto;

        /// <summary>角度範囲設定</summary>
        private MLangGroupBox grpAngleRange;

        /// <summary>なし</summary>
        private MLangRadioButton rdbNone;

        /// <summary>-360°</summary>
        private MLangNormalRadioButton rdb360Minus;

        /// <summary>+360°</summary>
        private MLangNormalRadioButton rdb360Plus;

        /// <summary>任意値</summary>
        private MLangRadioButton rdbOption;

        /// <summary>任意値入力欄</summary>
        private MLangInputDouble txtOption;
        #endregion

        #region メソッド
        #region 初期化処理
        /// <summary>
        /// CtlAngleRange クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CtlAngleRange()
        {
            // この呼び出しは Windows.Forms Form デザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// 画面の初期化処理を行います。
        /// </summary>
        /// <param name="obj">対象とするオブジェクト</param>
        public void InitData(AngleRangeCond obj, bool tAutoVisible)
        {
            // OnClick later sets Type on the object held here. A null obj fails on the next line
            // when Type is read.
            this.moAngleRangeCond = obj;

            // Checking one button clears the others in the group, so only the button for the
            // stored Type starts checked.
            switch (this.moAngleRangeCond.Type)
            {
                case AngleRangeCond.E_AngleRangeType.AngleRangeAuto:                            //自動
                    this.rdbAuto.Checked = true;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangeNone:                            //なし
                    this.rdbNone.Checked = true;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangeMinus360:                        //-360°
                    this.rdb360Minus.Checked = true;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangePlus:                            //+360°
                    this.rdb360Plus.Checked = true;
                    break;
                case AngleRangeCond.E_AngleRangeType.AngleRangeOption:                          //任意値
                    this.rdbOption.Checked = true;
                    break;
                default:
                    // Any Type outside the five listed cases stops here, before the input box,
                    // labels or layout are set up.
                    throw new System.ArgumentException("AngleRangeCond is illegal.");
            }
            //任意値
            this.txtOption.InitData(this.moAngleRangeCond.CheckOptionAngle);

            //単位変換ObjectをもとにXXX°の表示を変更する
            IUnitChange unit = UnitManager.UnitChange(UnitManager.E_ValueType.Angle);

            // In DMS mode the labels come from DegToDms in HHHMMSS format. Otherwise -360.0 is
            // rounded to 0 decimals and gets the unit suffix, for example "-360" plus UnitString.
            // The plus sign is added by hand only for the positive button.
            if (unit.IsDms)
            {                                       //DMSの場合
                this.rdb360Minus.Text = UnitChangeFunction.DegToDms(-360.0, E_DmsFormat.HHHMMSS);     //-360
                this.rdb360Plus.Text = "+" + UnitChangeFunction.DegToDms(+360.0, E_DmsFormat.HHHMMSS);       //+360
            }
            else
            {
                this.rdb360Minus.Text = UnitChangeFunction.ToRoundString(-360.0, 0) + unit.UnitString;
                this.rdb360Plus.Text = "+" + UnitChangeFunction.ToRoundString(+360.0, 0) + unit.UnitString;
            }

            // Layout comes before SetEnabled, and SetEnabled comes last so the input box follows
            // the button checked above.
            this.SetVisibled(tAutoVisible);

            this.SetEnabled();
        }
        #endregion

        /// <summary>
        /// コントロールの使用制限を行います。
        /// </summary>
        private void SetEnabled()
        {
            // The input box is editable only while the arbitrary-value button is checked. This
            // runs after InitData and after every click.
            if (this.rdbOption.Checked)
            {
                this.txtOption.Enabled = true;
            }
            else
            {
                this.txtOption.Enabled = false;
            }
        }

        /// <summary>
        /// 表示状態を設定します。
        /// </summary>
        private void SetVisibled(bool tAuto)
        {
            // Hiding the automatic button moves every other row up one slot; see the layout below.
            this.rdbAuto.Visible = tAuto;

            //オプション有無
            bool isOption = OptionManager.IsContour(E_Option_ContAna.AngleRange);

            //任意値
            this.rdbOption.Visible = isOption;
            // The arbitrary-value button and its input box are shown or hidden together, based on
            // the option check.
            this.txtOption.Visible = isOption;

            //それぞれの位置を調整
            int tTop = 18;
            int tHeight = 22;
            // Rows are 22 apart, starting at 18. With the automatic button shown, the rows are 18,
            // 40, 62, 84 and 106, matching the designer's positions. Without it, the none button
            // moves to 18 and the arbitrary-value row to 84. The input box always shares the
            // arbitrary-value button's row.
            if (tAuto)
            {
                this.rdbAuto.Top = tTop * 1;
                this.rdbNone.Top = tTop + tHeight;
                this.rdb360Minus.Top = tTop + tHeight * 2;
                this.rdb360Plus.Top = tTop + tHeight * 3;
                this.rdbOption.Top = tTop + tHeight * 4;
                this.txtOption.Top = tTop + tHeight * 4;
            }
            else
            {
                this.rdbNone.Top = tTop * 1;
                this.rdb360Minus.Top = tTop + tHeight;
                this.rdb360Plus.Top = tTop + tHeight * 2;
                this.rdbOption.Top = tTop + tHeight * 3;
                this.txtOption.Top = tTop + tHeight * 3;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// ラジオボタンがクリックされた場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick(object sender, System.EventArgs e)
        {
            // The buttons are tested in this order, and the none button is not tested itself. Any
            // state where none of the other four is checked becomes AngleRangeNone.
            if (this.rdbAuto.Checked)
            {           //自動
                this.moAngleRangeCond.Type = AngleRangeCond.E_AngleRangeType.AngleRangeAuto;
            }
            else if (this.rdb360Minus.Checked)
            {      //-360°
                this.moAngleRangeCond.Type = AngleRangeCond.E_AngleRangeType.AngleRangeMinus360;
            }
            else if (this.rdb360Plus.Checked)
            {       //+360°
                this.moAngleRangeCond.Type = AngleRangeCond.E_AngleRangeType.AngleRangePlus;
            }
            else if (this.rdbOption.Checked)
            {        //任意値
                this.moAngleRangeCond.Type = AngleRangeCond.E_AngleRangeType.AngleRangeOption;
            }
            else
            {      //なし
                this.moAngleRangeCond.Type = AngleRangeCond.E_AngleRangeType.AngleRangeNone;
            }

            // Enabling is refreshed after each click so the input box locks or unlocks at once.
            this.SetEnabled();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so it stays null here and only the base
            // dispose does work.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAngleRange = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.txtOption = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.rdbOption = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton();
            this.rdbNone = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton();
            this.rdbAuto = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton();
            this.rdb360Plus = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalRadioButton();
            this.rdb360Minus = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalRadioButton();
            this.grpAngleRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAngleRange
            // 
            this.grpAngleRange.Controls.Add(this.txtOption);
            this.grpAngleRange.Controls.Add(this.rdbOption);
            this.grpAngleRange.Controls.Add(this.rdbNone);
            this.grpAngleRange.Controls.Add(this.rdbAuto);
            this.grpAngleRange.Controls.Add(this.rdb360Plus);
            this.grpAngleRange.Controls.Add(this.rdb360Minus);
            this.grpAngleRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAngleRange.Location = new System.Drawing.Point(0, 0);
            this.grpAngleRange.Name = "grpAngleRange";
            this.grpAngleRange.ResKey = "Res_AngleScopeSettings";
            this.grpAngleRange.Size = new System.Drawing.Size(241, 128);
            this.grpAngleRange.TabIndex = 0;
            this.grpAngleRange.TabStop = false;
            this.grpAngleRange.Text = "角度範囲設定";
            // 
            // txtOption
            // 
            this.txtOption.CalculatorResKey = "Res_OptionalValue";
            this.txtOption.CalculatorString = null;
            this.txtOption.IsNonZero = true;
            this.txtOption.Location = new System.Drawing.Point(149, 106);
            this.txtOption.Name = "txtOption";
            this.txtOption.Size = new System.Drawing.Size(85, 19);
            this.txtOption.TabIndex = 5;
            this.txtOption.TabStop = false;
            this.txtOption.Text = "360.0000";
            // 
            // rdbOption
            // 
            this.rdbOption.AutoSize = true;
            this.rdbOption.Location = new System.Drawing.Point(3, 106);
            this.rdbOption.Margin = new System.Windows.Forms.Padding(0);
            this.rdbOption.Name = "rdbOption";
            this.rdbOption.ResKey = "Res_OptionalValue";
            this.rdbOption.Size = new System.Drawing.Size(124, 19);
            this.rdbOption.TabIndex = 4;
            this.rdbOption.TabStop = true;
            this.rdbOption.Text = "888888888889";
            this.rdbOption.UseVisualStyleBackColor = true;
            this.rdbOption.Click += new System.EventHandler(this.OnClick);
            // 
            // rdbNone
            // 
            this.rdbNone.AutoSize = true;
            this.rdbNone.Location = new System.Drawing.Point(3, 40);
            this.rdbNone.Margin = new System.Windows.Forms.Padding(0);
            this.rdbNone.Name = "rdbNone";
            this.rdbNone.ResKey = "Res_AngleRangeNone";
            this.rdbNone.Size = new System.Drawing.Size(52, 19);
            this.rdbNone.TabIndex = 1;
            this.rdbNone.TabStop = true;
            this.rdbNone.Text = "なし";
            this.rdbNone.UseVisualStyleBackColor = true;
            this.rdbNone.Click += new System.EventHandler(this.OnClick);
            // 
            // rdbAuto
            // 
            this.rdbAuto.AutoSize = true;
            this.rdbAuto.Location = new System.Drawing.Point(3, 18);
            this.rdbAuto.Margin = new System.Windows.Forms.Padding(0);
            this.rdbAuto.Name = "rdbAuto";
            this.rdbAuto.ResKey = "Res_AngleRangeAuto";
            this.rdbAuto.Size = new System.Drawing.Size(58, 19);
            this.rdbAuto.TabIndex = 0;
            this.rdbAuto.TabStop = true;
            this.rdbAuto.Text = "自動";
            this.rdbAuto.UseVisualStyleBackColor = true;
            this.rdbAuto.Click += new System.EventHandler(this.OnClick);
            // 
            // rdb360Plus
            // 
            this.rdb360Plus.AutoSize = true;
            this.rdb360Plus.Location = new System.Drawing.Point(3, 84);
            this.rdb360Plus.Margin = new System.Windows.Forms.Padding(0);
            this.rdb360Plus.Name = "rdb360Plus";
            this.rdb360Plus.Size = new System.Drawing.Size(75, 19);
            this.rdb360Plus.TabIndex = 3;
            this.rdb360Plus.TabStop = true;
            this.rdb360Plus.Text = "+360°";
            this.rdb360Plus.UseVisualStyleBackColor = true;
            this.rdb360Plus.Click += new System.EventHandler(this.OnClick);
            // 
            // rdb360Minus
            // 
            this.rdb360Minus.AutoSize = true;
            this.rdb360Minus.Location = new System.Drawing.Point(3, 62);
            this.rdb360Minus.Margin = new System.Windows.Forms.Padding(0);
            this.rdb360Minus.Name = "rdb360Minus";
            this.rdb360Minus.Size = new System.Drawing.Size(75, 19);
            this.rdb360Minus.TabIndex = 2;
            this.rdb360Minus.TabStop = true;
            this.rdb360Minus.Text = "-360°";
            this.rdb360Minus.UseVisualStyleBackColor = true;
            this.rdb360Minus.Click += new System.EventHandler(this.OnClick);
            // 
            // CtlAngleRange
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpAngleRange);
            this.Name = "CtlAngleRange";
            this.Size = new System.Drawing.Size(241, 128);
            this.grpAngleRange.ResumeLayout(false);
            this.grpAngleRange.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
