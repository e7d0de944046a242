/*
 * Turns a WinForms text box into a small four-function calculator entry field that edits one
 * bounded number. Each key goes through OnKeyDown, which checks ReadOnly and the calculator state
 * and records in mtKeyJudgFlg whether the key's character may be inserted. OnKeyPress then drops
 * every character for which that flag is false. Ctrl with the keypad operators, Ctrl+F10 and
 * Ctrl+F9 (or plain keypad minus) drive chained arithmetic in CalcOperator and CalcEqual, which
 * share the operands, the pending operator and two state flags across calls. A parse or arithmetic
 * error writes a message into the box and sets ReadOnly, which disables every key handler except
 * Escape and the plain operator keys until CalcEscClick resets all state. GetTextData reads the
 * final value, rounds it to TargetCond.Digit and throws when it is outside the configured range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Calculator
{
    /// <summary>
    /// TargetCalcButtonControl, TargetRegionControl and TargetCond must all be set before the box
    /// gets focus, because OnEnter and SetTargetRegionControl use all three without null checks.
    /// </summary>
    internal class CtlContAnaCalculatorNumberTextBox : TextBox
    {
        /// <summary>
        /// Pending operator: "+", "-", "*", "/", or empty when none is pending. With an empty
        /// operator CalcProcess returns 0, and CalcEqual shows the typed value instead.
        /// </summary>
        private string msCalcOperator = "";
        /// <summary>
        /// True right after CalcEqual. The next equals then repeats the last operation with
        /// mdCalcResultSecond, and the next operator starts a fresh chain from the shown value.
        /// </summary>
        private bool mtEqualJudgFlg;
        /// <summary>
        /// True while the box shows a result, or an operand just taken by an operator or equals.
        /// The next digit or separator then replaces the text instead of appending to it.
        /// </summary>
        private bool mtCalcJudgFlg;
        /// <summary>
        /// Left operand, and after each operation the running result.
        /// </summary>
        private double mdCalcResultFirst;
        /// <summary>
        /// Right operand saved by CalcEqual so a repeated equals can reuse it; operators reset it
        /// to 0.
        /// </summary>
        private double mdCalcResultSecond;        
        private CalculatorButtonControl moTargetCalcButtonControl;
        /// <summary>
        /// Written by OnKeyDown and read by the following OnKeyPress, where false suppresses the
        /// typed character. It is reset on every key down, so letters and other keys that no branch
        /// accepts are never inserted.
        /// </summary>
        private bool mtKeyJudgFlg;
        private CtlContAnaCalculatorRegionControl moTargetCalculatorRigionControl;
        private CalculatorCond moTargetCalculatorCond;
        private System.ComponentModel.IContainer components;

        public CtlContAnaCalculatorNumberTextBox()
        {
            InitializeComponent();
        }

        /// <summary>処理対象電卓フォームコントロールを取得・設定</summary>
        /// <value>処理対象電卓フォームコントロール</value>
        [Description("処理対象ボタンコントロールを指定します")]
        [Category("TimsProperty")]
        public CalculatorButtonControl TargetCalcButtonControl
        {
            get { return moTargetCalcButtonControl; }
            set { moTargetCalcButtonControl = value; }
        }

        /// <summary>処理対象電卓入力範囲表示コントロールを取得・設定</summary>
        /// <value>処理対象電卓入力範囲表示コントロール</value>
        [Category("TimsProperty")]
        [Description("処理対象範囲コントロールを指定します")]
        public CtlContAnaCalculatorRegionControl TargetRegionControl
        {
            get { return moTargetCalculatorRigionControl; }
            set{ moTargetCalculatorRigionControl = value; }
        }

        /// <summary>電卓処理用情報クラスを取得・設定</summary>
        /// <value>電卓処理用情報クラス</value>
        [Category("TimsProperty")]
        [Description("処理情報オブジェクトを指定します")]
        public CalculatorCond TargetCond
        {
            get { return moTargetCalculatorCond; }
            set 
            {
                moTargetCalculatorCond = value;

                // SetTargetRegionControl dereferences TargetRegionControl and the new value. So
                // when a button control is already set, the region control must be assigned first
                // and TargetCond must not be null.
                if (null != moTargetCalcButtonControl)
                {
                    SetTargetRegionControl();
                }
                
            }
        }

        /// <summary>テキストボックスのMaxLength</summary>
        /// <value>テキストボックスのMaxLength</value>
        public override int MaxLength
        {
            get { return base.MaxLength; }
        }

        #region <<Public Method>>

        /// <summary>入力範囲コントロールを設定する</summary>
        /// <remarks>電卓ボタンコントロールのTargetにセットされた時に呼ぶ</remarks>
        private void SetTargetRegionControl()
        {           
            // With IsDms off, the bounds are shown rounded to TargetCond.Digit decimals; otherwise
            // they go through DegToDms in the E_DmsFormat.DMSSE form.
            if (!moTargetCalculatorCond.IsDms)
            {
                TargetRegionControl.MaxValueText = UnitChangeFunction.ToRoundString(TargetCond.MaxValue, TargetCond.Digit);
                TargetRegionControl.MinValueText = UnitChangeFunction.ToRoundString(TargetCond.MinValue, TargetCond.Digit);
            }
            else
            {
                TargetRegionControl.MaxValueText = UnitChangeFunction.DegToDms(TargetCond.MaxValue, E_DmsFormat.DMSSE);
                TargetRegionControl.MinValueText = UnitChangeFunction.DegToDms(TargetCond.MinValue, E_DmsFormat.DMSSE);
            }
        }

        /// <summary>イベント[OnEnter]</summary>
        /// <param name="e">[OnEnter]パラメータ</param>
        protected override void OnEnter(EventArgs e)
        {
            // 電卓ボタンコントロールに処理対象テキストボックスをセットする。
            TargetCalcButtonControl.TargetTextBox = this;

            // 入力範囲コントロールを設定する。
            SetTargetRegionControl();
        }

        /// <summary>イベント[KeyDown]</summary>
        /// <param name="e">[KeyDown]パラメータ</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base OnKeyDown is not called, so KeyDown event subscribers are not raised for this
            // box.
            mtKeyJudgFlg = false;

            // Only unmodified keys reach these branches; every key, these included, then also
            // passes through OnKeyDown_Modifiers.
            if (e.Modifiers == Keys.None)
            {
                // Top-row and keypad digits share one check; a true result lets the digit
                // character through in OnKeyPress.
                if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                {
                    mtKeyJudgFlg = OnKeyDown_Number();

                }

                if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                {
                    mtKeyJudgFlg = OnKeyDown_Number();
                }

                // The period, comma and keypad decimal keys all insert the culture separator from
                // DecimalSeparator directly. The flag is then cleared so the key's own character
                // is not inserted as well.
                if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal || e.KeyCode == Keys.Oemcomma)
                {
                    mtKeyJudgFlg = OnKeyDown_Period();

                    if (mtKeyJudgFlg)
                    {
                        SelectedText = DecimalSeparator.CurrentDecimalSeparator;
                    }
                    mtKeyJudgFlg = false;
                    
                    

                }

                // Plain operator keys do no arithmetic, which needs Ctrl. They only clear
                // mtCalcJudgFlg, and their characters are suppressed because mtKeyJudgFlg stays
                // false.
                if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Multiply || e.KeyCode == Keys.Divide)
                {
                    mtCalcJudgFlg = false;
                }

                // Backspace is let through unless it would empty a one-character box.
                if (e.KeyCode == Keys.Back)
                {
                    mtKeyJudgFlg = OnKeyDown_BackSpace();
                }

                if (e.KeyCode == Keys.Delete)
                {
                    KeyDown_Delete();
                }

                // Escape is not gated by ChkReadOnly, so this is the key that leaves the error
                // state.
                if (e.KeyCode == Keys.Escape)
                {
                    CalcEscClick();
                }

                // Plain keypad minus toggles the sign. mtCalcJudgFlg was already cleared above, so
                // CalcF9Click never takes its reset branch from this key.
                if (e.KeyCode == Keys.Subtract)
                {
                    OnKeyDown_F9();
                }
            }

            OnKeyDown_Modifiers(e);

        }

        /// <summary>
        /// Modifiers must match exactly, so combinations such as Ctrl+Shift+V match none of these
        /// branches.
        /// </summary>
        private void OnKeyDown_Modifiers(KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.V)
                {
                    mtKeyJudgFlg = OnKeyDown_CtrlV();
                }
            }

            if (e.Modifiers == Keys.Shift)
            {
                if (e.KeyCode == Keys.Insert)
                {
                    // Returns early; none of the later Ctrl branches could match Shift anyway.
                    mtKeyJudgFlg = OnKeyDown_CtrlV();
                    return;
                }
            }

            if (e.Modifiers == Keys.Control)
            {
                // Ctrl+F9 toggles the sign, like plain keypad minus.
                if (e.KeyCode == Keys.F9)
                {
                    OnKeyDown_F9();
                }
            }

            if (e.Modifiers == Keys.Control)
            {
                // Ctrl+F10 acts as the equals key.
                if (e.KeyCode == Keys.F10)
                {
                    OnKeyDown_Equal();

                }
            }
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Multiply || e.KeyCode == Keys.Divide)
                {
                    OnKeyDown_Operator(e);
                }
            }
        }

        /// <summary>
        /// Each OnKeyDown_ helper runs its Calc step only when ChkReadOnly passes. The helpers that
        /// return a value return false while ReadOnly, so the character is suppressed.
        /// </summary>
        private void OnKeyDown_F9()
        {
            bool ret = false;
            ret = ChkReadOnly();
            if (ret)
            {
                CalcF9Click();
            }
        }

        /// <summary>
        /// This helper inserts nothing itself. It only empties a shown result so the pasted text
        /// replaces it, and returns whether the key's character may pass.
        /// </summary>
        private bool OnKeyDown_CtrlV()
        {
            bool ret = false;
            ret = ChkReadOnly();

            if (ret)
            {
                if (mtCalcJudgFlg)
                {
                    SetTextBox("", 0);
                    // Cleared so a second paste does not empty the box again.
                    mtCalcJudgFlg = false;
                }
            }
            return ret;

        }

        private void KeyDown_Delete()
        {
            bool ret = false;
            ret = ChkReadOnly();
            if (ret)
            {
                CalcDeleteClick();
            }
        }

        private bool OnKeyDown_BackSpace()
        {
            bool ret = false;
            ret = ChkReadOnly();

            if (ret)
            {
                ret = CalcBackSpaceClick();
            }
            return ret;

        }

        private void OnKeyDown_Equal()
        {
            bool ret = false;
            ret = ChkReadOnly();

            if (ret)
            {
                CalcEqualClick();
            }
        }

        private void OnKeyDown_Operator(KeyEventArgs e)
        {
            bool ret = false;
            ret = ChkReadOnly();

            if (ret)
            {
                CalcOperatorClick(e);
            }
        }

        private bool OnKeyDown_Period()
        {
            bool ret = false;
            ret = ChkReadOnly();

            if (ret)
            {
                ret = CalcPeriodClick();
            }
            return ret;
        }

        private bool OnKeyDown_Number()
        {
            bool ret = false;
            ret = ChkReadOnly();
            if (ret)
            {
                ret = CalcNumberClick();
            }
            return ret;
        }


        /// <summary>
        /// Rejects the character of any key that OnKeyDown did not accept; base OnKeyPress is not
        /// called.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!mtKeyJudgFlg)
            {
                e.Handled = true;
            }
        }

        #endregion <<Public Method>>

        #region <<Private Method>>

        #region <<Process>>

        /// <summary>[BackSpace]ボタン処理を行う</summary>
        /// <remarks>[BackSpace]ボタンクリック録時に呼ぶ</remarks>
        /// <returns>true:正常処理終了, false:"0"文字列削除の為、キー入力を拒否する</returns>
        private bool CalcBackSpaceClick()
        {
            bool retData = true;

            // Editing clears the result-shown flag, so later digits append to whatever text
            // remains.
            mtCalcJudgFlg = false;

            // Removing the last character would leave the box empty, so "0" is shown with the
            // caret after it, and false suppresses the Backspace character; for example "7"
            // becomes "0".
            if (this.Text.Length == 1)
            {
                SetTextBox("0", 1);
                retData = false;
            }
            return retData;
        }

        /// <summary>[±]ボタン処理を行う</summary>
        /// <remarks>[±]ボタンクリック時に呼ぶ</remarks>
        private void CalcF9Click()
        {
            string sTextData;
            int iPosition;
            sTextData = this.Text;

            // Right after an operator, but not after equals, the sign key starts a new entry of
            // "0" instead of negating the shown operand.
            if (mtCalcJudgFlg && !mtEqualJudgFlg)
            {
                SetTextBox("0", 1);
                mtCalcJudgFlg = false;
                return;
            }

            // Zero and empty text are never negated. "0." is compared with a literal period,
            // whatever the culture separator is.
            if (sTextData == "0." || sTextData == "0" || sTextData.Length == 0)
            {
                return;
            }

            // Strips or adds the leading "-" and shifts the caret by one so it stays beside the
            // same digit; for example "12" with the caret at 2 becomes "-12" with the caret at 3.
            // Removing with the caret at 0 gives position -1, which SetTextBox treats as "leave
            // the caret".
            if (sTextData.Substring(0, 1) == "-")
            {
                iPosition = this.SelectionStart;
                SetTextBox(sTextData.Remove(0, 1), iPosition - 1);

            }
            else
            {
                iPosition = this.SelectionStart;
                SetTextBox("-" + sTextData, iPosition + 1);

            }
        }

        /// <summary>[ESC]ボタン処理を行う</summary>
        /// <remarks>[ESC]ボタンクリック時に呼ぶ</remarks>
        public void CalcEscClick()
        {
            // Clears the ReadOnly set by error messages and every piece of calculation state, then
            // shows "0". It is public so the label control's Clear can reuse it.
            this.ReadOnly = false;
            mtEqualJudgFlg = false;
            mtCalcJudgFlg = false;
            mdCalcResultFirst = 0;
            mdCalcResultSecond = 0;
            msCalcOperator = "";
            SetTextBox("0", 1);
        }

        /// <summary>[Del]ボタン処理を行う</summary>
        /// <remarks>[Del]ボタンクリック時に呼ぶ</remarks>
        private void CalcDeleteClick()
        {
            SetTextBox("0", 1);
        }

        /// <summary>[NumberKey]ボタン処理を行う</summary>
        /// <remarks>[NumberKey]ボタンクリック時に呼ぶ</remarks>

        private bool CalcNumberClick()
        {
            bool flg = true;
            string sTextData;
            sTextData = this.Text;

            // A shown result is replaced by the new digit, and this branch skips the length check.
            // After equals the pending operator is also dropped, so the next operator starts a new
            // chain from the typed number.
            if (mtCalcJudgFlg)
            {
                if (mtEqualJudgFlg)
                {
                    msCalcOperator = "";
                    mtEqualJudgFlg = false;
                }
                SetTextBox("", 0);
                mtCalcJudgFlg = false;
            }
            else
            {
                // Length is checked on the current text, before the digit is added. A lone "0" is
                // cleared so the digit replaces it: "0" then 5 gives "5".
                flg = ChkInputLength(sTextData);
                if (sTextData == "0")
                {
                    SetTextBox("", 0);
                }
            }

            return flg;

        }

        /// <summary>
        /// Allows at most 15 digits. The limit on the current length is 15, plus one when the text
        /// holds the culture separator and one more with a leading "-", so the longest text is 17
        /// characters, matching MaxLength. For example, with a "." separator "-123.4" passes, but a
        /// 15-digit unsigned integer blocks another digit.
        /// </summary>
        private static bool ChkInputLength(string sTextData)
        {
            bool flg = true;

            // Empty text always accepts the digit; this also keeps the Substring(0, 1) calls below
            // away from an empty string.
            if (string.IsNullOrEmpty(sTextData))
            {
                return flg;
            }

            if (sTextData.Contains(DecimalSeparator.CurrentDecimalSeparator))
            {
                if (sTextData.Substring(0, 1) == "-")
                {
                    if (sTextData.Length >= 17)
                    {
                        flg = false;
                    }
                }
                else
                {
                    if (sTextData.Length >= 16)
                    {
                        flg = false;
                    }
                }
            }
            else
            {
                if (sTextData.Substring(0, 1) == "-")
                {
                    if (sTextData.Length >= 16)
                    {
                        flg = false;
                    }
                }
                else
                {
                    if (sTextData.Length >= 15)
                    {
                        flg = false;
                    }
                }
            }
            return flg;
            
        }
        
        /// <summary>[Period](小数点)ボタン処理を行う</summary>
        /// <remarks>[Period]ボタンクリック時に呼ぶ</remarks>
        private bool CalcPeriodClick()
        {
            bool flg = true;
            string sTextdata;
            sTextdata = this.Text;

            // After a result, the separator starts a new entry. "0" is written and true is
            // returned, so OnKeyDown appends the separator after it.
            if (mtCalcJudgFlg)
            {
                SetTextBox("0", 1);
                mtCalcJudgFlg = false;
            }
            else
            {
                // Counts the separators already present. An ordinary number may hold none before
                // this one, and text with IsDms set may hold one, so two in total.
                Regex regex = new Regex("[" + DecimalSeparator.CurrentDecimalSeparator + "]");
                MatchCollection mc = regex.Matches(sTextdata);

                if (moTargetCalculatorCond.IsDms == false && mc.Count > 0)
                {
                    flg = false;
                }
                else if (moTargetCalculatorCond.IsDms == true && mc.Count > 1)
                {
                    flg = false;
                }
            }
            return flg;
        }

        /// <summary>[+],[-],[*],[/]ボタン処理を行う</summary>
        /// <param name="e">キーイベントパラメータ</param>
        /// <remarks>[+],[-],[*],[/]ボタンクリック時に呼ぶ</remarks>
        private void CalcOperatorClick(KeyEventArgs e)
        {
            // The only caller passes just the four keypad operator keys, so the empty default is
            // not reached from OnKeyDown_Operator.
            string sOperator = "";

            switch (e.KeyCode)
            {
                case Keys.Add:
                    sOperator = "+"; break;
                case Keys.Subtract:
                    sOperator = "-"; break;
                case Keys.Multiply:
                    sOperator = "*"; break;
                case Keys.Divide:
                    sOperator = "/"; break;
                default:
                    break;
            }

            CalcOperator(sOperator);

        }

        /// <summary>[=]ボタン処理を行う</summary>
        /// <remarks>[=]ボタンクリック時に呼ぶ</remarks>
        private void CalcEqualClick()
        {
            CalcEqual();
        }

        #endregion <<Process>>

        #region <<SubProcess>>
        /// <summary>加減乗除演算ボタン処理を行う</summary>
        /// <param name="sOperator">演算子</param>
        /// <remarks>[+],[-],[*],[/]ボタンクリック時に呼ぶ</remarks>
        private void CalcOperator(string sOperator)
        {
            // 演算結果保持変数
            double dResult = 0;

            // 内部保持変数
            double dCalcResultSecond = 0;

            // 判定Flg
            bool flg = false;

            string sTextData;
            sTextData = this.Text;

            // ChkInputText may rewrite a lone separator to "0". On a parse failure it has already
            // shown an error and set ReadOnly, so nothing else changes here.
            flg = ChkInputText(ref sTextData);
            if (flg == false)
            {
                return;
            }

            // 表示データを演算データに変換
            double dCalcRight = double.Parse(sTextData, DecimalSeparator.NumberFormat);

            // 以下の判定を行い演算実行処理を行う
            // (1)拡張キーによりEQUALキー押下
            // (2)演算ボタンによりEQUALキー押下
            // (3)演算ボタン判定時 演算ボタン判定
            // (4)演算ボタン押下

            // (1)拡張キーによるEQUAL実行
            if (mtEqualJudgFlg)
            {
                // After equals, the shown value becomes the left operand of a new chain and is
                // redisplayed through ToString.
                SetTextBox(dCalcRight.ToString(), dCalcRight.ToString().Length);

                dCalcResultSecond = dCalcRight;

                mdCalcResultFirst = dCalcResultSecond;
                mdCalcResultSecond = 0;
                msCalcOperator = sOperator;
                mtEqualJudgFlg = false;
                mtCalcJudgFlg = true;
                return;
            }

            // (2)演算ボタンによるEQUAL実行
            if (mtCalcJudgFlg)
            {
                // A second operator pressed right after another one only replaces the pending
                // operator. The shown value, already the left operand, is kept: 2 +, then *,
                // leaves the left operand 2 and the operator "*".
                SetTextBox(dCalcRight.ToString(), dCalcRight.ToString().Length);

                dCalcResultSecond = dCalcRight;
            }
            else
            {

                // (3)演算ボタン判定時
                if (!String.IsNullOrEmpty(msCalcOperator))
                {
                    // A pending operator with a newly typed right operand is evaluated now, so
                    // chains run left to right: 2 + 3, then *, shows 5 and stores 5 as the left
                    // operand.
                    dResult = CalcProcess(mdCalcResultFirst, dCalcRight, msCalcOperator);

                    flg = ChkCalcResult(dResult, dCalcRight);
                    if (flg == false)
                    {
                        // On infinity or NaN the error text is already shown, and the operands and
                        // operator are left unchanged.
                        return;
                    }

                    SetTextBox(dResult.ToString(), dResult.ToString().Length);

                    dCalcResultSecond = dResult;
                }
                else
                {
                    // (4)演算ボタン押下時

                    SetTextBox(dCalcRight.ToString(), dCalcRight.ToString().Length);

                    // With no pending operator, the typed value simply becomes the left operand.
                    dCalcResultSecond = dCalcRight;
                }

            }

            // Every successful path ends the same way: the display becomes the left operand, the
            // new operator is pending, and the result-shown flag is set so the next digit starts
            // the right operand.
            mdCalcResultFirst = dCalcResultSecond;
            mdCalcResultSecond = 0;
            msCalcOperator = sOperator;
            mtEqualJudgFlg = false;
            mtCalcJudgFlg = true;
        }

        /// <summary>Equal ボタン処理を行う</summary>
        /// <remarks>[=]ボタンクリック時に呼ぶ</remarks>
        private void CalcEqual()
        {
            // 演算結果
            double dResult = 0;

            // 判定Flg
            bool flg = false;

            // テキストボックスのデータを取得する。
            string sTextData;
            
            sTextData = this.Text;

            flg = ChkInputText(ref sTextData);
            if (flg == false)
            {
                return;
            }

            // 左辺のデータを実数型に変換する
            double dCalcRight = double.Parse(sTextData, DecimalSeparator.NumberFormat);

            // 以下の判定を行い演算実行処理を行う
            // (1)EQUALキー押下 
            // (2)演算ボタン押下

            // (1)EQUALキー押下
            if (mtEqualJudgFlg)
            {
                // Repeated equals reapplies the last operator and right operand to the previous
                // result: 2 + 3 = shows 5, and a further = shows 8.
                dResult = CalcProcess(mdCalcResultFirst, mdCalcResultSecond, msCalcOperator);

                flg = ChkCalcResult(dResult, mdCalcResultSecond);
                if (flg == false)
                {
                    return;
                }
            }
            else
            {
                // (2)演算ボタン押下
                dResult = CalcProcess(mdCalcResultFirst, dCalcRight, msCalcOperator);

                flg = ChkCalcResult(dResult, dCalcRight);
                if (flg == false)
                {
                    return;
                }

                // The typed value is remembered as the right operand for a later repeated equals.
                mdCalcResultSecond = dCalcRight;
            }

            // 演算ボタン処理
            if (!String.IsNullOrEmpty(msCalcOperator))
            {
                SetTextBox(dResult.ToString(), dResult.ToString().Length);

                mdCalcResultFirst = dResult;
            }
            else
            {
                // No operator pending: CalcProcess returned 0, so the typed value itself is shown
                // and kept as the left operand.
                SetTextBox(dCalcRight.ToString(), dCalcRight.ToString().Length);

                mdCalcResultFirst = dCalcRight;
            }

            // With both flags set, the next digit starts a new number and drops the operator, the
            // next equals repeats the operation, and the next operator starts a new chain.
            mtEqualJudgFlg = true;
            mtCalcJudgFlg = true;
        }

        #endregion <<SubProcess>>

        #region <<SubSubProcess>>

        /// <summary>演算実行処理を行う</summary>
        /// <param name="dCalcResultFirst">左辺値</param>
        /// <param name="dCalcResultSecond">右辺値</param>
        /// <param name="sCalcOperator">演算子</param>
        /// <returns>演算結果</returns>
        /// <remarks>加減乗除演算時に呼ぶ</remarks>
        private static double CalcProcess(double dCalcResultFirst, double dCalcResultSecond, string sCalcOperator)
        {
            // 演算結果
            double dCalcResult = 0;

            // 演算判定
            switch (sCalcOperator)
            {
                case "+": dCalcResult = dCalcResultFirst + dCalcResultSecond; break;
                case "-": dCalcResult = dCalcResultFirst - dCalcResultSecond; break;
                case "*": dCalcResult = dCalcResultFirst * dCalcResultSecond; break;
                // Double division does not throw on zero. 5 / 0 gives infinity and 0 / 0 gives
                // NaN, and ChkCalcResult reports both.
                case "/": dCalcResult = dCalcResultFirst / dCalcResultSecond; break;
                // An empty operator yields 0, which CalcEqual ignores in that case.
                default: dCalcResult = 0; break;
            }

            return dCalcResult;
        }

        /// <summary>演算結果判定処理を行う</summary>
        /// <param name="dResult">演算結果</param>
        /// <param name="dCalcRight">右辺値</param>
        /// <returns>true=正常終了,false=異常終了</returns>
        /// <remarks>演算実行処理時に呼ぶ</remarks>
        private bool ChkCalcResult(double dResult, double dCalcRight)
        {
            // 無限大の値かどうか判定する
            if (double.IsInfinity(dResult))
            {
                // Infinity with a zero right operand is reported as division by zero (5 / 0); any
                // other infinity, such as 1e308 * 10, is reported as overflow. Each error writes
                // its message, puts the caret at the end and sets ReadOnly until CalcEscClick
                // runs.
                if (dCalcRight == 0)
                {
                    this.Text = ResManager.GetString("Res_CalculatortDivide");
                    this.SelectionStart = this.Text.Length;
                    this.ReadOnly = true;
                    return false;
                }

                this.Text = ResManager.GetString("Res_CalculatorOverflow");
                this.SelectionStart = this.Text.Length;
                this.ReadOnly = true;
                return false;

            }

            // NaN, for example 0 / 0, is shown with the same division message.
            if (Double.IsNaN(dResult))
            {
                this.Text = ResManager.GetString("Res_CalculatortDivide");
                this.SelectionStart = this.Text.Length;
                this.ReadOnly = true;
                return false;
            }

            return true;

        
        }

        /// <summary>演算対象テキストボックスのデータを一時退避し入力値の判定を行う</summary>
        /// <param name="sTextData">判定対象のデータ</param>
        /// <returns>true=正常終了,false=異常終了</returns>
        /// <remarks>演算開始処理時に呼ぶ</remarks>
        private bool ChkInputText(ref string sTextData)
        {
            double dCalc = 0;
            bool flg = false;

            // A lone separator, left after typing only the separator, counts as 0. The rewritten
            // string goes back through ref so the caller parses the same text.
            if (sTextData == DecimalSeparator.CurrentDecimalSeparator)
            {
                sTextData = "0";
            }

            // These styles match the ones double.Parse uses when given only a format provider, so
            // the callers' later Parse succeeds whenever this check passes.
            flg = Double.TryParse(sTextData, NumberStyles.Float | NumberStyles.AllowThousands, DecimalSeparator.NumberFormat, out dCalc);

            if (flg == false)
            {
                this.Text = ResManager.GetString("Res_CalculatorInputErr");
                this.SelectionStart = this.Text.Length;
                this.ReadOnly = true;
                return false;
            }

            return true;

        }

        /// <summary>リードオンリー化判定処理を行う</summary>
        /// <returns>true=正常終了,false=異常終了</returns>
        /// <remarks>ボタン処理開始時に呼ぶ</remarks>
        private bool ChkReadOnly()
        {
            // ReadOnly doubles as the error state set by ChkCalcResult and ChkInputText.
            if (this.ReadOnly == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>テキストボックス設定処理を行う</summary>
        /// <param name="sTextdata">設定する文字列</param>
        /// <param name="iPosition">キャレットを表示させる位置(設定しない：-1)</param>
        private void SetTextBox(string sTextdata, int iPosition)
        {
            this.Text = sTextdata;

            // -1 means keep the caret where setting Text leaves it.
            if (iPosition != -1)
            {
                this.SelectionStart = iPosition;
            }
        }

        #endregion <<SubSubProcess>>

        #endregion <<Private Method>>

        #region <<Protected Method>>

        /// <summary>テキストボックスの中の値を取得する</summary>
        /// <returns>時刻角度を表すdouble値</returns>
        /// <exception cref="TimsException">TimsException</exception>
        public virtual double GetTextData()
        {
            // A lone separator is stored back as "0" before parsing, so the box shows the value
            // that is read.
            if (this.Text == DecimalSeparator.CurrentDecimalSeparator)
            {
                this.Text = "0";
            }

            double dTextData;

            if (moTargetCalculatorCond.IsDms)
            {
                dTextData = UnitChangeFunction.DmsToDeg(this.Text);
            }
            else
            {
                // NumberStyles.Any is looser than the Float and AllowThousands check used for
                // calculations; it also accepts currency symbols and parentheses.
                bool ret = System.Double.TryParse(this.Text, NumberStyles.Any, DecimalSeparator.NumberFormat, out dTextData);
                if (false == ret)
                {
                    throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0000100");
                }
            }

            // 小数点有効桁数に丸める
            dTextData = UnitChangeFunction.ToRound(dTextData, TargetCond.Digit);

            // 範囲判定を行う
            CheckValue(dTextData);

            // Returns the rounded value, not the text as typed; a value out of range has already
            // thrown E0000101 in CheckValue.
            return dTextData;
        }

        /// <summary>テキストボックス中の値のチェックを行う</summary>
        /// <param name="dTextData">チェックを行う値</param>
        /// <exception cref="TimsException">TimsException</exception>
        protected virtual void CheckValue(double dTextData)
        {
            // Both bounds are rounded to the same Digit as the value, so the comparison is made at
            // the displayed precision; both bounds are inclusive.
            double dMax = UnitChangeFunction.ToRound(TargetCond.MaxValue, TargetCond.Digit);
            double dMin = UnitChangeFunction.ToRound(TargetCond.MinValue, TargetCond.Digit);

            // 範囲外の場合はエラーとする。
            if (dMin > dTextData || dTextData > dMax)
            {
                throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0000101");
            }
        }

        #endregion <<Protected Method>>

        #region <<IDisposable member>>

        /// <summary>リソースの破棄を行う</summary>
        /// <param name="disposing">マネージリソースとアンマネージリソースを破棄するとき true。アンマネージリソースだけを破棄するとき false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion <<IDisposable member>>

        /// <summary>
        /// Starts the box at "0", right-aligned, with MaxLength 17, the longest text ChkInputLength
        /// lets typing reach.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ImeMode = ImeMode.Off; //OSのIMEON/OFFと関係なくキーボード入力での日本語入力を不可。

            this.MaxLength = 17;
            this.Name = "uTxtCon";
            this.Text = "0";
            this.TextAlign = HorizontalAlignment.Right;
            this.ResumeLayout(false);

        }
    }
}
