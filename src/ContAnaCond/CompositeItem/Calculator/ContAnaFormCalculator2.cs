/*
 * Shows a modal two-value calculator dialog through one shared static instance. The user enters a
 * point either as X and Z or as A and R, and the confirmed entries are read back through static
 * properties. ShowCaluculator creates the instance on first use and calls Init, which clears both
 * number labels, resets the mode to XZ and rebuilds the four per-value limit conditions; it then
 * passes the X and Z conditions to SetCalculatorCond before ShowDialog. The XZ and AR buttons
 * convert the current entries between the two systems and apply the matching conditions, with
 * meCoordinateSystem tracking which pair is shown. OK stores both entries only after CheckRelation
 * accepts them, and CorrectValueX and CorrectValueZ turn the stored pair back into X and Z, using
 * cosine and sine when the dialog closed in AR mode.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Calculator
{
    /// <summary>コンティニュアス解析計算機フォームクラス</summary>
    public partial class ContAnaFormCalculator2 : Form
    {
        #region 定数
        /// <summary>XZ系入力フラグの列挙定数</summary>
        private enum E_InputCoordinateSystem
        {
            /// <summary>XZ系</summary>
            XZ,
            /// <summary>AR系</summary>
            AR
        }
        #endregion

        #region　メンバ変数
        /// <summary>テキスト数値1の値を保持</summary>
        private double dTextData1;
        /// <summary>テキスト数値2の値を保持</summary>
        private double dTextData2;
        /// <summary>設定値のチェック範囲内チェック処理を行うユーザコンポーネント</summary>
        private CalculatorCond2 muCond;
        /// <summary>コンティニュアス計算機フォームクラスのインスタンスを保持</summary>
        private static ContAnaFormCalculator2 moCalculator;
        /// <summary>コンティニュアス解析条件入力フォームがアクティブかを保持</summary>
        private bool mtActiveFlag;
        /// <summary>入力計算機のの座標系(XZ系or極座標系)かを保持</summary>
        private E_InputCoordinateSystem meCoordinateSystem;
        /// <summary>コンティニュアス解析条件チェック(X値)のインスタンスを保持</summary>
        private CheckDoubleXMinusLimitToPlusLimit moCheckDoubleX = new CheckDoubleXMinusLimitToPlusLimit(0.0);
        /// <summary>コンティニュアス解析条件チェック(Z値)のインスタンスを保持</summary>
        private CheckDoubleZMinusLimitToPlusLimit moCheckDoubleZ = new CheckDoubleZMinusLimitToPlusLimit(0.0);
        /// <summary>計算機部品(XZ系X値)の条件を表すクラスのインスタンスを保持</summary>
        private CalculatorCond muCalcCondX = new CalculatorCond();
        /// <summary>計算機部品(XZ系Z値)の条件を表すクラスのインスタンスを保持</summary>
        private CalculatorCond muCalcCondZ = new CalculatorCond();
        /// <summary>コンティニュアス解析条件チェック(A値)のインスタンスを保持</summary>
        private CheckDoubleAngleMinus360ToPlus360 moCheckDoubleA = new CheckDoubleAngleMinus360ToPlus360(0.0);
        /// <summary>コンティニュアス解析条件チェック(R値)のインスタンスを保持</summary>
        private CheckDoubleDimension0ToPlusLimit moCheckDoubleR = new CheckDoubleDimension0ToPlusLimit(0.0);
        /// <summary>計算機部品(AR系A値)の条件を表すクラスのインスタンスを保持</summary>
        private CalculatorCond muCalcCondA = new CalculatorCond();
        /// <summary>計算機部品(AR系R値)の条件を表すクラスのインスタンスを保持</summary>
        private CalculatorCond muCalcCondR = new CalculatorCond();
        #endregion

        #region コンストラクタ
        /// <summary>コンティニュアス解析計算機(2点)コンストラクタ</summary>
        public ContAnaFormCalculator2()
        {
            // Only builds the designer controls; the limit conditions and label contents are
            // filled later by Init and SetCalculatorCond on each ShowCaluculator call.
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 数値1プロパティ
        /// </summary>
        public static double Value1
        {
            get
            {
                // Reads the shared instance, so this throws NullReferenceException until
                // ShowCaluculator has run once. The value is the first entry as returned by
                // GetTextData on the last accepted OK: X in XZ mode, A in AR mode.
                return moCalculator.TextData1;
            }
        }

        /// <summary>
        /// 数値2プロパティ
        /// </summary>
        public static double Value2
        {
            get
            {
                // Same precondition as Value1; this is the second entry of the pair, Z in XZ mode
                // or R in AR mode.
                return moCalculator.TextData2;
            }
        }

        /// <summary>
        /// テキスト数値1プロパティ
        /// </summary>
        private double TextData1
        {
            get
            {
                // Set only in mLBtnOK_Click and not reset by Init, so it carries over between
                // dialog sessions, stays 0.0 until the first accepted OK and keeps its old value
                // after a Cancel.
                return dTextData1;
            }
        }

        /// <summary>
        /// テキスト数値2プロパティ
        /// </summary>
        private double TextData2
        {
            get
            {
                // Same lifetime as dTextData1: written only by an accepted OK.
                return dTextData2;
            }
        }
        /// <summary>
        /// コンティニュアス補正値(X値)プロパティ
        /// </summary>
        public static double CorrectValueX
        {
            get
            {
                // The mode is whatever was showing when the dialog closed, since only Init and the
                // XZ/AR buttons change it.
                if (moCalculator.meCoordinateSystem == E_InputCoordinateSystem.XZ)
                {
                    // In XZ mode the first stored entry is X, converted out of system units with
                    // the X condition's digit count.
                    return UnitManager.UnitChange(UnitManager.E_ValueType.ANA_XVALUE).FromSystem(moCalculator.dTextData1, moCalculator.muCalcCondX.Digit);
                }
                // In AR mode the stored pair is A then R; both are converted out of system units
                // before the polar-to-Cartesian step.
                double dA = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_ACOORDINATE).FromSystem(moCalculator.dTextData1, moCalculator.muCalcCondA.Digit);
                double dR = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_RCOORDINATE).FromSystem(moCalculator.dTextData2, moCalculator.muCalcCondR.Digit);
                // Math.Cos takes radians, so dA is used as a radian angle. Example: dR = 10 and dA
                // = 0.5236 (π/6) give 10 × 0.866 ≈ 8.66.
                return dR * Math.Cos(dA);
            }
        }
        /// <summary>
        /// コンティニュアス補正値(Z値)プロパティ
        /// </summary>
        public static double CorrectValueZ
        {
            get
            {
                // Same mode test as CorrectValueX, so both properties read the stored pair the
                // same way.
                if (moCalculator.meCoordinateSystem == E_InputCoordinateSystem.XZ)
                {
                    // In XZ mode Z is the second stored entry.
                    return UnitManager.UnitChange(UnitManager.E_ValueType.ANA_ZVALUE).FromSystem(moCalculator.dTextData2, moCalculator.muCalcCondZ.Digit);
                }
                double dA = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_ACOORDINATE).FromSystem(moCalculator.dTextData1, moCalculator.muCalcCondA.Digit);
                double dR = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_RCOORDINATE).FromSystem(moCalculator.dTextData2, moCalculator.muCalcCondR.Digit);
                // With the same example, dR = 10 and dA = π/6, Z = 10 × 0.5 = 5.0; this matches
                // the conversion in mLBtnXZ_Click.
                return dR * Math.Sin(dA);
            }
        }
        #endregion

        #region イベントメソッド
        /// <summary>
        /// §　イベントメソッド（オーバーライド）
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Starts from the base parameters so every style the Form already sets is kept.
                CreateParams cp = base.CreateParams;
                // ORs one extra bit into the window class style; all other bits stay as the base
                // set them.
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }
        #endregion
        #region パブリックメソッド
        /// <summary>
        /// コンティニュアス解析計算機表示処理
        /// </summary>
        /// <returns>ダイアログリザルト</returns>
        public static DialogResult ShowCaluculator()
        {
            //インスタンスの生成
            if (moCalculator == null)
            {   //まだ生成されていないとき
                // Created once and reused for every call, so fields such as dTextData1 and
                // dTextData2 survive from one dialog to the next.
                moCalculator = new ContAnaFormCalculator2();
            }

            //フォーム内の各部品の初期化
            moCalculator.Init();

            //設定画面条件作成
            CalculatorCond2 uCond = new CalculatorCond2();
            // Init has just rebuilt muCalcCondX and muCalcCondZ, so the values copied below
            // reflect current limits; the dialog always opens in XZ mode with focus position 1.
            uCond.MainTitle = ResManager.GetString("Res_CalcPointInput");   //設定値入力
            uCond.FocusPosition = 1;
            // Field-by-field copy of the X condition into slot 1; slot 2 receives the Z condition,
            // matching the Value1 and Value2 order.
            uCond.TargetCalculatorCond1.MaxValue = moCalculator.muCalcCondX.MaxValue;
            uCond.TargetCalculatorCond1.MinValue = moCalculator.muCalcCondX.MinValue;
            uCond.TargetCalculatorCond1.Digit = moCalculator.muCalcCondX.Digit;
            uCond.TargetCalculatorCond1.Title = moCalculator.muCalcCondX.Title;
            uCond.TargetCalculatorCond1.Unit = moCalculator.muCalcCondX.Unit;
            uCond.TargetCalculatorCond1.Value = moCalculator.muCalcCondX.Value;
            uCond.TargetCalculatorCond1.IsDms = moCalculator.muCalcCondX.IsDms;
            uCond.TargetCalculatorCond2.MaxValue = moCalculator.muCalcCondZ.MaxValue;
            uCond.TargetCalculatorCond2.MinValue = moCalculator.muCalcCondZ.MinValue;
            uCond.TargetCalculatorCond2.Digit = moCalculator.muCalcCondZ.Digit;
            uCond.TargetCalculatorCond2.Title = moCalculator.muCalcCondZ.Title;
            uCond.TargetCalculatorCond2.Unit = moCalculator.muCalcCondZ.Unit;
            uCond.TargetCalculatorCond2.Value = moCalculator.muCalcCondZ.Value;
            uCond.TargetCalculatorCond2.IsDms = moCalculator.muCalcCondZ.IsDms;

            // Applies the title, label limits and calculator-button limits, and stores uCond in
            // muCond, which OK and the focus logic read later.
            moCalculator.SetCalculatorCond(uCond);
            // Arms the one-shot focus step in ContAnaFormCalculator2_Activated; it must be set
            // before ShowDialog so the first activation sees it.
            moCalculator.mtActiveFlag = true;

            // Blocks until the dialog closes; the result is OK only through mLBtnOK_Click after
            // validation, and Cancel through the Cancel button's DialogResult.
            return moCalculator.ShowDialog();
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// コンティニュアス解析計算機のフォーム内の各部品を初期化する
        /// </summary>
        private void Init()
        {
            // Reloads language resources on every show, so the displayed text follows the current
            // language.
            MultiLangTool.CallLoadResource(this);                   //多言語表示

            // Clears both entries before new conditions are applied so no value from the previous
            // session remains visible.
            calculatorNumberTextControlLabel1.Clear();              //数値テキストクリア
            calculatorNumberTextControlLabel2.Clear();

            // Every show starts in XZ mode, whatever mode the last session ended in.
            meCoordinateSystem = E_InputCoordinateSystem.XZ;        //座標プルダウンをXZ系にセット

            //計算機部品(A値)の条件を作成
            UnitManager.E_ValueType eValueType = UnitManager.E_ValueType.ANA_ACOORDINATE;
            // Replaced rather than edited, so each call starts from a fresh condition.
            muCalcCondA = new CalculatorCond();                                      //計算機部品(A値)の条件を表すクラスのインスタンスを生成
            // Unlike R, X and Z, the A limits go through RadianToDegree and ToRound instead of
            // UnitManager ToSystem, using the check object's own digit count.
            double dMax = UnitChangeFunction.RadianToDegree(moCheckDoubleA.Max);     //コンティニュアスの設定の最大・最小値取得
            double dMin = UnitChangeFunction.RadianToDegree(moCheckDoubleA.Min);
            double dDef = UnitChangeFunction.RadianToDegree(moCheckDoubleA.Data);    //現在の設定値取得
            // Limits and current value are each passed through ToRound with moCheckDoubleA.Digit,
            // and that same Digit is stored for the calculator.
            muCalcCondA.MaxValue = UnitChangeFunction.ToRound(dMax, moCheckDoubleA.Digit);    //計算機部品に最大・最小値設定
            muCalcCondA.MinValue = UnitChangeFunction.ToRound(dMin, moCheckDoubleA.Digit);
            muCalcCondA.Value = UnitChangeFunction.ToRound(dDef, moCheckDoubleA.Digit);       //計算機部品に現在の設定値設定
            muCalcCondA.Digit = moCheckDoubleA.Digit;                                //小数点以下有効桁数設定

            // The unit label and DMS flag still come from the A value type's unit settings.
            muCalcCondA.Unit = UnitManager.UnitChange(eValueType).UnitString;        //単位設定
            muCalcCondA.Title = ResManager.GetString("Res_ACoordinateValue");        //タイトル設定
            muCalcCondA.IsDms = UnitManager.UnitChange(eValueType).IsDms;            //DMS属性設定

            //計算機部品(R値)の条件を作成
            eValueType = UnitManager.E_ValueType.ANA_RCOORDINATE;
            // The digit count is recomputed for the display unit through CalcDigit, and that
            // adjusted count is used both for the ToSystem conversions and as the stored Digit.
            int iDigit = UnitManager.UnitChange(eValueType).CalcDigit(moCheckDoubleR.Digit);    //単位オフセット、乗数を考慮した小数点以下有効桁数取得

            muCalcCondR = new CalculatorCond();                                                 //計算機部品(R値)の条件を表すクラスのインスタンスを生成
            // Max, Min and current Data from the check object are each converted with the same
            // digit count.
            muCalcCondR.MaxValue = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleR.Max, iDigit);    //計算機部品に最大・最小値設定
            muCalcCondR.MinValue = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleR.Min, iDigit);
            muCalcCondR.Value = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleR.Data, iDigit);       //計算機部品に現在の設定値設定
            muCalcCondR.Digit = iDigit;                                                                         //小数点以下有効桁数設定

            muCalcCondR.Unit = UnitManager.UnitChange(eValueType).UnitString;                   //単位設定
            muCalcCondR.Title = ResManager.GetString("Res_RCoordinateValue");                   //タイトル設定
            muCalcCondR.IsDms = UnitManager.UnitChange(eValueType).IsDms;                       //DMS属性設定

            //計算機部品(X値)の条件を作成
            eValueType = UnitManager.E_ValueType.ANA_XVALUE;
            // Same pattern as R: the digit count is adjusted for the X unit, then the limits and
            // current value are converted with it.
            iDigit = UnitManager.UnitChange(eValueType).CalcDigit(moCheckDoubleX.Digit);        //単位オフセット、乗数を考慮した小数点以下有効桁数取得

            muCalcCondX = new CalculatorCond();                                                 //計算機部品(X値)の条件を表すクラスのインスタンスを生成
            muCalcCondX.MaxValue = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleX.Max, iDigit);     //計算機部品に最大・最小値設定
            muCalcCondX.MinValue = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleX.Min, iDigit);
            muCalcCondX.Value = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleX.Data, iDigit);       //計算機部品に現在の設定値設定
            muCalcCondX.Digit = iDigit;                                                                         //小数点以下有効桁数設定

            muCalcCondX.Unit = UnitManager.UnitChange(eValueType).UnitString;                   //単位設定
            muCalcCondX.Title = ResManager.GetString("Res_XCoordinateValue");                   //タイトル設定
            muCalcCondX.IsDms = UnitManager.UnitChange(eValueType).IsDms;                       //DMS属性設定

            //計算機部品(Z値)の条件を作成
            eValueType = UnitManager.E_ValueType.ANA_ZVALUE;
            // Z follows the X pattern with its own value type and check object.
            iDigit = UnitManager.UnitChange(eValueType).CalcDigit(moCheckDoubleZ.Digit);        //単位オフセット、乗数を考慮した小数点以下有効桁数取得

            muCalcCondZ = new CalculatorCond();                                                 //計算機部品(Z値)の条件を表すクラスのインスタンスを生成
            muCalcCondZ.MaxValue = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleZ.Max, iDigit);     //計算機部品に最大・最小値設定
            muCalcCondZ.MinValue = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleZ.Min, iDigit);
            muCalcCondZ.Value = UnitManager.UnitChange(eValueType).ToSystem(moCheckDoubleZ.Data, iDigit);     //計算機部品に現在の設定値設定
            muCalcCondZ.Digit = iDigit;                                                                         //小数点以下有効桁数設定

            muCalcCondZ.Unit = UnitManager.UnitChange(eValueType).UnitString;                   //単位設定
            muCalcCondZ.Title = ResManager.GetString("Res_ZCoordinateValue");                   //タイトル設定
            muCalcCondZ.IsDms = UnitManager.UnitChange(eValueType).IsDms;                       //DMS属性設定

        }

        /// <summary>
        /// 計算機フォーム内の各部品を指定条件で初期化する
        /// </summary>
        /// <param name="uCond">計算機コンティニュアス解析条件</param>
        public void SetCalculatorCond(CalculatorCond2 uCond)
        {
            // The title comes from the condition, so each caller sets MainTitle.
            this.Text                                    = uCond.MainTitle;
            // Label 1 always carries the first value of the pair (X or A) and label 2 the second
            // (Z or R), each with its own limits.
            calculatorNumberTextControlLabel1.TargetCond(uCond.TargetCalculatorCond1);            //数値テキスト部品の条件設定
            calculatorNumberTextControlLabel2.TargetCond(uCond.TargetCalculatorCond2);            //数値テキスト部品の条件設定

            // The calculator buttons are restricted by the condition of the focused slot; any
            // value other than 1 selects slot 2.
            if (uCond.FocusPosition == 1)
            {   //フォーカス位置1のとき
                calculatorButtonControl1.SetEnabled(uCond.TargetCalculatorCond1);
            }
            else
            {   //フォーカス位置2のとき
                calculatorButtonControl1.SetEnabled(uCond.TargetCalculatorCond2);
            }

            // Stored last; mLBtnOK_Click uses it for CheckRelation, and the Activated and
            // mode-switch handlers read FocusPosition from it.
            muCond = uCond;
        }
        #endregion
        #region Control_v_Click

        /// <summary>
        /// Control_v_Click設定値チェック->計算機部品(数値テキスト部品1とテキスト数値2)を数値として保持し、フォームを閉じる
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント</param>
        private void mLBtnOK_Click(object sender, EventArgs e)
        {
            //§　設定値チェック
            try
            {
                //計算機部品(数値テキスト部品1とテキスト数値2)を数値として保持
                dTextData1 = calculatorNumberTextControlLabel1.GetTextData();
                // Both entries are read before validation; if a read throws TimsException, the
                // catch below shows it and the dialog stays open with DialogResult unchanged.
                dTextData2 = calculatorNumberTextControlLabel2.GetTextData();

                //入力値範囲チェック
                muCond.CheckRelation(dTextData1, dTextData2);

                // Reached only when CheckRelation does not throw; setting DialogResult before
                // Close makes ShowDialog return OK.
                DialogResult = DialogResult.OK;
                // Focus moves to the OK button before the form closes.
                moCalculator.mLBtnOK.Focus();
                this.Close();
            }
            catch(TimsException ex)
            {
                // Any TimsException from reading or checking is shown and the form stays open for
                // correction; other exception types are not caught here.
                ex.ShowMessage();
            }
        }

        /// <summary>
        /// 「キャンセル」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント</param>
        private void mLBtnCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so ShowDialog returns Cancel and
            // dTextData1 and dTextData2 keep their earlier values.
            moCalculator.mLBtnCancel.Focus();
            this.Close();
        }
        /// <summary>
        /// ContAnaFormCalculator2 Activatedイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void ContAnaFormCalculator2_Activated(object sender, EventArgs e)
        {
            // Activated fires on every activation; the flag limits the focus step to the first one
            // after ShowCaluculator.
            if (moCalculator.mtActiveFlag)
            {   //フォームが表示された時
                // Cleared first, so returning to the dialog from another window leaves the user's
                // current focus alone.
                moCalculator.mtActiveFlag = false;      //当メソッドは一度のみアクティブに設定

                // Focus follows the slot chosen in the condition; every condition built in this
                // class uses 1, so label 1 receives it.
                if (muCond.FocusPosition == 1)
                {
                    moCalculator.calculatorNumberTextControlLabel1.Focus();
                }
                else
                {
                    moCalculator.calculatorNumberTextControlLabel2.Focus();
                }
            }
        }
        /// <summary>
        /// 計算機部品(数値テキスト部品1とテキスト数値2)の入力情報をAR値として計算機に表示する
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント</param>
        private void mLBtnAR_Click(object sender, EventArgs e)
        {
            // Pressing AR while already in AR mode does nothing, so A and R are never re-read as
            // if they were X and Z.
            if (meCoordinateSystem == E_InputCoordinateSystem.AR) return;   //入力がAR系の時は終了

            try
            {
                // The current entries are read as X and Z and converted out of system units with
                // the X and Z digit counts; the point's A and R members then supply the new
                // values.
                Point2d Before = new Point2d(
                    UnitManager.UnitChange(UnitManager.E_ValueType.ANA_XVALUE).FromSystem(calculatorNumberTextControlLabel1.GetTextData(), moCalculator.muCalcCondX.Digit),
                    UnitManager.UnitChange(UnitManager.E_ValueType.ANA_ZVALUE).FromSystem(calculatorNumberTextControlLabel2.GetTextData(), moCalculator.muCalcCondZ.Digit));

                // The mode changes only after both reads and conversions succeed; a TimsException
                // from GetTextData leaves the mode and labels as they were.
                meCoordinateSystem = E_InputCoordinateSystem.AR;                //計算機に表示するフラグを極座標系にセット

                // Builds a fresh condition from the A and R limits, titles and units, in the same
                // slot order as ShowCaluculator.
                CalculatorCond2 uCond = new CalculatorCond2();                                          //設定画面条件作成
                uCond.MainTitle = ResManager.GetString("Res_CalcPointInput");                           //設定値入力
                uCond.FocusPosition = 1;
                uCond.TargetCalculatorCond1.MaxValue = moCalculator.muCalcCondA.MaxValue;
                uCond.TargetCalculatorCond1.MinValue = moCalculator.muCalcCondA.MinValue;
                uCond.TargetCalculatorCond1.Digit = moCalculator.muCalcCondA.Digit;
                uCond.TargetCalculatorCond1.Title = moCalculator.muCalcCondA.Title;
                uCond.TargetCalculatorCond1.Unit = moCalculator.muCalcCondA.Unit;
                // The new A value is taken straight from the point, while R below is converted
                // back into system units with ToSystem.
                uCond.TargetCalculatorCond1.Value = Before.A;
                uCond.TargetCalculatorCond1.IsDms = moCalculator.muCalcCondA.IsDms;

                uCond.TargetCalculatorCond2.MaxValue = moCalculator.muCalcCondR.MaxValue;
                uCond.TargetCalculatorCond2.MinValue = moCalculator.muCalcCondR.MinValue;
                uCond.TargetCalculatorCond2.Digit = moCalculator.muCalcCondR.Digit;
                uCond.TargetCalculatorCond2.Title = moCalculator.muCalcCondR.Title;
                uCond.TargetCalculatorCond2.Unit = moCalculator.muCalcCondR.Unit;
                uCond.TargetCalculatorCond2.Value = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_RCOORDINATE).ToSystem(Before.R);
                uCond.TargetCalculatorCond2.IsDms = moCalculator.muCalcCondR.IsDms;
                // Replaces both labels' conditions and muCond, so a later OK validates against the
                // A and R limits.
                moCalculator.SetCalculatorCond(uCond);
            }
            catch (TimsException ex)
            {
                ex.ShowMessage();
            }
            // Focus is restored after the try, whether or not the conversion succeeded.
            if (muCond.FocusPosition == 1)
            {
                moCalculator.calculatorNumberTextControlLabel1.Focus();
            }
            else
            {
                moCalculator.calculatorNumberTextControlLabel2.Focus();
            }
        }

        /// <summary>
        /// 計算機部品(数値テキスト部品1とテキスト数値2)の入力情報をXZ値として計算機に表示する
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">イベント</param>
        private void mLBtnXZ_Click(object sender, EventArgs e)
        {
            // Pressing XZ while already in XZ mode does nothing, leaving the entries untouched.
            if (meCoordinateSystem == E_InputCoordinateSystem.XZ) return;    //入力がXZ系の時は終了

            try
            {
                // The first label is read as A and the second as R, each converted out of system
                // units with its own digit count.
                double dTheta = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_ACOORDINATE).FromSystem(calculatorNumberTextControlLabel1.GetTextData(), moCalculator.muCalcCondA.Digit);
                double dR = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_RCOORDINATE).FromSystem(calculatorNumberTextControlLabel2.GetTextData(), moCalculator.muCalcCondR.Digit);
                // Polar to Cartesian with the angle in radians, as in CorrectValueX and
                // CorrectValueZ; for example dR = 2 and dTheta = 0 give dX = 2 and dZ = 0.
                double dX = dR * Math.Cos(dTheta);
                double dZ = dR * Math.Sin(dTheta);

                // Set only after the reads succeed, as in mLBtnAR_Click.
                meCoordinateSystem = E_InputCoordinateSystem.XZ;                //計算機に表示するフラグをXZ系にセット

                CalculatorCond2 uCond = new CalculatorCond2();                                          //設定画面条件作成
                uCond.MainTitle = ResManager.GetString("Res_CalcPointInput");                           //設定値入力
                uCond.FocusPosition = 1;
                uCond.TargetCalculatorCond1.MaxValue = moCalculator.muCalcCondX.MaxValue;
                uCond.TargetCalculatorCond1.MinValue = moCalculator.muCalcCondX.MinValue;
                uCond.TargetCalculatorCond1.Digit = moCalculator.muCalcCondX.Digit;
                uCond.TargetCalculatorCond1.Title = moCalculator.muCalcCondX.Title;
                uCond.TargetCalculatorCond1.Unit = moCalculator.muCalcCondX.Unit;
                // X and Z are converted back into system units before being shown, so the labels
                // hold system values again.
                uCond.TargetCalculatorCond1.Value = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_XVALUE).ToSystem(dX);
                uCond.TargetCalculatorCond1.IsDms = moCalculator.muCalcCondX.IsDms;

                uCond.TargetCalculatorCond2.MaxValue = moCalculator.muCalcCondZ.MaxValue;
                uCond.TargetCalculatorCond2.MinValue = moCalculator.muCalcCondZ.MinValue;
                uCond.TargetCalculatorCond2.Digit = moCalculator.muCalcCondZ.Digit;
                uCond.TargetCalculatorCond2.Title = moCalculator.muCalcCondZ.Title;
                uCond.TargetCalculatorCond2.Unit = moCalculator.muCalcCondZ.Unit;
                uCond.TargetCalculatorCond2.Value = UnitManager.UnitChange(UnitManager.E_ValueType.ANA_ZVALUE).ToSystem(dZ);
                uCond.TargetCalculatorCond2.IsDms = moCalculator.muCalcCondZ.IsDms;
                // muCond now holds the X and Z limits, so a later OK checks against them.
                moCalculator.SetCalculatorCond(uCond);
            }
            catch (TimsException ex)
            {
                ex.ShowMessage();
            }
            // Runs even after a caught exception, so the user can keep typing in the focused
            // field.
            if (muCond.FocusPosition == 1)
            {
                moCalculator.calculatorNumberTextControlLabel1.Focus();
            }
            else
            {
                moCalculator.calculatorNumberTextControlLabel2.Focus();
            }
        }
        #endregion
    }
}
