// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Events
{
    /// <summary>
    /// Change of the form data of a document
    /// </summary>
    public class FormDataChangedEventArgs : EventArgs
    {
        /// <summary>Constructor</summary>
        public FormDataChangedEventArgs(E_EventType eEventType)
        {
            EventType = eEventType;
        }

        /// <summary>Kind of change</summary>
        public E_EventType EventType { get; }
    }
}
