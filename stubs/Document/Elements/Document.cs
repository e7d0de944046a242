// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.Document.Statistics.StatisticsContAna;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Contents of a document: its form data and frames
    /// </summary>
    public class Document
    {
        #region ----- Variable -----
        /// <summary>Form data</summary>
        private readonly List<IFormData> moFormDataList = new List<IFormData>();
        /// <summary>Frames</summary>
        private readonly List<Frame> moFrameList = new List<Frame>();
        #endregion

        /// <summary>Constructor</summary>
        public Document(DocumentControl oDocumentControl)
        {
            DocumentControl = oDocumentControl;
            ContAnaOptionCond = DocumentSystem.ContAnaOptionCond;
        }

        #region ----- Property -----
        /// <summary>Control of the document</summary>
        public DocumentControl DocumentControl { get; }
        /// <summary>Form data</summary>
        public List<IFormData> FormDataList { get { return moFormDataList; } }
        /// <summary>Frames</summary>
        public List<Frame> FrameList { get { return moFrameList; } }
        /// <summary>Contour analysis option conditions of the document (taken from the system when made)</summary>
        public object ContAnaOptionCond { get; set; }
        /// <summary>Statistics frames</summary>
        public StatisticsManager StatisticsManager { get; } = new StatisticsManager();
        /// <summary>Most form data a document holds</summary>
        public int MaxFormDataCount { get; set; } = 10000;
        #endregion

        /// <summary>Places a frame (a contour statistics frame is also listed in the statistics)</summary>
        public void AddFrame(Frame oFrame)
        {
            moFrameList.Add(oFrame);
            oFrame.Document = this;
            if (oFrame is IFrameStatisticsContAna) ((StatisticsFrameInfo)StatisticsManager.ContAnaManager.Info).List.Add(oFrame);
        }

        /// <summary>Removes a frame</summary>
        public void RemoveFrame(Frame oFrame)
        {
            moFrameList.Remove(oFrame);
            ((StatisticsFrameInfo)StatisticsManager.ContAnaManager.Info).List.Remove(oFrame);
        }

        /// <summary>Index of form data, -1 when not held</summary>
        public int FormDataIndex(IFormData oFormData)
        {
            return moFormDataList.IndexOf(oFormData);
        }
    }
}
