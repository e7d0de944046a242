/*
 * Edits a CAD conversion condition as six rows: three circle-read rows banded by radius and three
 * line-read rows banded by length, plus one element-order check box. InitData binds every input
 * control to its setting in the condition. It also hooks two CheckDoubleCalculator2 instances to
 * the min/max pair of the middle circle row and the middle line row. The fixed bounds shown in the
 * outer rows are copied from the middle row's texts, once in InitData and again after each
 * accepted calculator dialog. Each row's combo handler shows only the input that matches the
 * chosen read type. ApplyData checks the stored circle settings and throws when an angle-fixed row
 * has a zero angle, so InitData must run before any click or ApplyData.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReadLine;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CadConversion
{
    /// <summary>
    /// ウィザード：CAD変換
    /// </summary>
    public partial class CtlWizardPanelCadConversion : CondPanelBase
    {
        #region　フィールド

        /// <summary>
        /// One calculator per middle row. The circle instance owns
        /// txtMinReadCircle2/txtMaxReadCircle2 and the line instance owns
        /// txtMinReadLine2/txtMaxReadLine2, each with the greater-or-equal comparison given in
        /// InitData. They are created in the constructor but only tied to controls and values in
        /// InitData.
        /// </summary>
        CheckDoubleCalculator2 moCheckDoubleCircleCalculator2;
        CheckDoubleCalculator2 moCheckDoubleLineCalculator2;

        /// <summary>
        /// The condition handed to InitData. ApplyData reads the radius read types and nominal
        /// angles from it rather than from the controls. It stays null until InitData has run.
        /// </summary>
        private CadConversionCond moCadConversionCond;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlWizardPanelCadConversion()
        {
            // The designer controls are built here; the calculators created below are not linked
            // to them until InitData.
            InitializeComponent();

            moCheckDoubleCircleCalculator2 = new CheckDoubleCalculator2();
            moCheckDoubleLineCalculator2 = new CheckDoubleCalculator2();
        }

        #endregion

        #region 初期化

        #region　画面入力データ初期化

        /// <summary>
        /// 画面入力データ初期化
        /// </summary>
        /// <param name="obj">条件</param> 
        public void InitData(CadConversionCond obj)
        {

            // Stored before any binding so ApplyData can reach the same object the controls were
            // bound to.
            moCadConversionCond = obj;


            // 計算機定義
            moCheckDoubleCircleCalculator2.InitData(
                txtMaxReadCircle2,
                obj.RadiusCond2.CheckMax,
                txtMinReadCircle2,
                obj.RadiusCond2.CheckMin,
                CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                "Res_Radius2",
                "Res_MaxLength",
                "Res_MinLength");

            //読取要素（半径２）-読取要素
            cboReadCircle2.InitData(obj.RadiusCond2.CheckType);

            //読取要素（半径２）-指定点数値
            txtNominalPointFixedReadCircle2.InitData(obj.RadiusCond2.CheckNominalPointFixed);

            //読取要素（半径２）-指定弧値
            txtNominalArcFixedReadCircle2.InitData(obj.RadiusCond2.CheckNominalArcFixed);

            //読取要素（半径２）-指定角度値
            txtNominalAngleFixedReadCircle2.InitData(obj.RadiusCond2.CheckNominalAngleFixed);

            //読取要素（半径２）-範囲値
            txtNominalRangeReadCircle2.InitData(obj.RadiusCond2.CheckNominalRange);

            //画面左上の最小値
            lblMinReadCircle1.Text = "0" + UnitManager.UnitChange(UnitManager.E_ValueType.E_Length).UnitString;
            // Row 1's upper bound is copied from the row 2 minimum box after the circle calculator
            // has been bound to it. Row 1 therefore spans from zero, with the length unit
            // appended, to whatever row 2's minimum shows. For example, if that box reads "5", row
            // 1 shows "0<unit>" － "5". This is a text copy, not a binding, so it changes only when
            // this code or a click handler copies it again.
            lblMaxReadCircle1.Text = txtMinReadCircle2.Text;

            //読取要素（半径１）-読取要素
            cboReadCircle1.InitData(obj.RadiusCond1.CheckType);

            //読取要素（半径１）-指定点数値
            txtNominalPointFixedReadCircle1.InitData(obj.RadiusCond1.CheckNominalPointFixed);

            //読取要素（半径１）-指定弧値
            txtNominalArcFixedReadCircle1.InitData(obj.RadiusCond1.CheckNominalArcFixed);

            //読取要素（半径１）-指定角度値
            txtNominalAngleFixedReadCircle1.InitData(obj.RadiusCond1.CheckNominalAngleFixed);

            //読取要素（半径１）-範囲値
            txtNominalRangeReadCircle1.InitData(obj.RadiusCond1.CheckNominalRange);

            //画面左下の最小値
            lblMinReadCircle3.Text = txtMaxReadCircle2.Text;

            //読取要素（半径３）-読取要素
            cboReadCircle3.InitData(obj.RadiusCond3.CheckType);

            //読取要素（半径３）-指定点数値
            txtNominalPointFixedReadCircle3.InitData(obj.RadiusCond3.CheckNominalPointFixed);

            //読取要素（半径３）-指定弧値
            txtNominalArcFixedReadCircle3.InitData(obj.RadiusCond3.CheckNominalArcFixed);

            //読取要素（半径３）-指定角度値
            txtNominalAngleFixedReadCircle3.InitData(obj.RadiusCond3.CheckNominalAngleFixed);

            //読取要素（半径３）-範囲値
            txtNominalRangeReadCircle3.InitData(obj.RadiusCond3.CheckNominalRange);


            // 計算機定義
            moCheckDoubleLineCalculator2.InitData(
                txtMaxReadLine2,
                obj.LineCond2.CheckMax,
                txtMinReadLine2,
                obj.LineCond2.CheckMin,
                CheckDoubleCalculator2.E_Compare.E_GreaterEqual,
                "Res_StraightLine2",
                "Res_MaxLength",
                "Res_MinLength");

            //読取要素（直線２）-読取要素
            cboReadLine2.InitData(obj.LineCond2.CheckType);

            //読取要素（直線２）-指定点数値
            txtNominalPointFixedReadLine2.InitData(obj.LineCond2.CheckNominalPointFixed);

            //読取要素（直線２）-指定長さ値
            txtNominalLengthFixedReadLine2.InitData(obj.LineCond2.CheckNominalLengthFixed);

            //画面右上の最小値
            lblMinReadLine1.Text = "0" + UnitManager.UnitChange(UnitManager.E_ValueType.E_Length).UnitString;
            // Same scheme as the circle rows: line row 1 runs from zero, with the length unit, up
            // to the text of line row 2's minimum. The copy is taken after
            // moCheckDoubleLineCalculator2 has been bound, so it reflects that box at this point.
            lblMaxReadLine1.Text = txtMinReadLine2.Text;

            //読取要素（直線１）-読取要素
            cboReadLine1.InitData(obj.LineCond1.CheckType);

            //読取要素（直線１）-指定点数値
            txtNominalPointFixedReadLine1.InitData(obj.LineCond1.CheckNominalPointFixed);

            //読取要素（直線１）-指定長さ値
            txtNominalLengthFixedReadLine1.InitData(obj.LineCond1.CheckNominalLengthFixed);

            //画面右下の最小値
            lblMinReadLine3.Text = txtMaxReadLine2.Text;

            //読取要素（直線３）-読取要素
            cboReadLine3.InitData(obj.LineCond3.CheckType);

            //読取要素（直線３）-指定点数値
            txtNominalPointFixedReadLine3.InitData(obj.LineCond3.CheckNominalPointFixed);

            //読取要素（直線３）-指定長さ値
            txtNominalLengthFixedReadLine3.InitData(obj.LineCond3.CheckNominalLengthFixed);

            //要素順序
            chkConnectReadOrder.InitData(obj.CheckConnectReadOrder);
        }

        #endregion

        #region 画面⇔条件

        //========円読取り設定値========
        /// <summary>
        /// [円読取り設定値-半径２]の[最小]Clickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMinReadCircle2_Click(object sender, EventArgs e)
        {
            // Opens the circle calculator when the row 2 minimum box is clicked; the box itself is
            // not typed into.
            DialogResult Ret;

            // E_Down passes the lower box of the bound pair to the calculator.
            Ret = moCheckDoubleCircleCalculator2.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Down);

            // On any result other than OK, the outer-row labels keep their previous text.
            if (Ret != DialogResult.OK)
                return;

            // Both boundary labels are refreshed, not just the one next to the clicked box. Rows 1
            // and 3 then match whatever the dialog left in both row 2 boxes.
            lblMaxReadCircle1.Text = txtMinReadCircle2.Text;
            lblMinReadCircle3.Text = txtMaxReadCircle2.Text;

        }

        /// <summary>
        /// [円読取り設定値-半径２]の[最大]Clickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxReadCircle2_Click(object sender, EventArgs e)
        {
            DialogResult Ret;

            // E_Up passes the upper box of the same pair; the flow is otherwise the same as the
            // minimum handler.
            Ret = moCheckDoubleCircleCalculator2.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Up);

            if (Ret != DialogResult.OK)
                return;

            // Row 3's lower bound follows row 2's maximum, and row 1's upper bound follows row 2's
            // minimum, so the three rows read as consecutive bands.
            lblMaxReadCircle1.Text = txtMinReadCircle2.Text;
            lblMinReadCircle3.Text = txtMaxReadCircle2.Text;
        }

        /// <summary>
        /// [直線読取り設定値-直線２]の[最小]Clickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMinReadLine2_Click(object sender, EventArgs e)
        {
            DialogResult Ret;

            // Line counterpart of the circle minimum handler, using the line calculator and
            // E_Down.
            Ret = moCheckDoubleLineCalculator2.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Down);

            if (Ret != DialogResult.OK)
                return;

            // Keeps line rows 1 and 3 in step with both line row 2 boxes after an accepted dialog.
            lblMaxReadLine1.Text = txtMinReadLine2.Text;
            lblMinReadLine3.Text = txtMaxReadLine2.Text;

        }

        /// <summary>
        /// [直線読取り設定値-直線２]の[最大]Clickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxReadLine2_Click(object sender, EventArgs e)
        {
            DialogResult Ret;

            // Line counterpart of the circle maximum handler, using E_Up on the line pair.
            Ret = moCheckDoubleLineCalculator2.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Up);

            if (Ret != DialogResult.OK)
                return;

            // Same refresh as the line minimum handler; both labels are rewritten whichever box
            // was clicked.
            lblMaxReadLine1.Text = txtMinReadLine2.Text;
            lblMinReadLine3.Text = txtMaxReadLine2.Text;
        }

        /// <summary>
        /// [円読取り設定値-半径１]の[読取要素]SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboReadCircle1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast unboxes SelectedValue, so it must hold an E_ReadCircleType; a null value
            // throws here. The combo is filled by InitData, and this handler runs when its
            // selection changes.
            ReadCircleCond.E_ReadCircleType En = (ReadCircleCond.E_ReadCircleType)this.cboReadCircle1.SelectedValue;

            // The four inputs are stacked at (0,0) in the same 130-wide panel, so each case shows
            // exactly one and hides the other three. The visible one is the value entry for the
            // chosen read type.
            switch (En)
            {
                case ReadCircleCond.E_ReadCircleType.PointFixed:
                    //設定画面項目を「指定点数」に沿うものに変更する
                    txtNominalPointFixedReadCircle1.Visible = true;
                    txtNominalArcFixedReadCircle1.Visible = false;
                    txtNominalAngleFixedReadCircle1.Visible = false;
                    txtNominalRangeReadCircle1.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.ArcFixed:                 
                    //設定画面項目を「指定弧」に沿うものに変更する
                    txtNominalPointFixedReadCircle1.Visible = false;
                    txtNominalArcFixedReadCircle1.Visible = true;
                    txtNominalAngleFixedReadCircle1.Visible = false;
                    txtNominalRangeReadCircle1.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.AngleFixed:                 
                    //設定画面項目を「指定角度」に沿うものに変更する
                    txtNominalArcFixedReadCircle1.Visible = false;
                    txtNominalPointFixedReadCircle1.Visible = false;
                    txtNominalAngleFixedReadCircle1.Visible = true;
                    txtNominalRangeReadCircle1.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.Range:
                    //設定画面項目を「指定範囲」に沿うものに変更する
                    txtNominalArcFixedReadCircle1.Visible = false;
                    txtNominalPointFixedReadCircle1.Visible = false;
                    txtNominalAngleFixedReadCircle1.Visible = false;
                    txtNominalRangeReadCircle1.Visible = true;
                    break;

                // Any read type not listed above falls back to showing the arc-fixed input.
                default:
                    txtNominalArcFixedReadCircle1.Visible = true;
                    txtNominalPointFixedReadCircle1.Visible = false;
                    txtNominalAngleFixedReadCircle1.Visible = false;
                    txtNominalRangeReadCircle1.Visible = false;
                    break;
            }
        }


        /// <summary>
        /// [円読取り設定値-半径２]の[読取要素]SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboReadCircle2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same visibility switch as circle row 1, applied to the row 2 inputs in
            // pnlReadCircle2.
            ReadCircleCond.E_ReadCircleType En = (ReadCircleCond.E_ReadCircleType)this.cboReadCircle2.SelectedValue;

            switch (En)
            {
                case ReadCircleCond.E_ReadCircleType.PointFixed:
                    //設定画面項目を「指定点数」に沿うものに変更する
                    txtNominalPointFixedReadCircle2.Visible = true;
                    txtNominalArcFixedReadCircle2.Visible = false;
                    txtNominalAngleFixedReadCircle2.Visible = false;
                    txtNominalRangeReadCircle2.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.ArcFixed:
                    //設定画面項目を「指定弧」に沿うものに変更する
                    txtNominalPointFixedReadCircle2.Visible = false;
                    txtNominalArcFixedReadCircle2.Visible = true;
                    txtNominalAngleFixedReadCircle2.Visible = false;
                    txtNominalRangeReadCircle2.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.AngleFixed:
                    //設定画面項目を「指定角度」に沿うものに変更する
                    txtNominalArcFixedReadCircle2.Visible = false;
                    txtNominalPointFixedReadCircle2.Visible = false;
                    txtNominalAngleFixedReadCircle2.Visible = true;
                    txtNominalRangeReadCircle2.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.Range:
                    //設定画面項目を「指定範囲」に沿うものに変更する
                    txtNominalArcFixedReadCircle2.Visible = false;
                    txtNominalPointFixedReadCircle2.Visible = false;
                    txtNominalAngleFixedReadCircle2.Visible = false;
                    txtNominalRangeReadCircle2.Visible = true;
                    break;

                // Unlisted read types show the arc-fixed input, as in row 1.
                default:
                    txtNominalArcFixedReadCircle2.Visible = true;
                    txtNominalPointFixedReadCircle2.Visible = false;
                    txtNominalAngleFixedReadCircle2.Visible = false;
                    txtNominalRangeReadCircle2.Visible = false;
                    break;
            }
        }


        /// <summary>
        /// [円読取り設定値-半径３]の[読取要素]SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboReadCircle3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same visibility switch as circle row 1, applied to the row 3 inputs in
            // pnlReadCircle3.
            ReadCircleCond.E_ReadCircleType En = (ReadCircleCond.E_ReadCircleType)this.cboReadCircle3.SelectedValue;

            switch (En)
            {
                case ReadCircleCond.E_ReadCircleType.PointFixed:
                    //設定画面項目を「指定点数」に沿うものに変更する
                    txtNominalPointFixedReadCircle3.Visible = true;
                    txtNominalArcFixedReadCircle3.Visible = false;
                    txtNominalAngleFixedReadCircle3.Visible = false;
                    txtNominalRangeReadCircle3.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.ArcFixed:
                    //設定画面項目を「指定弧」に沿うものに変更する
                    txtNominalPointFixedReadCircle3.Visible = false;
                    txtNominalArcFixedReadCircle3.Visible = true;
                    txtNominalAngleFixedReadCircle3.Visible = false;
                    txtNominalRangeReadCircle3.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.AngleFixed:
                    //設定画面項目を「指定角度」に沿うものに変更する
                    txtNominalArcFixedReadCircle3.Visible = false;
                    txtNominalPointFixedReadCircle3.Visible = false;
                    txtNominalAngleFixedReadCircle3.Visible = true;
                    txtNominalRangeReadCircle3.Visible = false;
                    break;

                case ReadCircleCond.E_ReadCircleType.Range:
                    //設定画面項目を「指定範囲」に沿うものに変更する
                    txtNominalArcFixedReadCircle3.Visible = false;
                    txtNominalPointFixedReadCircle3.Visible = false;
                    txtNominalAngleFixedReadCircle3.Visible = false;
                    txtNominalRangeReadCircle3.Visible = true;
                    break;

                // Unlisted read types show the arc-fixed input, as in the other circle rows.
                default:
                    txtNominalArcFixedReadCircle3.Visible = true;
                    txtNominalPointFixedReadCircle3.Visible = false;
                    txtNominalAngleFixedReadCircle3.Visible = false;
                    txtNominalRangeReadCircle3.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// [直線読取り設定値-直線１]の[読取要素]SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboReadLine1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Line rows have only two stacked inputs, point count and length; the cast must yield
            // an E_ReadLineType.
            ReadLineCond.E_ReadLineType En = (ReadLineCond.E_ReadLineType)this.cboReadLine1.SelectedValue;

            // Exactly one of the two inputs is visible after each case.
            switch (En)
            {
                case ReadLineCond.E_ReadLineType.PointFixed:
                    //設定画面項目を「指定点数」に沿うものに変更する
                    txtNominalPointFixedReadLine1.Visible = true;
                    txtNominalLengthFixedReadLine1.Visible = false;
                    break;

                case ReadLineCond.E_ReadLineType.LengthFixed:
                    //設定画面項目を「指定長さ」に沿うものに変更する
                    txtNominalPointFixedReadLine1.Visible = false;
                    txtNominalLengthFixedReadLine1.Visible = true;
                    break;

                // Unlisted line read types fall back to the point-count input. This differs from
                // the circle rows, whose fallback is the arc input.
                default:
                    txtNominalPointFixedReadLine1.Visible = true;
                    txtNominalLengthFixedReadLine1.Visible = false;
                    break;

            }
        }

        /// <summary>
        /// [直線読取り設定値-直線２]の[読取要素]SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboReadLine2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same two-way switch as line row 1, for line row 2.
            ReadLineCond.E_ReadLineType En = (ReadLineCond.E_ReadLineType)this.cboReadLine2.SelectedValue;

            switch (En)
            {
                case ReadLineCond.E_ReadLineType.PointFixed:
                    //設定画面項目を「指定点数」に沿うものに変更する
                    txtNominalPointFixedReadLine2.Visible = true;
                    txtNominalLengthFixedReadLine2.Visible = false;
                    break;

                case ReadLineCond.E_ReadLineType.LengthFixed:
                    //設定画面項目を「指定長さ」に沿うものに変更する
                    txtNominalPointFixedReadLine2.Visible = false;
                    txtNominalLengthFixedReadLine2.Visible = true;
                    break;

                // Point-count fallback, as in line row 1.
                default:
                    txtNominalPointFixedReadLine2.Visible = true;
                    txtNominalLengthFixedReadLine2.Visible = false;
                    break;

            }
        }

        /// <summary>
        /// [直線読取り設定値-直線３]の[読取要素]SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboReadLine3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same two-way switch as line row 1, for line row 3.
            ReadLineCond.E_ReadLineType En = (ReadLineCond.E_ReadLineType)this.cboReadLine3.SelectedValue;

            switch (En)
            {
                case ReadLineCond.E_ReadLineType.PointFixed:
                    //設定画面項目を「指定点数」に沿うものに変更する
                    txtNominalPointFixedReadLine3.Visible = true;
                    txtNominalLengthFixedReadLine3.Visible = false;
                    break;

                case ReadLineCond.E_ReadLineType.LengthFixed:
                    //設定画面項目を「指定長さ」に沿うものに変更する
                    txtNominalPointFixedReadLine3.Visible = false;
                    txtNominalLengthFixedReadLine3.Visible = true;
                    break;

                // Point-count fallback, as in the other line rows.
                default:
                    txtNominalPointFixedReadLine3.Visible = true;
                    txtNominalLengthFixedReadLine3.Visible = false;
                    break;

            }
        }

        #endregion

        #region 妥当性確認

        /// <summary>
        /// 確認
        /// </summary>
        public override void ApplyData()
        {
            // The flag gathers the result from all three circle rows, so a single exception is
            // thrown however many rows fail.
            bool blErrFlag = false;

            //「角度（度）」と入力した場合 ゼロ値以外の角度設定
            if (moCadConversionCond.RadiusCond1.Type == ReadCircleCond.E_ReadCircleType.AngleFixed)
            {
                // The angle is checked only for rows whose read type is AngleFixed; other types
                // may hold any angle value. IsAngleZero decides what counts as zero.
                if (true == Calc2d.Element.JudgeConstant.IsAngleZero(moCadConversionCond.RadiusCond1.NominalAngleFixed)) blErrFlag = true;

            }
            // Row 2 goes through the same check; the line rows carry no angle and are not checked
            // here.
            if (moCadConversionCond.RadiusCond2.Type == ReadCircleCond.E_ReadCircleType.AngleFixed)
            {
                if (true == Calc2d.Element.JudgeConstant.IsAngleZero(moCadConversionCond.RadiusCond2.NominalAngleFixed)) blErrFlag = true;

            }
            // Row 3 is the last circle row checked.
            if (moCadConversionCond.RadiusCond3.Type == ReadCircleCond.E_ReadCircleType.AngleFixed)
            {
                if (true == Calc2d.Element.JudgeConstant.IsAngleZero(moCadConversionCond.RadiusCond3.NominalAngleFixed)) blErrFlag = true;
            }

            // Nothing on the condition is changed here; a failure throws the error code so the
            // caller can handle it.
            if (blErrFlag == true)
                throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0122461");

        }

        #endregion
        #endregion

    }
}
