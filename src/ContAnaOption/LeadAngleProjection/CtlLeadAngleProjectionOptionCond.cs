/*
 * A WinForms condition panel that shows and edits which of two groove calculation algorithms a
 * shared condition object uses, through a pair of radio buttons. InitData must run first: it
 * stores the condition object and parent form that the other members read. DisplayValue copies the
 * condition's value into the radio buttons, and the CheckedChanged handler writes the user's
 * choice back into the same object. SetMapId stamps a fixed id onto the parent form at
 * initialisation and again before each redisplay.
 */
using System;
using System.ComponentModel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.LeadAngleProjection
{
    /// <summary> 溝直角/計算方法条件 </summary>
    public class CtlLeadAngleProjectionOptionCond : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondPanelBase
    {
        /// <summary>
        /// Null until InitData runs; DisplayValue and the radio handler dereference it without a
        /// check.
        /// </summary>
        private LeadAngleProjectionOptionCond moCond;
        private FrmContAnaOption moFrm;

        /// <summary> コンストラクタ </summary>
        public CtlLeadAngleProjectionOptionCond()
        {
            this.InitializeComponent();
        }

        /// <summary> 初期化時に呼ばれる処理。 </summary>
        /// <param name="oCond"> dbパラメータ </param>
        /// <param name="oFrm"> 親フォーム </param>
        internal void InitData(LeadAngleProjectionOptionCond oCond, FrmContAnaOption oFrm)
        {
            this.moCond = oCond;
            this.moFrm = oFrm;

            this.SetMapId();
        }

        /// <summary> 表示処理 </summary>
        protected override void DisplayValue()
        {
            // Only Groove18 and Groove map to a radio button, so None or any other value throws
            // rather than leaving both buttons unchecked.
            switch (this.moCond.GrooveCalcType)
            {
                case E_GrooveCalcAlgorithm.Groove18:
                    this.rdbGroove18.Checked = true;
                    break;
                case E_GrooveCalcAlgorithm.Groove:
                    this.rdbGroove.Checked = true;
                    break;
                //ラジオボタンでnone以外確保しているので、noneは無い。
                case E_GrooveCalcAlgorithm.None:
                default:
                    throw new System.ArgumentException("program miss");
            }
        }

        /// <summary> その他描画前処理 </summary>
        public override void BeforeREDisplay()
        {
            this.SetMapId();
        }

        private void SetMapId()
        {
            // The null check lets BeforeREDisplay run safely before InitData has supplied a form.
            if (this.moFrm != null)
                this.moFrm.MapId = 1613140000;
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {

            // The handler fires for both buttons, once for the one being cleared and once for the
            // one being set. Because it reads only rdbGroove18, both calls write the same value.
            // Any state without rdbGroove18 checked, including neither button checked, becomes
            // Groove.
            if (this.rdbGroove18.Checked)
                moCond.GrooveCalcType = E_GrooveCalcAlgorithm.Groove18;
            else
                moCond.GrooveCalcType = E_GrooveCalcAlgorithm.Groove;
        }

        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.grpGrooveCalcType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.rdbGroove = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton();
            this.rdbGroove18 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton();
            this.grpGrooveCalcType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGrooveCalcType
            // 
            this.grpGrooveCalcType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGrooveCalcType.Controls.Add(this.rdbGroove);
            this.grpGrooveCalcType.Controls.Add(this.rdbGroove18);
            this.grpGrooveCalcType.Location = new System.Drawing.Point(3, 3);
            this.grpGrooveCalcType.Name = "grpGrooveCalcType";
            this.grpGrooveCalcType.ResKey = "Res_GrooveCalcType";
            this.grpGrooveCalcType.Size = new System.Drawing.Size(382, 68);
            this.grpGrooveCalcType.TabIndex = 7;
            this.grpGrooveCalcType.TabStop = false;
            this.grpGrooveCalcType.Text = "溝直角計算の計算方法";
            // 
            // rdbGroove
            // 
            this.rdbGroove.AutoSize = true;
            this.rdbGroove.Location = new System.Drawing.Point(181, 30);
            this.rdbGroove.Name = "rdbGroove";
            this.rdbGroove.ResKey = "Res_Groove";
            this.rdbGroove.Size = new System.Drawing.Size(59, 16);
            this.rdbGroove.TabIndex = 10;
            this.rdbGroove.Text = "溝直角";
            this.rdbGroove.UseVisualStyleBackColor = true;
            this.rdbGroove.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbGroove18
            // 
            this.rdbGroove18.AutoSize = true;
            this.rdbGroove18.Location = new System.Drawing.Point(21, 30);
            this.rdbGroove18.Name = "rdbGroove18";
            this.rdbGroove18.ResKey = "Res_Groove18";
            this.rdbGroove18.Size = new System.Drawing.Size(73, 16);
            this.rdbGroove18.TabIndex = 9;
            this.rdbGroove18.Text = "溝直角\'18";
            this.rdbGroove18.UseVisualStyleBackColor = true;
            this.rdbGroove18.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // CtlLeadAngleProjection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpGrooveCalcType);
            this.Name = "CtlLeadAngleProjection";
            this.Size = new System.Drawing.Size(388, 111);
            this.grpGrooveCalcType.ResumeLayout(false);
            this.grpGrooveCalcType.PerformLayout();
            this.ResumeLayout(false);

        }
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpGrooveCalcType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton rdbGroove18;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangRadioButton rdbGroove;
        #endregion
    }
}
