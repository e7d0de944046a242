/*
 * Groups a title label, a calculator number box and a unit label into one user control, and passes
 * the button and region targets straight through to the box. TargetCond hands the settings to the
 * box, then fills both labels and the starting text from them. GetTextData and Clear forward to
 * the box, so the box keeps all calculation state.
 */
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Calculator
{
    internal class CtlContAnaCalculatorNumberTextControlLabel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private CtlContAnaCalculatorNumberTextBox calculatorNumberTextBox1;
        private MLangNormalLabel mLNlblTitle;
        private MLangNormalLabel mLNlblUnit;

        public CtlContAnaCalculatorNumberTextControlLabel()
        {
            this.InitializeComponent();
        }

        /// <summary>処理対象電卓フォームコントロールを取得・設定</summary>
        /// <value>処理対象電卓フォームコントロール</value>
        [System.ComponentModel.Description("処理対象ボタンコントロールを指定します")]
        [System.ComponentModel.Category("TimsProperty")]
        public CalculatorButtonControl TargetCalcButtonControl
        {
            get
            {
                return this.calculatorNumberTextBox1.TargetCalcButtonControl;
            }
            set
            {
                this.calculatorNumberTextBox1.TargetCalcButtonControl = value;
            }
        }

        /// <summary>処理対象電卓入力範囲表示コントロールを取得・設定</summary>
        /// <value>処理対象電卓入力範囲表示コントロール</value>
        [System.ComponentModel.Description("処理対象範囲コントロールを指定します")]
        [System.ComponentModel.Category("TimsProperty")]
        public CtlContAnaCalculatorRegionControl TargetRegionControl
        {
            get { return calculatorNumberTextBox1.TargetRegionControl; }
            set { calculatorNumberTextBox1.TargetRegionControl = value; }
        }

        /// <summary>電卓処理用情報クラスを設定</summary>
        /// <param name="uCalculatorCond">電卓処理用情報クラス</param>
        public void TargetCond(CalculatorCond uCalculatorCond)
        {
            
            // Assigned first. If the button control is already set, the box immediately uses
            // TargetRegionControl, so set both targets before calling this.
            this.calculatorNumberTextBox1.TargetCond = uCalculatorCond;

            this.mLNlblUnit.Text = uCalculatorCond.Unit;

            // The starting text uses the same formats as the box's range display: rounded to Digit
            // decimals, or DegToDms output when IsDms is set.
            if (false == uCalculatorCond.IsDms)
            {
                calculatorNumberTextBox1.Text = UnitChangeFunction.ToRoundString(uCalculatorCond.Value, uCalculatorCond.Digit);
            }
            else
            {
                calculatorNumberTextBox1.Text = UnitChangeFunction.DegToDms(uCalculatorCond.Value, E_DmsFormat.DMSSE);
            }

            // Selects the whole text so a first accepted digit replaces the starting value instead
            // of being appended to it.
            calculatorNumberTextBox1.SelectAll();
            this.mLNlblTitle.Text = uCalculatorCond.Title;
        }

        /// <summary>テキストボックスの中の値を取得する</summary>
        /// <returns>時刻角度を表すdouble値</returns>
        /// <exception cref="TimsException">TimsException</exception>
        public double GetTextData()
        {
            // Can throw the box's parse or range exception.
            return calculatorNumberTextBox1.GetTextData();
        }


        /// <summary>ラベル部値をクリアする。</summary>
        public void Clear()
        {
            // A full reset through CalcEscClick: it also leaves any error state and drops any
            // pending operation.
            calculatorNumberTextBox1.CalcEscClick();
        }

        /// <summary>リソースをクリーンアップする</summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.mLNlblTitle = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.mLNlblUnit = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.calculatorNumberTextBox1 = new CtlContAnaCalculatorNumberTextBox();
            this.SuspendLayout();
            // 
            // mLNlblTitle
            // 
            this.mLNlblTitle.AutoSize = true;
            this.mLNlblTitle.Location = new System.Drawing.Point(0, 3);
            this.mLNlblTitle.Name = "mLNlblTitle";
            this.mLNlblTitle.Size = new System.Drawing.Size(0, 12);
            this.mLNlblTitle.TabIndex = 0;
            // 
            // mLNlblUnit
            // 
            this.mLNlblUnit.AutoSize = true;
            this.mLNlblUnit.Location = new System.Drawing.Point(150, 22);
            this.mLNlblUnit.Name = "mLNlblUnit";
            this.mLNlblUnit.Size = new System.Drawing.Size(0, 12);
            this.mLNlblUnit.TabIndex = 2;
            // 
            // calculatorNumberTextBox1
            // 
            this.calculatorNumberTextBox1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.calculatorNumberTextBox1.Location = new System.Drawing.Point(0, 19);
            this.calculatorNumberTextBox1.MaxLength = 17;
            this.calculatorNumberTextBox1.Name = "calculatorNumberTextBox1";
            this.calculatorNumberTextBox1.Size = new System.Drawing.Size(143, 19);
            this.calculatorNumberTextBox1.TabIndex = 1;
            this.calculatorNumberTextBox1.TargetCalcButtonControl = null;
            this.calculatorNumberTextBox1.TargetCond = null;
            this.calculatorNumberTextBox1.TargetRegionControl = null;
            this.calculatorNumberTextBox1.Text = "0";
            this.calculatorNumberTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CtlContAnaCalculatorNumberTextControlLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mLNlblUnit);
            this.Controls.Add(this.mLNlblTitle);
            this.Controls.Add(this.calculatorNumberTextBox1);
            this.Name = "CtlContAnaCalculatorNumberTextControlLabel";
            this.Size = new System.Drawing.Size(212, 42);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
