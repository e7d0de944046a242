/*
 * Shows the contour analysis managers in a drop-down list and lets the user pick the one whose
 * analysis conditions should be applied. InitData stores the document and the list, then fills the
 * combo, preselecting the manager currently flagged as applied. When OK is pressed, ApplyData
 * records the chosen manager and builds an undo command for it against the document. GetData must
 * be called after ApplyData: it moves the applied flag onto the chosen manager and returns that
 * command.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna
{
    public partial class FrmContAnaApplication : FormCondSetButtonBase
    {
        #region メンバ

        /// <summary>
        /// ドキュメント
        /// </summary>
        private DocumentControl moDocumentControl;

        /// <summary>
        /// 輪郭解析データ情報のコレクション
        /// </summary>
        private List<ContAnaManager> moContAnaDataList;

        /// <summary>
        /// 適用する解析手順
        /// </summary>
        private ContAnaManager moSelectContAnaManager;
        
        /// <summary>
        /// Built in ApplyData and handed out by GetData; it stays null until ApplyData has run.
        /// </summary>
        private IUndoCommand moCommand;

        #endregion 

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmContAnaApplication()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// フォームのデータ初期化
        /// </summary>
        /// <param name="oDocumentControl">ドキュメント情報</param>
        /// <param name="oContAnaDataList">選択データ情報のコレクション</param>
        internal void InitData(DocumentControl oDocumentControl, List<ContAnaManager> oContAnaDataList)
        {
            this.moDocumentControl = oDocumentControl;
            this.moContAnaDataList = oContAnaDataList;
            // Filling the combo reads moContAnaDataList, so the list must be assigned first.
            SetFormDataCombo();
        }

        /// <summary>
        /// フォームのデータ設定
        /// </summary>
        private void SetFormDataCombo()
        {
            //コンボボックスデータ設定
            ContAnaManager oSelectContAnaManager = null;
            FormDataCollection itemList = new FormDataCollection();
            itemList.Clear();

            // Each item shows DisplayNameForTree and carries the manager itself as its value, so
            // SelectedValue later yields the ContAnaManager.
            foreach (ContAnaManager oContAnaData in this.moContAnaDataList)
            {
                // FormDataListItemのインスタンス、ListへAdd
                itemList.Add(new FormDataListItem(oContAnaData.DisplayNameForTree, oContAnaData));

                //現在適用されている解析条件が含まれていた場合に保持しておく
                if (oContAnaData.IsApplyContAna == true)
                {
                    // If several managers are flagged, the last one in the list becomes the
                    // initial selection.
                    oSelectContAnaManager = oContAnaData;
                }
            }

            cboContAnaList.ResKeyList(itemList);

            //選択されていた解析条件が見つかったら、初期選択とする
            if (oSelectContAnaManager != null)
            {
                // When no manager is flagged, this code sets no initial selection.
                cboContAnaList.SelectedValue = oSelectContAnaManager; 
            }
        }

        /// <summary>
        /// フォームデータ取得
        /// </summary>
        /// <returns>コマンド情報</returns>
        internal IUndoCommand GetData()
        {
            //解析手順適用情報をリセット
            foreach (ContAnaManager oContAnaData in this.moContAnaDataList)
            {
                // Clearing every flag before setting one leaves the chosen manager as the only
                // flagged entry among these managers.
                oContAnaData.IsApplyContAna = false;    
            }

            //選択された解析データを適用情報対象とする
            moSelectContAnaManager.IsApplyContAna = true;

            return this.moCommand;
        }

        #endregion 

        #region イベントハンドラ
        /// <summary>
        /// OkButton_Click
        /// </summary>
        protected override void ApplyData()
        {
            // The cast holds because every combo value was added as a ContAnaManager in
            // SetFormDataCombo.
            moSelectContAnaManager = (ContAnaManager)cboContAnaList.SelectedValue;

            MenuItemApplyContAnaManager oMenuItemApplyContAnaManager = new MenuItemApplyContAnaManager(moSelectContAnaManager);

            moCommand = oMenuItemApplyContAnaManager.GetCommand(this.moDocumentControl);
        }
        #endregion 

    }
}
