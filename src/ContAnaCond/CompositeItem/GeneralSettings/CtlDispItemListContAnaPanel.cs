/*
 * Edits the ContAna display settings in the general settings form. Two radio buttons choose
 * between an ordered list of display items with an auto-analysis flag and a default layout file.
 * The two InitData overloads receive the shared DisplayItemsInfo and GeneralSettingLayoutInfo
 * objects and fill the child controls, and ApplyData writes the control states back into those
 * same objects. Both group boxes occupy the same area, and ChangeSettingView shows one of them
 * according to IsSelectedLayout. When a parent form is supplied, loading the panel and returning
 * to it set the form's MapId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings
{
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;
    using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

    /// <summary>輪郭解析表示項目設定画面</summary>
    public partial class CtlDispItemListContAnaPanel : CondPanelBase
    {
        #region < フィールド(private) >

        /// <summary>選択可能表示項目リスト</summary>
        private List<RecodeDataDispItem> moSelectableDispItemList = new List<RecodeDataDispItem>();

        /// <summary>表示項目リスト</summary>
        private List<RecodeDataDispItem> moDispItemList = new List<RecodeDataDispItem>();

        /// <summary>解析表示項目情報</summary>
        private DisplayItemsInfo moDisplayItemsInfo;

        /// <summary>レイアウト反映情報</summary>
        private Document.GeneralSetting.GeneralSettingLayoutInfo moLayoutReflectInfo;

        /// <summary>フォーム</summary>
        private FrmGeneralSettings moFrm;
        #endregion
        #region < 初期化メソッド(public) >

        /// <summary>コンストラクタ</summary>
        public CtlDispItemListContAnaPanel()
        {
            this.InitializeComponent();
        }
        #endregion
        #region < 処理メソッド(public) >

        /// <summary>データの次処理適用</summary>
        public override void ApplyData()
        {
            // Both InitData overloads must have run before this, since moDisplayItemsInfo and
            // moLayoutReflectInfo are used without a null check.
            moDisplayItemsInfo.ContAnaDispItem = this.ctlDispItemList.GetData;
            moDisplayItemsInfo.IsAutoContAna = chkAutoContAna.Checked;

            // The selected layout is passed to Copy on the DefaultLayoutItem held by the shared
            // layout info, so that object reference stays in place.
            moLayoutReflectInfo.DefaultLayoutItem.Copy(this.ctlLayoutList.SelectedItemCond);

            // An empty selection leaves the system-wide LayoutReflectionCond untouched; only a
            // chosen file has its name and folder recorded there.
            if (!moLayoutReflectInfo.DefaultLayoutItem.IsEmpty)
            {
                //分析条件に記憶
                Document.DocumentSystemCond.GetInstance.LayoutReflectionCond.UpdateFileInfo(moLayoutReflectInfo.DefaultLayoutItem.FileName, moLayoutReflectInfo.DefaultLayoutItem.FolderPath);
            }
        }

        /// <summary>初期化</summary>
        /// <param name="obj">解析表示項目情報</param>
        public void InitData(DisplayItemsInfo obj)
        {
            this.moDisplayItemsInfo = obj;

            #region 表示項目リスト作成
            // The list is rebuilt on every call, so initialising twice does not append duplicates.
            if (this.moDispItemList.Count > 0)
            {
                this.moDispItemList.Clear();
            }
            foreach (DisplayItemsInfo.E_DisplayItems Item in obj.ContAnaDispItem)
            {
                this.moDispItemList.Add(new RecodeDataDispItem(Item));
            }
            #endregion

            #region 選択可能表示項目リスト
            if (this.moSelectableDispItemList.Count > 0)
            {
                this.moSelectableDispItemList.Clear();
            }
            // The selectable pool starts from the two fixed candidates, and every item already
            // shown is then removed from it, so no candidate appears in both lists.
            this.moSelectableDispItemList.Add(new RecodeDataDispItem(DisplayItemsInfo.E_DisplayItems.ContAnaFrame));
            this.moSelectableDispItemList.Add(new RecodeDataDispItem(DisplayItemsInfo.E_DisplayItems.DataInfoDisp));
            foreach (RecodeDataDispItem recodeDataDispItem in this.moDispItemList)
            {
                for (int Count = 0; this.moSelectableDispItemList.Count > Count; Count++)
                {
                    // Only the first equal entry is removed before breaking, since RemoveAt shifts
                    // later indices. For example, if ContAnaDispItem holds only ContAnaFrame, the
                    // pool ends as [DataInfoDisp]; if it holds both, the pool is empty.
                    if (recodeDataDispItem.Equals(this.moSelectableDispItemList[Count]))
                    {
                        this.moSelectableDispItemList.RemoveAt(Count);
                        break;
                    }
                }
            }
            #endregion

            // The child list control receives both lists, and ApplyData later reads the user's
            // result back through its GetData.
            this.ctlDispItemList.InitData(this.moSelectableDispItemList, this.moDispItemList);

            //自動解析条件の初期化
            chkAutoContAna.Checked = obj.IsAutoContAna;
        }

        /// <summary>初期化</summary>
        /// <param name="obj">解析表示項目情報</param>
        /// <param name="oFrm">親フォーム</param>
        public void InitData(DisplayItemsInfo obj, FrmGeneralSettings oFrm)
        {
            this.InitData(obj);

            this.moFrm = oFrm;
        }


        /// <summary>初期化</summary>
        /// <param name="obj">レイアウト反映情報</param>
        public void InitData(Document.GeneralSetting.GeneralSettingLayoutInfo obj)
        {
            // The field is assigned before Checked is set, because a change of Checked raises
            // btnReflectLayout_CheckedChanged, which writes into moLayoutReflectInfo.
            this.moLayoutReflectInfo = obj;

            //反映方法
            btnReflectLayout.Checked = moLayoutReflectInfo.IsSelectedLayout;
            // Called explicitly because setting Checked to its current value raises no event, and
            // both group boxes would otherwise keep their designer visibility, with both shown.
            this.ChangeSettingView();
            this.ctlLayoutList.InitData(moLayoutReflectInfo.DefaultLayoutItem, Document.LayoutReflection.E_LayoutListAnalysisType.OnlyResultFile);
        }

        /// <summary>前表示パネルへの切替前処理</summary>
        /// <remarks>表示パネル遷移時に「前へ」で戻る際に実行される処理</remarks>
        public override void BeforeREDisplay()
        {
            // moFrm is set only by the two-argument InitData, so a panel initialised without a
            // form never touches MapId.
            if (this.moFrm != null)
            {
                this.SetMapId();
            }
        }

        /// <summary>ロード</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void CtlDispItemListContAnaPanel_Load(object sender, EventArgs e)
        {
            // The preview starts only if a parent form was supplied before the panel loaded, so
            // InitData has to come before the panel is shown.
            if (this.moFrm != null)
            {
                //レイアウトプレビューの処理
                this.ctlLayoutList.PreviewStart();
                this.SetMapId();
            }
        }
        /// <summary>MAPIDを設定</summary>       
        private void SetMapId()
        {
            // Writes this panel's fixed MapId value into the parent form, both on load and on
            // returning through BeforeREDisplay.
            this.moFrm.MapId = 1613060000;
        }

        /// <summary>データ反映方法変更イベント</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void btnReflectLayout_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons have this panel as parent and so exclude each other. Checking
            // btnReflectDispItem unchecks btnReflectLayout and raises this same handler, so one
            // handler tracks both choices.
            moLayoutReflectInfo.IsSelectedLayout = btnReflectLayout.Checked;
            this.ChangeSettingView();
        }
        #endregion
        #region < 処理メソッド(private) >

        /// <summary>外観を変更</summary>
        private void ChangeSettingView()
        {
            // The two group boxes have the same location and size, so only one is made visible at
            // a time.
            if (moLayoutReflectInfo.IsSelectedLayout)
            {
                grbLayoutFile.Visible = true;
                grbDispItem.Visible = false;
            }
            else
            {
                grbLayoutFile.Visible = false;
                grbDispItem.Visible = true;
            }
        }
        #endregion
    }
}
