// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Base of the form data: keeps the parent/child links, the condition and the names, and runs the recalculation down the children
    /// </summary>
    public abstract class AbstractFormData : IFormData, IAnalysisResultData
    {
        #region ----- Variable -----
        /// <summary>Parent data</summary>
        private readonly List<IFormData> moParentDataList = new List<IFormData>();
        /// <summary>Child data</summary>
        private readonly List<IFormData> moChildDataList = new List<IFormData>();
        /// <summary>Parent indexes in the document, read before the link is made</summary>
        private readonly List<int> mnParentIndexList = new List<int>();
        /// <summary>Frames showing the data</summary>
        private readonly List<Frame> moFrameList = new List<Frame>();
        /// <summary>Name shown in the tree</summary>
        private string msDisplayNameForTree;
        #endregion

        #region ----- Property -----
        /// <summary>Data condition</summary>
        public E_DataCondition DataCondition { get; set; }
        /// <summary>Parent data</summary>
        [XmlIgnore]
        public List<IFormData> ParentDataList { get { return moParentDataList; } }
        /// <summary>Child data</summary>
        [XmlIgnore]
        public List<IFormData> ChildDataList { get { return moChildDataList; } }
        /// <summary>Frames showing the data</summary>
        [XmlIgnore]
        public List<Frame> FrameList { get { return moFrameList; } }
        /// <summary>First parent</summary>
        public IFormData ParentFormData { get { return moParentDataList.Count > 0 ? moParentDataList[0] : null; } }
        /// <summary>Document link key (-1: none)</summary>
        public int DocumentLinkKey { get; set; } = -1;
        /// <summary>Number of the data in the document</summary>
        public int FormDataNo { get; set; }
        /// <summary>Unique number of the data</summary>
        public int UniqueFormDataNo { get; set; }
        /// <summary>User label</summary>
        public string UserLabel { get; set; } = "";
        /// <summary>Process info item name</summary>
        public string ProcInfoItemName { get; set; } = "";
        /// <summary>Process info item value</summary>
        public string ProcInfoItemValue { get; set; } = "";
        /// <summary>Whether the contour analysis was applied</summary>
        public bool IsApplyContAna { get; set; }
        /// <summary>Whether contours overlap</summary>
        public bool IsOverlapCont { get; set; }
        /// <summary>Whether the stylus parameter was changed</summary>
        public bool IsChangeStylusParameter { get; set; }
        /// <summary>Measurement command of the data (none in this host)</summary>
        [XmlIgnore]
        public ICncCommand MeasureCncCommand { get; set; }

        /// <summary>Name shown in the tree (the display name unless set)</summary>
        public string DisplayNameForTree
        {
            get { return msDisplayNameForTree ?? DisplayName; }
            set { msDisplayNameForTree = value; }
        }
        /// <summary>Name shown in the detail area</summary>
        public string DisplayNameForDetailArea { get { return DisplayNameForTree; } }
        /// <summary>Name shown in errors</summary>
        public string DisplayNameForError { get { return DisplayNameForTree; } }

        /// <summary>Display name</summary>
        public virtual string DisplayName { get { return GetType().Name; } }
        /// <summary>Analysis form data type</summary>
        public virtual E_AnalysisFormDataType AnalysisFormDataType { get { return default(E_AnalysisFormDataType); } }
        /// <summary>Form data kind</summary>
        public virtual E_FormData FormData { get { return default(E_FormData); } }
        /// <summary>Data type</summary>
        public virtual E_DataType DataType { get { return default(E_DataType); } }
        /// <summary>Data sub type</summary>
        public virtual E_DataSubType DataSubType { get { return default(E_DataSubType); } }
        /// <summary>Whether a data pool child is selected</summary>
        public virtual bool DataPoolChildSelect { get { return false; } }
        /// <summary>Icon</summary>
        public virtual Icon GetIcon { get { return null; } }
        /// <summary>Whether protected</summary>
        public virtual bool IsProtect { get; set; }
        /// <summary>Measure comments: the first parent's</summary>
        public virtual MeasureComment MeasureComments { get { return moParentDataList.Count > 0 ? moParentDataList[0].MeasureComments : null; } }
        /// <summary>Origin data: the first parent's origin, else this; a dual container holds its children, it is not their origin</summary>
        public virtual AbstractFormData OriginFormData { get { return (ParentFormData is DualParentFormData ? null : ParentFormData as AbstractFormData)?.OriginFormData ?? this; } }
        /// <summary>Key of the version down</summary>
        public virtual string VersionDownKey { get { return GetType().FullName; } }
        /// <summary>Version downs</summary>
        [XmlIgnore]
        public virtual List<IVersionDown> VersionDownList { get { return new List<IVersionDown>(); } }
        /// <summary>Whether the auto coordinate system can be changed</summary>
        public virtual bool IsEnabledChangeAutoCoordSys { get { return false; } }
        /// <summary>Whether the measurement can be changed: when the data has a measurement command</summary>
        public virtual bool IsEnabledChangeMeasure { get { return MeasureCncCommand != null; } }
        /// <summary>Whether the process can be changed</summary>
        public virtual bool IsEnabledChangeProcess { get { return false; } }
        /// <summary>Whether the stylus parameter can be changed</summary>
        public virtual bool IsEnabledChangeStylusParameter { get { return false; } }
        /// <summary>Whether the comment can be edited</summary>
        public virtual bool IsEnabledCommentEdit { get { return false; } }
        /// <summary>Whether the data can be deleted</summary>
        public virtual bool IsEnabledDelete { get { return true; } }
        /// <summary>Whether nominal data can be edited</summary>
        public virtual bool IsEnabledEditNomData { get { return false; } }
        /// <summary>Whether contours can overlap</summary>
        public virtual bool IsEnabledOverlapCont { get { return false; } }
        /// <summary>Whether the data can be protected</summary>
        public virtual bool IsEnabledProtect { get { return false; } }
        /// <summary>Whether the data can be remeasured: when it has a measurement command</summary>
        public virtual bool IsEnabledRemeasure { get { return MeasureCncCommand != null; } }
        /// <summary>Whether the data file can be replaced</summary>
        public virtual bool IsEnabledReplaceDataFile { get { return false; } }
        /// <summary>Whether the input can be replaced</summary>
        public virtual bool IsEnabledReplaceRsinput { get { return false; } }
        /// <summary>Whether the data can be saved</summary>
        public virtual bool IsEnabledSave { get { return false; } }
        #endregion

        #region ----- Parent / child -----
        /// <summary>Links a parent (and this as its child)</summary>
        public void AddParentData(IFormData oParent)
        {
            moParentDataList.Add(oParent);
            AbstractFormData oData = oParent as AbstractFormData;
            if (oData != null && !oData.moChildDataList.Contains(this)) oData.moChildDataList.Add(this);
        }

        /// <summary>Unlinks a parent</summary>
        public void RemoveParentData(IFormData oParent)
        {
            moParentDataList.Remove(oParent);
            (oParent as AbstractFormData)?.moChildDataList.Remove(this);
        }

        /// <summary>Keeps a parent index of the document, linked by MakeParentDataLink</summary>
        public void AddParentDataIndex(int nIndex)
        {
            mnParentIndexList.Add(nIndex);
        }

        /// <summary>Links the kept parent indexes with the data of the document</summary>
        public void MakeParentDataLink(Document oDocument)
        {
            foreach (int nIndex in mnParentIndexList)
            {
                AddParentData(oDocument.FormDataList[nIndex]);
            }
            mnParentIndexList.Clear();
        }

        /// <summary>Links the kept parent indexes with the data of the active document</summary>
        public void MakeParentDataLink()
        {
            MakeParentDataLink(DocumentManager.ActiveDocument.Document);
        }

        /// <summary>Index of this data in a document</summary>
        public int GetDataIndex(Document oDocument)
        {
            return oDocument.FormDataIndex(this);
        }

        /// <summary>Whether the data is a parent of this, at any depth</summary>
        public bool SearchParentFormData(AbstractFormData oData)
        {
            foreach (IFormData oParent in moParentDataList)
            {
                if (oParent == oData || (oParent as AbstractFormData)?.SearchParentFormData(oData) == true) return true;
            }
            return false;
        }

        /// <summary>Sets the condition from the parents after reading: parent error when a parent is not normal</summary>
        public void CalcDataCondtionWhenRead()
        {
            if (moParentDataList.Exists(o => o.DataCondition != E_DataCondition.Normal)) DataCondition = E_DataCondition.ParentError;
        }
        #endregion

        #region ----- Calculation -----
        /// <summary>Recalculates this and its children</summary>
        public bool UpdateCalc(bool tChangeData)
        {
            return UpdateCalc(tChangeData, false);
        }

        /// <summary>Recalculates this and its children, its results deleted first</summary>
        public bool UpdateCalc(bool tChangeData, bool tReadDocument)
        {
            DeleteResult(tReadDocument);
            bool tResult = UpdateCalcBody(tChangeData, tReadDocument);
            UpdateCalcChild(tChangeData);
            return tResult;
        }

        /// <summary>Recalculates the children</summary>
        public void UpdateCalcChild(bool tChangeData)
        {
            foreach (IFormData oChild in moChildDataList.ToArray())
            {
                oChild.UpdateCalc(tChangeData);
            }
        }

        /// <summary>Recalculation of this data</summary>
        protected virtual bool UpdateCalcBody(bool tChangeData, bool tReadDocument)
        {
            return true;
        }

        /// <summary>Deletes the results</summary>
        protected virtual void DeleteResult(bool tReadDocument)
        {
        }

        /// <summary>Whether the data is cleared</summary>
        protected virtual bool IsClear()
        {
            return DataCondition == E_DataCondition.DataClear;
        }

        /// <summary>Whether the data was translated</summary>
        public virtual bool IsTranslated()
        {
            return false;
        }
        #endregion

        #region ----- Hooks -----
        /// <summary>Applies the option conditions</summary>
        public virtual void ApplyOptionCond() { }
        /// <summary>Checks the data</summary>
        public virtual void CheckData() { }
        /// <summary>Checks the options</summary>
        public virtual void CheckOption(CheckDocumentOption oDocumentOption) { }
        /// <summary>Deletes the connections</summary>
        public virtual void ConnectDelete()
        {
            foreach (IFormData oParent in moParentDataList.ToArray()) RemoveParentData(oParent);
        }
        /// <summary>Clears the data</summary>
        public virtual void DataClear()
        {
            DataCondition = E_DataCondition.DataClear;
        }
        /// <summary>Detail rows</summary>
        public virtual DataDetailListCollection DataDetail()
        {
            return new DataDetailListCollection();
        }
        /// <summary>Process header rows</summary>
        public virtual DataDetailListCollection ProcessHeaderDetail()
        {
            return new DataDetailListCollection();
        }
        /// <summary>Loads the document info</summary>
        public virtual void DocInfoLoad(DocStreamController oStreamCont, string sLoadPath) { }
        /// <summary>Saves the document info</summary>
        public virtual void DocInfoSave(DocStreamController oStreamCont, string sSavePath) { }
        /// <summary>Loads from the document stream</summary>
        public virtual void DocLoad(DocStreamController oStreamCont, string sLoadPath) { }
        /// <summary>Saves into the document stream</summary>
        public virtual void DocSave(DocStreamController oStreamCont, string sSavePath) { }
        /// <summary>Recalculation after a document link update</summary>
        public virtual void DocumentLinkUpdateCalc()
        {
            UpdateCalc(true);
        }
        /// <summary>Takes over the linked data</summary>
        protected virtual void DocumentLinkUpdateChild(IFormData oLinkForm) { }
        /// <summary>Before a document link update</summary>
        public virtual void DocumentLinkUpdatePreProcess(DocumentControl oMasterDocument, int nDocumentLinkKey) { }
        /// <summary>Before an insertion</summary>
        public virtual void InsertPreProcess(DocumentControl oMasterDocument, int nDocumentLinkKey) { }
        /// <summary>Whether the link update recalculates</summary>
        public virtual bool IsDocumentLinkUpdateRecalc(int nLinkKey)
        {
            return nLinkKey == DocumentLinkKey;
        }
        /// <summary>Writers of the data</summary>
        public virtual List<IFormDataWriter> FormDataWriter()
        {
            return new List<IFormDataWriter>();
        }
        /// <summary>Analysis menu</summary>
        public virtual List<C1.Win.C1Command.C1Command> MenuAnalysis()
        {
            return new List<C1.Win.C1Command.C1Command>();
        }
        /// <summary>Data operation menu</summary>
        public virtual List<C1.Win.C1Command.C1Command> MenuDataOperation()
        {
            return new List<C1.Win.C1Command.C1Command>();
        }
        /// <summary>Updates data read from an older version</summary>
        public virtual void UpdateFormData(VersionInfo oVersionInfo) { }
        /// <summary>Updates data read from an older version, after the recalculation</summary>
        public virtual void UpdateFormDataAfterUpdateCalc(VersionInfo oVersionInfo) { }
        #endregion
    }
}
