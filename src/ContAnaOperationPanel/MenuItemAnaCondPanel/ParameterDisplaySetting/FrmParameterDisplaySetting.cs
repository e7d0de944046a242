/*
 * Edits default parameter display conditions on working copies. InitData clones the caller's
 * conditions and calculation-result setting, and the tree is built from those clones. GetData then
 * returns clones to the caller's list and copies the held setting into the caller's object.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SlideTreeView;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting
{
#pragma warning disable 1591
    /// <summary>パラメータ表示設定</summary>
    public partial class FrmParameterDisplaySetting : FrmSlideTreeView
    {
        /// <summary>計算結果の適用</summary>
        private ApplyCalcResultCond moApplyCalcResultCond;

        /// <summary>デフォルト条件のリスト</summary>
        private List<ContAnaProcessDefaultCond> moDefaultCondList = new List<ContAnaProcessDefaultCond>();

        #region コントラクタ

        /// <summary>
        /// コントラクタ
        /// </summary>
        public FrmParameterDisplaySetting()
        {
            InitializeComponent();
        }

        #endregion

        #region データ初期化処理、表示反映

        /// <summary>データ初期化</summary>
        /// <param name="oDefaultCondList">デフォルト条件格納用のリスト</param>
        /// <param name="oApplyCalcResultCond">計算済み要素に適用された結果格納用のクラス</param>
        public void InitData(List<ContAnaProcessDefaultCond> oDefaultCondList, ApplyCalcResultCond oApplyCalcResultCond)
        {
            // Clones are appended, so the tree and the form's edits work on the form's own
            // objects, not on the entries in the caller's list.
            foreach (ContAnaProcessDefaultCond oDefaultCond in oDefaultCondList)
            {
                moDefaultCondList.Add(oDefaultCond.Clone());
            }
            // oApplyCalcResultCond must not be null. Its clone supplies the checkbox's initial
            // state through CheckParameterDisplay.
            moApplyCalcResultCond = oApplyCalcResultCond.Clone();

            // 計算済み適用フラグの初期化
            chkApplyCalcResultFlag.InitData(moApplyCalcResultCond.CheckParameterDisplay);
        }

        /// <summary>条件値の取得</summary>
        /// <param name="oDefaultCondList">デフォルト条件格納用のリスト</param>
        /// <param name="oApplyCalcResultCond">計算済み要素に適用された結果格納用のクラス</param>
        public void GetData(List<ContAnaProcessDefaultCond> oDefaultCondList, ApplyCalcResultCond oApplyCalcResultCond)
        {
            // The caller's list is appended to, not cleared, so two held conditions add two clones
            // after any entries it already has.
            foreach (ContAnaProcessDefaultCond oDefaultCond in moDefaultCondList)
            {
                oDefaultCondList.Add(oDefaultCond.Clone());
            }
            // Copy writes into the caller's existing instance, so the caller keeps its reference
            // and sees the held values.
            oApplyCalcResultCond.Copy(moApplyCalcResultCond);
        }

        #region オーバーライド

        /// <summary>TreeNodeへ条件格納の処理</summary>
        /// <param name="list">CondTreeNodeのTreeNode</param>
        protected override void MakeCondTreeNode(CondTreeNodeList list)
        {
            // 保持しているデフォルト条件分ツリーノードを作成しリストに格納する
            foreach (ContAnaProcessDefaultCond oDefaultCond in moDefaultCondList)
            {
                // Each condition appends its own nodes to the shared list, which MakeTree passes
                // to the tree control afterwards.
                oDefaultCond.ParameterDisplayTreeNode(list);

                // This expands every node now in the list, including nodes added by earlier
                // conditions, so all nodes start expanded.
                foreach (CondTreeNode node in list.List)
                {
                    node.Expand();
                }
            }
        }

        /// <summary>データ反映処理</summary>
        /// <remarks>データを保持する変数には全てのデータが格納されている。
        /// 保持している変数に表示画面の値を反映させる</remarks>
        protected override void ApplyAllData()
        {

        }

        #endregion

        #endregion

    }
}
