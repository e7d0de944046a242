/*
 * Edits three automatic-analysis flags of a shared DisplayItemsInfo: whether analysis data is
 * created and, depending on that, whether nominal data is created and whether the result is shown
 * in overlap analysis. InitData copies the flags into the check boxes, and ApplyData copies them
 * back. chkCreateAnalysisData_CheckedChanged enables the two dependent boxes while the main box is
 * checked and clears and disables them when it is unchecked. With a parent form, loading and
 * BeforeREDisplay set the form's MapId.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings
{
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;
    using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>解析結果表示設定画面</summary>
    public partial class CtlDispItemSettingsPanel : CondPanelBase
    {
        #region < フィールド(private) >

        /// <summary>表示項目情報</summary>
        private DisplayItemsInfo moDisplayItemsInfo;

        /// <summary>親フォーム</summary>
        private FrmGeneralSettings moFrm;
        #endregion
        #region < 初期化メソッド(public) >

        /// <summary>コンストラクタ</summary>
        public CtlDispItemSettingsPanel()
        {
            this.InitializeComponent();
        }
        #endregion
        #region < 処理メソッド(public) >

        /// <summary>データの次処理適用</summary>
        public override void ApplyData()
        {
            // InitData must have run first, since moDisplayItemsInfo is used without a null check.
            moDisplayItemsInfo.IsCreateAnalysisData = chkCreateAnalysisData.Checked;
            moDisplayItemsInfo.IsCreateNominalData = chkCreateNominalData.Checked;
            moDisplayItemsInfo.IsOverlapContAna = chkOverlapContAna.Checked;
        }

        /// <summary>初期化</summary>
        /// <param name="obj">表示項目情報</param>
        public void InitData(DisplayItemsInfo obj)
        {
            this.moDisplayItemsInfo = obj;

            //自動作成解析データの作成
            chkCreateAnalysisData.Checked = obj.IsCreateAnalysisData;
            // The main box is set first, so that if its state changes, its handler enables or
            // clears the dependent boxes before their stored values are applied. For example, with
            // IsCreateAnalysisData true both become enabled and then take IsCreateNominalData and
            // IsOverlapContAna.
            chkCreateNominalData.Checked = obj.IsCreateNominalData;
            chkOverlapContAna.Checked = obj.IsOverlapContAna;
        }

        /// <summary>初期化</summary>
        /// <param name="obj">解析表示項目情報</param>
        /// <param name="oFrm">親フォーム</param>
        public void InitData(DisplayItemsInfo obj, FrmGeneralSettings oFrm)
        {
            this.InitData(obj);

            this.moFrm = oFrm;
        }

        /// <summary>前表示パネルへの切替前処理</summary>
        /// <remarks>表示パネル遷移時に「前へ」で戻る際に実行される処理</remarks>
        public override void BeforeREDisplay()
        {
            // Only a panel given a form through the two-argument InitData sets a MapId.
            if (this.moFrm != null)
            {
                this.SetMapId();
            }
        }

        /// <summary>ロード</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void CtlDispItemSettingsPanel_Load(object sender, EventArgs e)
        {
            if (this.moFrm != null)
            {
                this.SetMapId();
            }
        }

        /// <summary>MAPIDを設定</summary>       
        private void SetMapId()
        {
            this.moFrm.MapId = 1613050000;
        }
        #endregion
        #region < イベントハンドラ(private) >

        /// <summary>解析データを作成イベント</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void chkCreateAnalysisData_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCreateAnalysisData.Checked)
            {
                chkCreateNominalData.Enabled = true;
                chkOverlapContAna.Enabled = true;
            }
            else
            {
                // Each dependent box is cleared before being disabled, so unchecking the main box
                // leaves both dependent flags false for ApplyData.
                chkCreateNominalData.Checked = false;
                chkCreateNominalData.Enabled = false;
                chkOverlapContAna.Checked = false;
                chkOverlapContAna.Enabled = false;
            }
        }
        #endregion
    }
}
