// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control.FrameSelection;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.SysCond.Path;

namespace Brasanor.Selrazo.Tims.Document.Control
{
    /// <summary>
    /// Control of one open document: selection, undo buffer, zoom and the form data changes
    /// </summary>
    public class DocumentControl
    {
        #region ----- Variable -----
        /// <summary>Document</summary>
        private readonly Elements.Document moDocument;
        /// <summary>Selected frames</summary>
        private readonly SelectedFrameCollection moSelectedFrames = new SelectedFrameCollection();
        /// <summary>Undo / redo buffer</summary>
        private readonly UndoRedoManager moUndoRedoManager = new UndoRedoManager();
        /// <summary>Frame activated by a double click</summary>
        private Frame moDblClickFrame;
        /// <summary>Zoom</summary>
        private float mfZoom = 1.0f;
        #endregion

        #region ----- Event -----
        /// <summary>Raised when the zoom changes</summary>
        public event EventHandler ZoomChanged;
        /// <summary>Raised when form data changes</summary>
        public event EventHandler<FormDataChangedEventArgs> FormDataChanged;
        /// <summary>Raised when the form data tree is to be refreshed</summary>
        public event EventHandler FormDataRefresh;
        #endregion

        #region ----- Constructor -----
        /// <summary>Constructor: a new empty document</summary>
        public DocumentControl()
        {
            moDocument = new Elements.Document(this);
        }
        #endregion

        #region ----- Property -----
        /// <summary>Document</summary>
        public Elements.Document Document { get { return moDocument; } }
        /// <summary>Selected form data</summary>
        public IFormData SelectFormData { get; set; }
        /// <summary>Whether a frame was placed before</summary>
        public bool IsNotFirstFrame { get; set; }
        /// <summary>Selected frames</summary>
        public SelectedFrameCollection SelectedFrames { get { return moSelectedFrames; } }
        /// <summary>Undo / redo buffer</summary>
        public UndoRedoManager UndoRedoManager { get { return moUndoRedoManager; } }
        /// <summary>Page type being drawn</summary>
        public DrawPageType DrawingPageType { get; set; } = DrawPageType.Big;
        /// <summary>Whether the document is being printed</summary>
        public bool IsPrinting { get { return DrawingPageType == DrawPageType.Print; } }
        /// <summary>Recalculation mode</summary>
        public E_RecalcMode RecalcMode { get; set; }
        /// <summary>Whether the document was changed since saved</summary>
        public bool IsChanged { get; private set; }
        /// <summary>Frame activated by a double click</summary>
        public Frame DblClickFrame { get { return moDblClickFrame; } }

        /// <summary>Zoom (raises ZoomChanged)</summary>
        public float Zoom
        {
            get { return mfZoom; }
            set
            {
                if (mfZoom == value) return;
                mfZoom = value;
                ZoomChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region ----- Method -----
        /// <summary>Marks the document as changed</summary>
        public void SetDocumentChanged()
        {
            IsChanged = true;
        }

        /// <summary>Keeps a command that has run in the undo buffer</summary>
        public void AddUndoCommand(IUndoCommand oCommand)
        {
            moUndoRedoManager.Add(oCommand);
            if (oCommand != null && oCommand.IsEdit()) SetDocumentChanged();
        }

        /// <summary>Adds form data to the document</summary>
        public void AddFormData(IFormData oFormData)
        {
            moDocument.FormDataList.Add(oFormData);
            SelectFormData = oFormData;
            OnChangeFormData(E_EventType.Change);
        }

        /// <summary>Removes form data from the document</summary>
        public void DeleteFormData(IFormData oFormData)
        {
            moDocument.FormDataList.Remove(oFormData);
            if (SelectFormData == oFormData) SelectFormData = null;
            OnChangeFormData(E_EventType.Change);
        }

        /// <summary>Removes translated form data from the document</summary>
        public void DeleteTranslateFormData(IFormData oFormData)
        {
            DeleteFormData(oFormData);
        }

        /// <summary>Checks whether form data can be made (throws when it cannot)</summary>
        public void CheckMakeFormDataCond()
        {
            if (moDocument.FormDataList.Count >= moDocument.MaxFormDataCount)
            {
                throw new InvalidOperationException("FormDataList.Count >= " + moDocument.MaxFormDataCount);
            }
        }

        /// <summary>Raises FormDataChanged</summary>
        public void OnChangeFormData(E_EventType eEventType)
        {
            SetDocumentChanged();
            FormDataChanged?.Invoke(this, new FormDataChangedEventArgs(eEventType));
        }

        /// <summary>Raises FormDataRefresh</summary>
        public void DropFormDataRefreshEvent()
        {
            FormDataRefresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Selects a frame</summary>
        public void SelectFrame(Frame oFrame, E_FrameStateType eStateType = E_FrameStateType.EntireSelected)
        {
            moSelectedFrames.Select(oFrame, eStateType);
        }

        /// <summary>Clears the frame selection</summary>
        public void SelectFrameClear()
        {
            moSelectedFrames.Clear();
        }

        /// <summary>Activates a frame by a double click (the frame already active stays as it is)</summary>
        public void ActiveDblClickFrame(Frame oFrame)
        {
            if (oFrame != moDblClickFrame) NonActiveDblClickFrame();
            moDblClickFrame = oFrame;
            if (oFrame != null) SelectFrame(oFrame, E_FrameStateType.Active);
            if (oFrame?.FrameControl() != null) oFrame.FrameControl().Visible = true;
        }

        /// <summary>Ends the double click activation</summary>
        public void NonActiveDblClickFrame()
        {
            if (moDblClickFrame?.FrameControl() != null) moDblClickFrame.FrameControl().Visible = false;
            moDblClickFrame = null;
        }

        /// <summary>Applies the option conditions to every form data</summary>
        public void ApplyOptionCond()
        {
            foreach (IFormData oFormData in moDocument.FormDataList)
            {
                (oFormData as AbstractFormData)?.ApplyOptionCond();
            }
        }
        #endregion
    }
}
