using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;

namespace Brasanor.Selrazo.Tims.ContAna.StylusParameter
{
    /// <summary>
    /// スタイラスパラメータ変更画面基底クラス
    /// </summary>
    public class FrmStylusParameterBase : ContAnaFormCondSetButtonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmStylusParameterBase()
        {
            // Derived dialogs run their own InitializeComponent after this constructor, so their
            // size and text replace the ones set here.
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 測定条件設定情報をと連コンに格納する
        /// </summary>
        /// <param name="obj">測定条件設定情報</param>
        public virtual void InitData(ContAnaFormData.MeasureFormData.MeasureData obj)
        { }

        /// <summary>
        /// コンに格納されている値をPTオブジェクトに反映する
        /// </summary>
        /// <param name="obj">プローブ先端データ</param>
        public virtual void GetData(MeasStylusRadiusInfo obj)
        { }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components, so the null check keeps
            // disposal from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always chain to the base so the inherited form releases its resources whether or not
            // disposing is true.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmStylusParameterBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(576, 417);
            this.HelpButtonVisible = true;
            this.Name = "FrmStylusParameterBase";
            this.Text = "FrmStylusParameterBase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
