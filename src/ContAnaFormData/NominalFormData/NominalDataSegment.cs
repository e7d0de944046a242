/*
 * Describes one segment of nominal data as a CollationCond plus a continuity flag and a start and
 * end index. The flag and both indices are kept in CheckBool and CheckInt wrappers that are
 * reachable through the Check properties. CheckData checks only the CollationCond, not the indices
 * or the flag. Copy copies into the existing CollationCond through its own Copy and then copies
 * the three plain values.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Collation;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData
{
	[Serializable]
	public class NominalDataSegment
	{
		public CollationCond CollationCond
		{
			get { return moCollationCond; }
			set { moCollationCond = value; }
		}
		/// <summary>
		/// Created with the object, so CollationCond is not null by default. The setter does accept
		/// any value, though, and CheckData and Copy dereference it.
		/// </summary>
		private CollationCond moCollationCond = new CollationCond();

		public CheckBool CheckIsContinuous
		{
			get { return moCheckIsContinuous; }
		}
		[NonSerialized]
		private CheckBool moCheckIsContinuous = new CheckBool(true);
		public bool IsContinuous
		{
			get { return moCheckIsContinuous.Data; }
			set { moCheckIsContinuous.Data = value; }
		}
		public CheckInt CheckStartIndexf
		{
			get { return moCheckStartIndex; }
		}
		//20121009 現状　適切な値は「0」スタート
		[NonSerialized]
		private CheckInt moCheckStartIndex = new CheckInt(0, 0, 300000, "");
		public int StartIndex
		{
			get { return moCheckStartIndex.Data; }
			set { moCheckStartIndex.Data = value; }
		}
		public CheckInt CheckEndIndex
		{
			get { return moCheckEndIndex; }
		}
		[NonSerialized]
		private CheckInt moCheckEndIndex = new CheckInt(0, 0, 300000, "");
		public int EndIndex
		{
			get { return moCheckEndIndex.Data; }
			set { moCheckEndIndex.Data = value; }
		}

		public void CheckData()
		{
			CollationCond.CheckData();
		}

		/// <summary>
		/// obj must not be null. This segment keeps its own CollationCond instance and does not
		/// take over obj's.
		/// </summary>
		public void Copy(NominalDataSegment obj)
		{
			CollationCond.Copy(obj.CollationCond);

			EndIndex = obj.EndIndex;
			IsContinuous = obj.IsContinuous;
			StartIndex = obj.StartIndex;
		}
	}
}
