/*
 * Menu command that lines up all layout targets of the active controller horizontally. Each
 * target's move point takes the X value of the last target in the list. The change is then applied
 * through an undo command, which is registered with the active document so the whole alignment can
 * be undone.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Manager;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// 水平位置合わせ
    /// </summary>
    public class MenuItemHorizontalArrangement : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// 水平位置合わせ
        /// </summary>
        public MenuItemHorizontalArrangement()
            : base("Res_HorizontalArrangement",
            "",
            false, "I0123401")
        {
        }

        #region IMenuItemFrame のメンバ

        /// <summary>
        /// <para>メニューイベントハンドラ</para>
        /// <para>Event handler for OnClick</para>
        /// </summary>
        public void Execute(FrameContAna oFrameContAna)
        {

            // The last list entry is the reference: for move points at X = 3, 7 and 5, all three
            // end at 5. The list must hold at least one target, because index Count - 1 is read.
            double dX = ((Tuple2d)oFrameContAna.ActiveController.LayoutTargetList[oFrameContAna.ActiveController.LayoutTargetList.Count - 1].MovePoint).X;

            // Points are changed in place inside the loop, so the command below is built from
            // targets that already hold the new X.
            var oTargetList = new List<ILayoutTarget>();
            foreach (ILayoutTarget oTarget in oFrameContAna.ActiveController.LayoutTargetList)
            {
                ((Tuple2d)oTarget.MovePoint).X = dX;
                oTargetList.Add(oTarget);
            }
            // Executing the command and then adding it to the active document's undo history lets
            // the alignment be reversed as one step.
            IUndoCommand oElementMove = new CommandChangeElementLabelPosition(oFrameContAna, oTargetList);
            oElementMove.Execute();

            DocumentManager.ActiveDocument.AddUndoCommand(oElementMove);
        }

        #endregion

        #region IMenuItem のメンバ

        /// <summary>
        /// Item のキャンセルフラグ
        /// </summary>
        public override bool IsMouseZoomCancel
        {
            get { return false; }
        }
        public override bool IsDisplayLayoutCancel
        {
            get { return false; }
        }
        public override bool IsHandCancel
        {
            get { return false; }
        }
        public override bool IsDrawingCenterCancel
        {
            get { return false; }
        }

        #endregion
    }
}
