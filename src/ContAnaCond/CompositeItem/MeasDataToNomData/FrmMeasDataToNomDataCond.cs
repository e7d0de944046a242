/*
 * Provides a dialog for editing the conditions that convert measured data into nominal values.
 * InitData works on a clone of the caller's condition object and passes its direction-normal check
 * type, interpolation and collation-direction settings to three child controls. GetData then
 * copies that clone onto a caller-supplied object, so InitData must run first.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Interpolation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData
{
    public class FrmMeasDataToNomDataCond : FormCondSetButtonBase
    {
        #region フィールド
        
        /// <summary>
        /// Working copy; it holds no value until InitData assigns it.
        /// </summary>
        MeasDataToNomDataCond moMeasDataToNomDataCond;
        
        #endregion

        private System.ComponentModel.IContainer components = null;
        private CtlDirectionNormalRadioButton ctlDirectionNormalRadioButton;
        private CtlCollationDirCond ctlCollationDirCond;
        private CtlInterpolationCond ctlInterpolationCond;
        private CtlDirectionNormalRadioButton ctlDirectionNormalRadioButton1;
        private CtlCollationDirCond ctlCollationDirCond1;

        /// <summary>
        /// Tims条件クラスを元に初期化
        /// </summary>
        /// <param name="obj">対象クラス</param>
        public void InitData(MeasDataToNomDataCond obj)
        {
            // Cloning keeps the caller's object unchanged until GetData copies the clone back.
            moMeasDataToNomDataCond = obj.Clone() as MeasDataToNomDataCond;

            // The radio-button control takes the check type through ICheckEnum, hence the cast.
            ctlDirectionNormalRadioButton.InitData((ICheckEnum)moMeasDataToNomDataCond.DirectionNormalCond.CheckType);
            ctlInterpolationCond.InitData(moMeasDataToNomDataCond.InterpolationCond);
            ctlCollationDirCond.InitData(moMeasDataToNomDataCond.CollationDirCond);
        }
        /// <summary>
        /// 画面に設定された値を元のクラスへ反映
        /// </summary>
        /// <param name="obj">対象クラス</param>
        public void GetData(MeasDataToNomDataCond obj)
        {
            // Copies into obj instead of replacing it, so any reference the caller keeps to obj
            // stays current.
            obj.Copy(moMeasDataToNomDataCond);
        }

        #region コンストラクタ
        public FrmMeasDataToNomDataCond()
        {
            InitializeComponent();
        }
        #endregion

        #region "オーバーライド"
        /// <summary>
        /// 実行ボタン処理
        /// </summary>
        protected override void ApplyData()
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three added controls sit 200 pixels apart, at x 15, 215 and 415. Each SetChildIndex
        /// call brings one to the front, which leaves the direction-normal control topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlDirectionNormalRadioButton = new CtlDirectionNormalRadioButton();
            this.ctlInterpolationCond = new CtlInterpolationCond();
            this.ctlCollationDirCond = new CtlCollationDirCond();
            this.ctlDirectionNormalRadioButton1 = new CtlDirectionNormalRadioButton();
            this.ctlCollationDirCond1 = new CtlCollationDirCond();
            this.SuspendLayout();
            // 
            // ctlDirectionNormalRadioButton
            // 
            this.ctlDirectionNormalRadioButton.Location = new System.Drawing.Point(15, 12);
            this.ctlDirectionNormalRadioButton.Name = "ctlDirectionNormalRadioButton";
            this.ctlDirectionNormalRadioButton.Size = new System.Drawing.Size(180, 66);
            this.ctlDirectionNormalRadioButton.TabIndex = 0;
            // 
            // ctlInterpolationCond
            // 
            this.ctlInterpolationCond.Location = new System.Drawing.Point(215, 12);
            this.ctlInterpolationCond.Name = "ctlInterpolationCond";
            this.ctlInterpolationCond.Size = new System.Drawing.Size(180, 229);
            this.ctlInterpolationCond.TabIndex = 1;
            // 
            // ctlCollationDirCond
            // 
            this.ctlCollationDirCond.Location = new System.Drawing.Point(415, 12);
            this.ctlCollationDirCond.Name = "ctlCollationDirCond";
            this.ctlCollationDirCond.Size = new System.Drawing.Size(180, 253);
            this.ctlCollationDirCond.TabIndex = 2;
            // 
            // ctlDirectionNormalRadioButton1
            // 
            this.ctlDirectionNormalRadioButton1.Location = new System.Drawing.Point(15, 12);
            this.ctlDirectionNormalRadioButton1.Name = "ctlDirectionNormalRadioButton1";
            this.ctlDirectionNormalRadioButton1.Size = new System.Drawing.Size(150, 70);
            this.ctlDirectionNormalRadioButton1.TabIndex = 1;
            // 
            // ctlCollationDirCond1
            // 
            this.ctlCollationDirCond1.Location = new System.Drawing.Point(375, 12);
            this.ctlCollationDirCond1.Name = "ctlCollationDirCond1";
            this.ctlCollationDirCond1.Size = new System.Drawing.Size(150, 253);
            this.ctlCollationDirCond1.TabIndex = 2;
            // 
            // FrmMeasDataToNomDataCond
            // 
            this.ClientSize = new System.Drawing.Size(614, 338);
            this.Controls.Add(this.ctlDirectionNormalRadioButton);
            this.Controls.Add(this.ctlInterpolationCond);
            this.Controls.Add(this.ctlCollationDirCond);
            this.HelpButtonVisible = true;
            this.MapId = 1611030100;
            this.Name = "FrmMeasDataToNomDataCond";
            this.ResKey = "Res_MeasureDataToNomData";
            this.Text = "測定データの設計値化";
            this.Controls.SetChildIndex(this.ctlCollationDirCond, 0);
            this.Controls.SetChildIndex(this.ctlInterpolationCond, 0);
            this.Controls.SetChildIndex(this.ctlDirectionNormalRadioButton, 0);
            this.ResumeLayout(false);
        }
    }
}
