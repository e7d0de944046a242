/*
 * Menu command that lines up all layout targets of the active controller vertically. Each target's
 * move point takes the Z value of the last target in the list. The change is then applied through
 * an undo command, which is registered with the active document so the whole alignment can be
 * undone.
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
    /// 垂直位置合わせ
    /// </summary>
    public class MenuItemVerticalArrangement : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// 垂直位置合わせ
        /// </summary>
        public MenuItemVerticalArrangement()
            : base("Res_VerticalArrangement",
            "",
            false, "I0123400")
        {
        }

        #region IMenuItemFrame のメンバ

        /// <summary>
        /// <para>メニューイベントハンドラ</para>
        /// <para>Event handler for OnClick</para>
        /// </summary>
        public void Execute(FrameContAna oFrameContAna)
        {

            // The last list entry is the reference: for move points at Z = 2, 9 and 4, all three
            // end at 4. The list must hold at least one target, because index Count - 1 is read.
            double dZ = ((Tuple2d)oFrameContAna.ActiveController.LayoutTargetList[oFrameContAna.ActiveController.LayoutTargetList.Count - 1].MovePoint).Z;

            // Points are changed in place inside the loop, so the command below is built from
            // targets that already hold the new Z.
            var oTargetList = new List<ILayoutTarget>();
            foreach (ILayoutTarget oTarget in oFrameContAna.ActiveController.LayoutTargetList)
            {
                ((Tuple2d)oTarget.MovePoint).Z = dZ;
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
