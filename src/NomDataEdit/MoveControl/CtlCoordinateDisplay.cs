/*
 * Shows one 2D point in two bordered value labels, either as its X and Z values or as its A and R
 * values. The DisplayData setter and a click anywhere on the control both call UpdateLayout.
 * UpdateLayout reads the shared mode flag and the stored point, picks a unit converter for each
 * value and rewrites all four labels, so each click switches the same point to the other form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;


namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl
{
    /// <summary>
    /// 座標表示コントロール。
    /// </summary>
    public class CtlCoordinateDisplay : UserControl
    {
        /// <summary>
        /// Point being shown; while it is null the value labels are blanked, but the two captions
        /// still follow the current mode.
        /// </summary>
        private IRPoint2d moData = null;
        private System.ComponentModel.IContainer components;
        private Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblXA;
        private Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblZR;
        private Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblZRValue;
        private Tims.SysCond.MultiLanguage.Component.MLangNormalLabel lblXAValue;
        /// <summary>
        /// True shows X and Z and false shows A and R; it starts true, so the first refresh uses X
        /// and Z.
        /// </summary>
        private bool mtDisplayXZ = true;

        public CtlCoordinateDisplay()
        {
            this.InitializeComponent();

            // Fonts are set after InitializeComponent because the labels only exist from then on;
            // only the two captions get the bold 12 font.
            this.lblXA.Font = FontManager.FontChange(12, FontStyle.Bold);
            this.lblZR.Font = FontManager.FontChange(12, FontStyle.Bold);
        }

        /// <summary>
        /// 表示データ
        /// </summary>
        public IRPoint2d DisplayData
        {
            get { return moData; }
            // Storing the point and refreshing at once means callers need no separate redraw;
            // assigning the same point again still rebuilds the text.
            set
            {
                moData = value;
                this.UpdateLayout();
            }
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Me_Click(object sender, EventArgs e)
        {
            // Wired to the control and all four labels, so a click anywhere toggles the form, and
            // two clicks bring back the starting form.
            this.mtDisplayXZ = !this.mtDisplayXZ;
            this.UpdateLayout();
        }

        /// <summary>
        /// 表示レイアウトの更新
        /// </summary>
        private void UpdateLayout()
        {
            if (this.mtDisplayXZ)
            {
                this.lblXA.Text = "X";
                this.lblZR.Text = "Z";

                if (DisplayData != null)
                {
                    // Each value is formatted by its converter and the converter's unit string is
                    // appended directly with no separator.
                    IUnitChange lo1 = UnitManager.UnitChange(UnitManager.E_ValueType.RxCoord);
                    this.lblXAValue.Text = lo1.ToSystemString(this.moData.X) + lo1.UnitString;

                    IUnitChange lo2 = UnitManager.UnitChange(UnitManager.E_ValueType.RzCoord);
                    this.lblZRValue.Text = lo2.ToSystemString(this.moData.Z) + lo2.UnitString;
                }
                else
                {
                    this.lblXAValue.Text = "";
                    this.lblZRValue.Text = "";
                }
            }
            else
            {
                this.lblXA.Text = "A";
                this.lblZR.Text = "R";

                if (DisplayData != null)
                {
                    // In this form A goes through the radian-angle converter and R through the R
                    // coordinate converter, so the two labels can carry different unit strings.
                    IUnitChange lo1 = UnitManager.UnitChange(UnitManager.E_ValueType.RxAngleRad);
                    this.lblXAValue.Text = lo1.ToSystemString(this.moData.A) + lo1.UnitString;

                    IUnitChange lo2 = UnitManager.UnitChange(UnitManager.E_ValueType.RrCoord);
                    this.lblZRValue.Text = lo2.ToSystemString(this.moData.R) + lo2.UnitString;
                }
                else
                {
                    this.lblXAValue.Text = "";
                    this.lblZRValue.Text = "";
                }
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を
        /// 指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblXA = new Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblZR = new Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblZRValue = new Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblXAValue = new Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.SuspendLayout();
            // 
            // lblXA
            // 
            this.lblXA.Location = new System.Drawing.Point(-1, 3);
            this.lblXA.Name = "lblXA";
            this.lblXA.Size = new System.Drawing.Size(24, 23);
            this.lblXA.TabIndex = 0;
            this.lblXA.Text = "X:";
            this.lblXA.Click += new System.EventHandler(this.Me_Click);
            // 
            // lblZR
            // 
            this.lblZR.Location = new System.Drawing.Point(0, 24);
            this.lblZR.Name = "lblZR";
            this.lblZR.Size = new System.Drawing.Size(24, 21);
            this.lblZR.TabIndex = 2;
            this.lblZR.Text = "Z:";
            this.lblZR.Click += new System.EventHandler(this.Me_Click);
            // 
            // lblZRValue
            // 
            this.lblZRValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZRValue.BackColor = System.Drawing.SystemColors.Window;
            this.lblZRValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZRValue.Location = new System.Drawing.Point(24, 24);
            this.lblZRValue.Name = "lblZRValue";
            this.lblZRValue.Size = new System.Drawing.Size(103, 21);
            this.lblZRValue.TabIndex = 3;
            this.lblZRValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZRValue.Click += new System.EventHandler(this.Me_Click);
            // 
            // lblXAValue
            // 
            this.lblXAValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblXAValue.BackColor = System.Drawing.SystemColors.Window;
            this.lblXAValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXAValue.Location = new System.Drawing.Point(24, 2);
            this.lblXAValue.Name = "lblXAValue";
            this.lblXAValue.Size = new System.Drawing.Size(103, 21);
            this.lblXAValue.TabIndex = 1;
            this.lblXAValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXAValue.Click += new System.EventHandler(this.Me_Click);
            // 
            // CtlCoordinateDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lblXAValue);
            this.Controls.Add(this.lblZRValue);
            this.Controls.Add(this.lblZR);
            this.Controls.Add(this.lblXA);
            this.Name = "CtlCoordinateDisplay";
            this.Size = new System.Drawing.Size(134, 47);
            this.Click += new System.EventHandler(this.Me_Click);
            this.ResumeLayout(false);

        }
    }
}
