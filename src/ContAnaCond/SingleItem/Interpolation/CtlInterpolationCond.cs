/*
 * Shows the editors for an interpolation condition and decides which of them is visible from the
 * interpolation type picked in the radio-button list. InitData loads the X, Z and thin-out editors
 * and the radio selection from an InterpolationCond object, and feeds the combined XZ editor both
 * CheckX and CheckZ with the default comparison. When the selection changes, the SelectedChanged
 * handler shows the editor that matches the chosen type, hides the rest, then refreshes the X, Z
 * and XZ displays. All four editors start hidden, and the X, XZ and thin-out editors share
 * location (9,133), so showing at most one at a time keeps them from overlapping.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Drawing;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Interpolation
{
    /// <summary>
    /// 補間方法条件用ユーザーコントロール
    /// </summary>
    public class CtlInterpolationCond : UserControl
    {
        #region フィールド

        /// <summary>コンテナ</summary>
        private IContainer components;

        /// <summary>補間方法条件グループボックス</summary>
        private MLangGroupBox grbInterpolation;

        /// <summary>補間方法条件ラジオボタン</summary>
        private CtlInterpolationRadioButton ctlInterPolationRadioButton;

        /// <summary>補間方法条件X 浮動小数点型</summary>
        private MLangInputDoubleLabel ctlCheckDoubleX;

        /// <summary>補間方法条件Z 浮動小数点型</summary>
        private MLangInputDoubleLabel ctlCheckDoubleZ;

        /// <summary>補間方法条件間引き 整数型</summary>
        private MLangInputIntLabel ctlCheckIntThinOut;

        /// <summary>補間方法条件XZ 座標合成 浮動小数点型＊浮動小数点型</summary>
        private MLangInputDouble2 ctlCheckDoubleXZ;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInterpolationCond()
        {
            // コンポーネントの初期化
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">対象データオブジェクト</param>
        public void InitData(InterpolationCond obj)
        {
            // 補間方法条件X 浮動小数点型初期化処理
            this.ctlCheckDoubleX.InitData(obj.CheckX);

            // 補間方法条件Z 浮動小数点型初期化処理
            this.ctlCheckDoubleZ.InitData(obj.CheckZ);

            // 補間方法条件XZ 座標合成 浮動小数点型＊浮動小数点型初期化処理
            this.ctlCheckDoubleXZ.InitData(obj.CheckX, obj.CheckZ, default(MLangInputDouble2.E_Compare));
            

            // 補間方法条件間引き 整数型初期化処理
            this.ctlCheckIntThinOut.InitData(obj.CheckThinOut);

            // 補間方法条件ラジオボタン初期化処理
            this.ctlInterPolationRadioButton.InitData(obj.CheckType);
        }

        #endregion


        #region イベント

        /// <summary>
        /// 補間方法条件ラジオボタン 値選択完了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlInterPolationRadioButton_SelectedChanged(object sender, EventArgs e)
        {
            // 補間方法
            InterpolationCond.E_InterpolationType val = ctlInterPolationRadioButton.SelectValue;

            // 補間方法により
            switch (val)
            {
                // X固定
                case InterpolationCond.E_InterpolationType.Xfixed:

                    // 座標値X表示化、座標値Z非表示
                    this.ctlCheckDoubleX.Visible = true;
                    // Z sits at (9,172), just below the X editor, so hiding it leaves only the X
                    // value under the radio list.
                    this.ctlCheckDoubleZ.Visible = false;

                    // X/Z座標値、間引き非表示
                    this.ctlCheckDoubleXZ.Visible = false;
                    // The thin-out editor sits at (9,133), the same spot as the X editor, so it
                    // must be hidden or the two would overlap.
                    this.ctlCheckIntThinOut.Visible = false;

                    break;

                // Z固定
                case InterpolationCond.E_InterpolationType.Zfixed:

                    // 座標値Z表示化、座標値X非表示
                    this.ctlCheckDoubleX.Visible = false;
                    // Z keeps its own position at (9,172), so with X hidden a gap stays where X,
                    // XZ and thin-out would go.
                    this.ctlCheckDoubleZ.Visible = true;

                    // X/Z座標値、間引き非表示
                    this.ctlCheckDoubleXZ.Visible = false;
                    // Thin-out is hidden because only a Z coordinate applies to this type.
                    this.ctlCheckIntThinOut.Visible = false;

                    break;

                // X/Z自動
                case InterpolationCond.E_InterpolationType.XZauto:

                    // X/Z座標値表示化
                    this.ctlCheckDoubleXZ.Visible = true;

                    // 座標値X/Z、間引き非表示
                    this.ctlCheckDoubleX.Visible = false;
                    this.ctlCheckDoubleZ.Visible = false;
                    // The XZ editor is 77 pixels tall from y=133, reaching y=210. It covers Z's
                    // position at y=172, so Z must be hidden as well as X.
                    this.ctlCheckIntThinOut.Visible = false;
                    break;

                // 間引き
                case InterpolationCond.E_InterpolationType.ThinOut:

                    // 間引き表示化
                    this.ctlCheckIntThinOut.Visible = true;
                    
                    // 座標値X/Z、X/Z座標値非表示
                    this.ctlCheckDoubleX.Visible = false;
                    this.ctlCheckDoubleZ.Visible = false;
                    this.ctlCheckDoubleXZ.Visible = false;
                    // The XZ editor starts at the same y=133 as thin-out, so leaving it visible
                    // would overlap the thin-out editor.
                    break;

                // Any other type value hides all four editors, leaving only the radio list.
                default:
                    this.ctlCheckDoubleX.Visible = false;
                    this.ctlCheckDoubleZ.Visible = false;
                    this.ctlCheckDoubleXZ.Visible = false;
                    this.ctlCheckIntThinOut.Visible = false;
                    break;
            }

            // The displays are refreshed after every selection, including for editors that were
            // just hidden.
            this.ctlCheckDoubleX.DisplayValue();
            this.ctlCheckDoubleZ.DisplayValue();
            this.ctlCheckDoubleXZ.DisplayValue();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && this.components != null)
            {
                // コンポーネントの解放
                this.components.Dispose();
            }
            // ベースクラス終了イベント呼び出し
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナで使用する初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.grbInterpolation = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.ctlCheckDoubleXZ = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble2();
            this.ctlCheckDoubleZ = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlCheckIntThinOut = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputIntLabel();
            this.ctlCheckDoubleX = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlInterPolationRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Interpolation.CtlInterpolationRadioButton();
            this.grbInterpolation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbInterpolation
            // 
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleXZ);
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleZ);
            this.grbInterpolation.Controls.Add(this.ctlCheckIntThinOut);
            this.grbInterpolation.Controls.Add(this.ctlCheckDoubleX);
            this.grbInterpolation.Controls.Add(this.ctlInterPolationRadioButton);
            this.grbInterpolation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbInterpolation.Location = new System.Drawing.Point(0, 0);
            this.grbInterpolation.Name = "grbInterpolation";
            this.grbInterpolation.ResKey = "Res_Interpolation";
            this.grbInterpolation.Size = new System.Drawing.Size(180, 226);
            this.grbInterpolation.TabIndex = 0;
            this.grbInterpolation.TabStop = false;
            this.grbInterpolation.Text = "補間方法";
            // 
            // ctlCheckDoubleXZ
            // 
            this.ctlCheckDoubleXZ.CalculatorResKey = "Res_XZType";
            this.ctlCheckDoubleXZ.Label1ResKey = "Res_X";
            this.ctlCheckDoubleXZ.Label1Text = "X";
            this.ctlCheckDoubleXZ.Label2ResKey = "Res_Z";
            this.ctlCheckDoubleXZ.Label2Text = "Z";
            this.ctlCheckDoubleXZ.Location = new System.Drawing.Point(9, 133);
            this.ctlCheckDoubleXZ.MinimumSize = new System.Drawing.Size(0, 71);
            this.ctlCheckDoubleXZ.Name = "ctlCheckDoubleXZ";
            this.ctlCheckDoubleXZ.Size = new System.Drawing.Size(130, 77);
            this.ctlCheckDoubleXZ.TabIndex = 1;
            this.ctlCheckDoubleXZ.TabStop = false;
            this.ctlCheckDoubleXZ.Visible = false;
            // 
            // ctlCheckDoubleZ
            // 
            this.ctlCheckDoubleZ.CalculatorResKey = "Res_Z";
            this.ctlCheckDoubleZ.LabelResKey = "Res_Z";
            this.ctlCheckDoubleZ.LabelText = "Z";
            this.ctlCheckDoubleZ.Location = new System.Drawing.Point(9, 172);
            this.ctlCheckDoubleZ.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleZ.Name = "ctlCheckDoubleZ";
            this.ctlCheckDoubleZ.Size = new System.Drawing.Size(130, 37);
            this.ctlCheckDoubleZ.TabIndex = 4;
            this.ctlCheckDoubleZ.TabStop = false;
            this.ctlCheckDoubleZ.Visible = false;
            // 
            // ctlCheckIntThinOut
            // 
            this.ctlCheckIntThinOut.CalculatorResKey = "Res_ThinOut";
            this.ctlCheckIntThinOut.LabelResKey = "Res_ThinOut";
            this.ctlCheckIntThinOut.LabelText = "間引き";
            this.ctlCheckIntThinOut.Location = new System.Drawing.Point(9, 133);
            this.ctlCheckIntThinOut.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckIntThinOut.Name = "ctlCheckIntThinOut";
            this.ctlCheckIntThinOut.Size = new System.Drawing.Size(130, 37);
            this.ctlCheckIntThinOut.TabIndex = 2;
            this.ctlCheckIntThinOut.TabStop = false;
            this.ctlCheckIntThinOut.Visible = false;
            // 
            // ctlCheckDoubleX
            // 
            this.ctlCheckDoubleX.CalculatorResKey = "Res_X";
            this.ctlCheckDoubleX.LabelResKey = "Res_X";
            this.ctlCheckDoubleX.LabelText = "X";
            this.ctlCheckDoubleX.Location = new System.Drawing.Point(9, 133);
            this.ctlCheckDoubleX.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCheckDoubleX.Name = "ctlCheckDoubleX";
            this.ctlCheckDoubleX.Size = new System.Drawing.Size(130, 37);
            this.ctlCheckDoubleX.TabIndex = 3;
            this.ctlCheckDoubleX.TabStop = false;
            this.ctlCheckDoubleX.Visible = false;
            // 
            // ctlInterPolationRadioButton
            // 
            this.ctlInterPolationRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlInterPolationRadioButton.Location = new System.Drawing.Point(3, 15);
            this.ctlInterPolationRadioButton.Name = "ctlInterPolationRadioButton";
            this.ctlInterPolationRadioButton.Size = new System.Drawing.Size(174, 112);
            this.ctlInterPolationRadioButton.TabIndex = 0;
            this.ctlInterPolationRadioButton.SelectedChanged += new System.EventHandler(this.ctlInterPolationRadioButton_SelectedChanged);
            // 
            // CtlInterpolationCond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbInterpolation);
            this.Name = "CtlInterpolationCond";
            this.Size = new System.Drawing.Size(180, 226);
            this.grbInterpolation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
