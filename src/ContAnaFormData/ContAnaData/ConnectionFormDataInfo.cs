/*
 * Wraps the form data of one connection in one of two ways. PoolFormData keeps only an index and
 * reads or removes the matching entry through ContAnaManager's parent data. NoPoolFormData owns a
 * FormDataContAna and passes checking, document save and load, and the serialization hooks on to
 * it. The base class gives empty defaults for those hooks, so they do nothing on the pool variant.
 * After loading, SerializeAfterProcess must hand over the manager so a PoolFormData can look up
 * its index again.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
	public abstract class ConnectionFormDataInfo
	{
		public abstract IConnectFormData ConnectFormData { get; }
		public abstract void CheckData();
		internal abstract bool IsPoolData { get; }
		public abstract void Remove();

		public virtual void DocSave(DocStreamController oStreamCont, string sSavePath)
		{ 
		}
		public virtual void DocLoad(DocStreamController oStreamCont, string sLoadPath)
		{ 
		}
		public virtual void SerializePreProcess()
		{ 
		}
		public virtual void SerializeAfterProcess(ContAnaManager oContAnaManager)
		{ 
		}
	}

	[Serializable]
	public class PoolFormData : ConnectionFormDataInfo
	{
		/// <summary>
		/// The XML file stores this value through the public ParentIndex property under the element
		/// name ParentIndex, not through the field.
		/// </summary>
		[NonSerialized]
		private readonly CheckInt moCheckParentIndex = new CheckInt(-1, -1, 10, "");
		[XmlElement(ElementName = "ParentIndex")]
		public int ParentIndex
		{
			get { return moCheckParentIndex.Data; }
			set { moCheckParentIndex.Data = value; }
		}

		private ContAnaManager moContAnaManager;
		/// <summary>
		/// Excluded from XML, so after loading this stays null until SerializeAfterProcess or the
		/// two-argument constructor sets it. ConnectFormData and Remove both dereference it.
		/// </summary>
		[XmlIgnore]
		public ContAnaManager ContAnaManager
		{
			get { return moContAnaManager; }
			set { moContAnaManager = value; }
		}

		public PoolFormData()
		{
		}

		public PoolFormData(ContAnaManager oContAnaManager, int iParentIndex)
		{
			ContAnaManager = oContAnaManager;
			ParentIndex = iParentIndex;
		}

		public override IConnectFormData ConnectFormData
		{
			// Looks up the manager's entry at ParentIndex and casts it. An entry that does not
			// implement IConnectFormData makes the cast throw InvalidCastException.
			get { return (IConnectFormData)ContAnaManager.ParentData(ParentIndex); }
		}

		public override void CheckData()
		{
		}

		internal sealed override bool IsPoolData
		{
			get { return true; }
		}

		public override void Remove()
		{
			// Removes the entry from the manager's parent data, not just this wrapper's reference
			// to it.
			ContAnaManager.RemoveParentData(ParentIndex);
		}

		public override void SerializeAfterProcess(ContAnaManager oContAnaManager)
		{
			ContAnaManager = oContAnaManager;
		}
	}

	[Serializable]
	public class NoPoolFormData : ConnectionFormDataInfo
	{
		[NonSerialized]
		private FormDataContAna moProcessFormData;
		/// <summary>
		/// The serializer writes and reads this member as a ProcessDataNoPool element and creates
		/// that type when loading.
		/// </summary>
		[XmlElement("ProcessDataNoPool", typeof(ProcessDataNoPool))]
		public FormDataContAna ProcessFormData
		{
			get { return moProcessFormData; }
			set { moProcessFormData = value; }
		}

		public NoPoolFormData()
		{
		}
		public NoPoolFormData(FormDataContAna oFormDataContAna)
		{
			ProcessFormData = oFormDataContAna;
			// Resets DataCondition on the object that was passed in, so the caller's instance is
			// changed too.
			ProcessFormData.DataCondition = Document.Elements.E_DataCondition.NON;
		}

		public override IConnectFormData ConnectFormData
		{
			get { return ProcessFormData; }
		}

		public override void CheckData()
		{
			ProcessFormData.CheckData();
		}

		internal sealed override bool IsPoolData
		{
			get { return false; }
		}

		public override void Remove()
		{
			// Only drops the reference. A later CheckData, DocSave, DocLoad or Serialize call on
			// this object then dereferences null.
			ProcessFormData = null;
		}

		public override void DocSave(DocStreamController oStreamCont, string  sSavePath)
		{
			ProcessFormData.DocSave(oStreamCont, sSavePath);
		}
		public override void DocLoad(DocStreamController oStreamCont, string sLoadPath)
		{
			ProcessFormData.DocLoad(oStreamCont, sLoadPath);
		}
		public override void SerializePreProcess()
		{
			ProcessFormData.SerializePreProcess();
		}
		public override void SerializeAfterProcess(ContAnaManager oContAnaManager)
		{
			ProcessFormData.SerializeAfterProcess(oContAnaManager);
		}
	}
}
