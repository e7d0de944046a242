/*
 * Edits working copies of a list of dimension-line conditions and an apply-to-calculated-results
 * condition in a slide tree form. InitData clones the caller's data into private fields and sets
 * the checkbox, MakeCondTreeNode builds the tree from the cloned list, and GetData hands clones
 * back to the caller. InitData must run before GetData, since GetData reads moApplyCalcResultCond.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SlideTreeView;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using CondForm = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.DimensionLineDisplaySetting
{
    /// <summary>
    /// 寸法線表示設の設定を行うフォーム
    /// </summary>
    public partial class FrmDimensionLineDisplaySetting : FrmSlideTreeView
    {
        #region Fields
        /// <summary>計算結果適用条件データ</summary>
        private ApplyCalcResultCond moApplyCalcResultCond;
        #endregion

        #region プロパティ

        /// <summary>寸法線条件データリスト</summary>
        private List<ContAnaProcessDefaultCond> moDefaultCondList = new List<ContAnaProcessDefaultCond>();
        #endregion

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmDimensionLineDisplaySetting()
        {
            InitializeComponent();
        }  

        /// <返  却>なし</返>
        /// <機  能>画面のデータ初期化処理処理を行う</機>
        /// <引  数> なし</引>
        public void InitData(List<ContAnaProcessDefaultCond> oDefaultCondList, ApplyCalcResultCond oApplyCalcResultCond)
        {
            // Entries are appended to the existing working list without clearing it, so each call
            // adds to what earlier calls stored.
            foreach (ContAnaProcessDefaultCond ele in oDefaultCondList)
            {
                // Cloning keeps edits in the form away from the caller's objects until GetData
                // returns them.
                moDefaultCondList.Add(ele.Clone());
            }

            moApplyCalcResultCond = oApplyCalcResultCond.Clone();

            // 計算結果条件データを画面に展開
            this.chkApplyCalcResultFlag.InitData(moApplyCalcResultCond.CheckApplyCalcResult);
        }
        #endregion

        #region 画面背景データ取得処理
        /// <summary>
        /// 画面背景データ取得処理を行う
        /// </summary>
        public void GetData(List<ContAnaProcessDefaultCond> oDefaultCondList, ApplyCalcResultCond oApplyCalcResultCond)
        {
            // Clones are appended to the caller's list, which is not cleared first, so anything
            // already in it stays ahead of them.
            foreach (Selrazo.Tims.ContAna.ContAnaProcess.ContAnaProcessDefaultCond ele in moDefaultCondList)
            {
                oDefaultCondList.Add(ele.Clone());
            }

            // Copy fills the caller's existing object, so references the caller holds to it see
            // the new values.
            oApplyCalcResultCond.Copy(moApplyCalcResultCond);
        }
        #endregion

        #region ツリー作成処理
        /// <summary>
        /// スライドカテゴリツリー作成処理
        /// </summary>
        /// <param name="list"></param>
        protected override void MakeCondTreeNode(CondForm.CondTreeNodeList list)
        {
            foreach (Selrazo.Tims.ContAna.ContAnaProcess.ContAnaProcessDefaultCond ele in moDefaultCondList)
            {
                ele.DimensionLineCondTreeNode(list);

                // This runs after each condition adds its nodes, so with three conditions the
                // first condition's nodes are expanded three times.
                foreach (CondForm.CondTreeNode node in list.List)
                {
                    node.Expand();
                }
            }
        }
        #endregion

        #region 全画面情報データ適用処理
        /// <summary>
        /// 全画面情報データ適用処理
        /// </summary>
        protected override void ApplyAllData()
        {
        }
        #endregion
    }
}
