//==============================================================================
//
// FrmCalcElementDisplayCond.cs
//
//==============================================================================
//
//==============================================================================
#region Using
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
#endregion Using

//==============================================================================
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay
{
    /// <summary>
    /// 要素表示条件設定画面 クラス
    /// 
    /// 最大Map数:1
    /// 
    /// 対応Map番号：
    /// 
    /// 1.5.1.2.1
    /// 
    /// 1613030000
    /// 
    /// 
    /// 利用しているResource一覧
    /// 
    /// Res_CalcElementDisplayCond;     要素表示
    /// 
    /// </summary>
    [AssociatedMapID(1613030000)]
    public class FrmCalcElementDisplayCond : FormCondSetButtonBase
    {
        #region members

        /// <summary>
        /// Working copy, set by InitData as a clone of the caller's condition; the style control is
        /// given this object, and GetData copies it back to the caller.
        /// </summary>
        private CalcElementDisplayCond moCalcElementDisplayCond;

        /// <summary>
        /// Designer component container; it stays null because InitializeComponent never assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The form's only content control, 600 by 416 pixels at (12, 7).
        /// </summary>
        private CtlCalcElementStyleCond ctlCalcElementStyleCond;

        #endregion

        #region public
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="obj">要素表示条件</param>
        public void InitData(CalcElementDisplayCond obj)
        {
            // Cloning keeps the caller's object unchanged until GetData copies the result back.
            moCalcElementDisplayCond = obj.Clone();
            // The control receives the clone, so whatever it edits belongs to this form's working
            // copy.
            ctlCalcElementStyleCond.InitData(moCalcElementDisplayCond);
        }
        /// <summary>
        /// 画面情報を取得する
        /// </summary>
        /// <param name="obj">出力データ 要素表示条件</param>
        public void GetData(CalcElementDisplayCond obj)
        {
            // Copies the working copy into the caller's object; InitData must have run first, or
            // there is no working copy to copy.
            obj.Copy(moCalcElementDisplayCond);
        }
        #endregion

        #region
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmCalcElementDisplayCond()
        {
            // Also turns on the Cancel and Help buttons, and SetChildIndex moves the style control
            // to index 0, the front of the z-order.
            InitializeComponent();
        }
        #endregion

        #region protected

        /// <summary>
        /// アプライボタンプッシュ
        /// </summary>
        protected override void ApplyData()
        {
        }

        #endregion

        #region private

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing">マネージリソース解放フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the container; during finalization it is skipped.
            if (disposing && (this.components != null))
            {
                //関連付けた場所で開放したものはデザイナのみ破棄（DisposeToolで開放）
                this.components.Dispose();
            }
            // Passes disposal on to FormCondSetButtonBase.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCalcElementStyleCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay.CtlCalcElementStyleCond();
            this.SuspendLayout();
            // 
            // ctlCalcElementStyleCond
            // 
            this.ctlCalcElementStyleCond.Location = new System.Drawing.Point(12, 7);
            this.ctlCalcElementStyleCond.Name = "ctlCalcElementStyleCond";
            this.ctlCalcElementStyleCond.Size = new System.Drawing.Size(600, 416);
            this.ctlCalcElementStyleCond.TabIndex = 0;
            // 
            // FrmCalcElementDisplayCond
            // 
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(608, 471);
            this.Controls.Add(this.ctlCalcElementStyleCond);
            this.HelpButtonVisible = true;
            this.MapId = 1613030000;
            this.Name = "FrmCalcElementDisplayCond";
            this.ResKey = "Res_CalcElementDisplayCond";
            this.Text = "要素表示設定";
            this.Controls.SetChildIndex(this.ctlCalcElementStyleCond, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
