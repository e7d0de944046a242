// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.CalcSurf.GeometryData;
using Brasanor.Selrazo.Tims.Document.Control;

namespace Brasanor.Selrazo.Tims.Document.Manager
{
    /// <summary>
    /// Open documents of the host: the active one
    /// </summary>
    public static class DocumentManager
    {
        /// <summary>Raised when a document is saved</summary>
        public static event EventHandler<TitleEventArgs> DocumentSavedEvent;

        /// <summary>Active document</summary>
        private static DocumentControl moActiveDocument;

        /// <summary>Active document (the host sets it; the frame activated in the document left ends its activation)</summary>
        public static DocumentControl ActiveDocument
        {
            get { return moActiveDocument; }
            set
            {
                if (moActiveDocument != null && moActiveDocument != value) moActiveDocument.NonActiveDblClickFrame();
                moActiveDocument = value;
            }
        }
        /// <summary>Whether a document is being inserted</summary>
        public static bool IsInsertingDocument { get; set; }
        /// <summary>Whether drawing is suspended</summary>
        public static bool SuspendDrawing { get; set; }

        /// <summary>Raises DocumentSavedEvent</summary>
        public static void OnDocumentSaved(object oSender, TitleEventArgs e)
        {
            DocumentSavedEvent?.Invoke(oSender, e);
        }
    }
}
