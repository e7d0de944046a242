/*
 * A dialog lists result groups in a flat tree view so the user can pick the group to move to. The
 * caller fills it with InitSettings, which also turns OK off until a node is selected, and
 * afterwards reads the chosen position with MoveSelectNode.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    /// <summary>
    /// 移動先グループ選択画面
    /// </summary>
    internal class FrmMoveGroupSelect : FormCondSetButtonBase
    {
        /// <summary>グループ一覧</summary>
        private readonly CalcResTreeView mtrvGroup = new CalcResTreeView { Dock = DockStyle.Fill, HideSelection = false, ShowPlusMinus = false, ShowRootLines = false };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMoveGroupSelect()
        {
            this.Controls.Add(this.mtrvGroup);
            // Bringing the Fill-docked tree to the front makes it lay out last, so it takes only
            // the space the base form's other docked controls leave.
            this.mtrvGroup.BringToFront();
            // Any selection turns OK on; only InitSettings turns it off again.
            this.mtrvGroup.AfterSelect += (o, e) => this.OkButtonEnabled = true;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResKey = "Res_MoveToGroup";
        }

        /// <summary>
        /// アイコンの大きさを一覧に合わせる
        /// </summary>
        public void ChangeIconSize(int iIconSize)
        {
            this.mtrvGroup.ChangeIconSize(iIconSize);
        }

        /// <summary>
        /// グループを一覧に並べる（状態アイコンもグループのものを引き継ぐ）。選ぶまで OK は押せない
        /// </summary>
        public void InitSettings(ResultTreeNodeList oGroupTreeNodeList)
        {
            this.mtrvGroup.InitDataNoChild(oGroupTreeNodeList.List.ConvertAll(o => o.ResultCalcData));
            // Node i is paired with list entry i, so the tree must hold its nodes in the list's
            // order.
            for (int i = 0; i < oGroupTreeNodeList.List.Count; i++)
            {
                ((ResultTreeNode)this.mtrvGroup.Nodes[i]).ProcessCondition = oGroupTreeNodeList.List[i].ProcessCondition;
            }
            this.OkButtonEnabled = false;
        }

        /// <summary>
        /// 選んだグループの一覧での位置
        /// </summary>
        public int MoveSelectNode()
        {
            // The nodes have no children, so this sibling index is the position in the list passed
            // to InitSettings.
            return this.mtrvGroup.SelectedNode.Index;
        }
    }
}
