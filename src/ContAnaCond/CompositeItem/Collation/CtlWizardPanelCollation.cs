//==============================================================================
//
// CtlWizardPanelCollation.cs
//
//==============================================================================
//
//==============================================================================
#region Using
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
#endregion Using

//==============================================================================
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Collation
{
    /// <summary>
    /// 輪郭解析条件ウィザード 角度方向正規条件 
    /// </summary>
    public class CtlWizardPanelCollation : CondPanelBase
    {
        #region members

        /// <summary>
        /// Designer component container; InitializeComponent here never assigns it, so it stays
        /// null unless set elsewhere, and the null check in Dispose allows for that.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Right-hand child at (215, 12), 180 by 253 pixels; InitData gives it the CollationDirCond
        /// of the condition it is passed.
        /// </summary>
        private CtlCollationDirCond ctlCollationDirCond;

        /// <summary>
        /// Left-hand child at (15, 12); InitData gives it the DirectionNormalCond CheckType, cast
        /// to ICheckEnum.
        /// </summary>
        private CtlDirectionNormalRadioButton ctlDirectionNormalRadioButton;

        #endregion

        #region public
        /// <summary>
        /// The two child controls exist only once InitializeComponent has run, so InitData must be
        /// called after construction to fill them.
        /// </summary>
        public CtlWizardPanelCollation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 輪郭条件初期化
        /// </summary>
        /// <param name="obj">輪郭条件</param>
        public void InitData(CollationCond obj)
        {
            //角度方向正規設定初期化
            this.ctlDirectionNormalRadioButton.InitData((ICheckEnum)obj.DirectionNormalCond.CheckType);

            //輪郭走査方向設定条件初期化
            this.ctlCollationDirCond.InitData(obj.CollationDirCond);
        }
        #endregion

        #region private
        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing">マネージリソース解放フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization and managed objects such
            // as the container are left alone.
            if (disposing && (this.components != null))
            {
                //関連付けた場所で開放したものはデザイナのみ破棄（DisposeToolで開放）
                this.components.Dispose();
            }
            // Passes disposal on to CondPanelBase so that the base class also releases what it
            // holds.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCollationDirCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir.CtlCollationDirCond();
            this.ctlDirectionNormalRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal.CtlDirectionNormalRadioButton();
            this.SuspendLayout();
            // 
            // ctlCollationDirCond
            // 
            this.ctlCollationDirCond.Location = new System.Drawing.Point(215, 12);
            this.ctlCollationDirCond.Name = "ctlCollationDirCond";
            this.ctlCollationDirCond.Size = new System.Drawing.Size(180, 253);
            this.ctlCollationDirCond.TabIndex = 1;
            // 
            // ctlDirectionNormalRadioButton
            // 
            this.ctlDirectionNormalRadioButton.Location = new System.Drawing.Point(15, 12);
            this.ctlDirectionNormalRadioButton.Name = "ctlDirectionNormalRadioButton";
            this.ctlDirectionNormalRadioButton.Size = new System.Drawing.Size(180, 66);
            this.ctlDirectionNormalRadioButton.TabIndex = 0;
            // 
            // CtlWizardPanelCollation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCollationDirCond);
            this.Controls.Add(this.ctlDirectionNormalRadioButton);
            this.Name = "CtlWizardPanelCollation";
            this.Size = new System.Drawing.Size(425, 282);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
