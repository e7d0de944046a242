// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Control.FrameSelection
{
    /// <summary>
    /// Selected frames of a document; one of them may be active
    /// </summary>
    public class SelectedFrameCollection
    {
        /// <summary>Selected frames</summary>
        private readonly List<SelectedFrame> moList = new List<SelectedFrame>();

        /// <summary>Selects a frame (an active frame makes the former active one entire-selected)</summary>
        public void Select(Frame oFrame, E_FrameStateType eStateType)
        {
            if (oFrame == null) return;
            if (eStateType == E_FrameStateType.Active)
            {
                foreach (SelectedFrame oItem in moList)
                {
                    if (oItem.SelectionType == E_FrameStateType.Active) oItem.SelectionType = E_FrameStateType.EntireSelected;
                }
            }
            SelectedFrame oSelected = GetSelectedFrame(oFrame);
            if (oSelected == null) moList.Add(new SelectedFrame(oFrame, eStateType));
            else oSelected.SelectionType = eStateType;
        }

        /// <summary>Clears the selection</summary>
        public void Clear()
        {
            moList.Clear();
        }

        /// <summary>Selection of a frame, null when not selected</summary>
        public SelectedFrame GetSelectedFrame(Frame oFrame)
        {
            return moList.Find(o => o.Frame == oFrame);
        }

        /// <summary>Active frame, null when none</summary>
        public Frame ActiveFrame()
        {
            return moList.Find(o => o.SelectionType == E_FrameStateType.Active)?.Frame;
        }
    }
}
