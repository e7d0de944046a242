/*
 * Holds the output-file settings for one selection: a file type, six file designations (NC, Prn,
 * all-list, NG-list, info-list, CAD) and two overwrite flags, each kept in a CheckValue wrapper.
 * The constructors and InitFilter first set the dialog filter and the file type. InitCheckFile
 * then fills in a default name and directory for the one designation that matches that type, and
 * initialises only that designation. XML serialization goes through the plain string and bool
 * properties. Binary serialization skips the wrappers, so OnDeserialized rebuilds them. Copy
 * transfers paths and flags from another instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData;
using CheckValue = Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.FileName;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FileOutputSelect
{
	/// <summary>
	/// Binary-serializable. Every wrapper field is NonSerialized, so moIDialogFilter is the only
	/// field written in binary form.
	/// </summary>
	[System.Serializable]
	public class FileOutputSelectCond
	{
		/// <summary>ﾌｨﾙﾀ</summary>
		private IDialogFilter moIDialogFilter;
		/// <summary>ﾌｨﾙﾀ取得</summary>
		public IDialogFilter IDialogFilter
		{
			get { return moIDialogFilter; }
		}

		/// <summary>ﾌｧｲﾙﾀｲﾌﾟ</summary>
		[NonSerialized]
		private CheckValue.CheckEnum<E_CreateFileType> moCheckFileType = new CheckValue.CheckEnum<E_CreateFileType>(E_CreateFileType.Extnc);
		/// <summary>
		/// ﾌｧｲﾙﾀｲﾌﾟ
		/// </summary>
		[XmlElement(ElementName="FileType")]
		public E_CreateFileType FileType
		{
			// FileType is stored in the wrapper's Data. Setting it alone does not re-run
			// InitCheckFile; InitFilter sets the type and initialises the matching designation.
			get { return moCheckFileType.Data; }
			set { moCheckFileType.Data = value; }
		}

		/// <summary>NCﾌｧｲﾙ指定</summary>
		[NonSerialized]
		private CheckValue.CheckFile moNcFileDesignation = new CheckValue.CheckFile();
		/// <summary>
		/// NCﾌｧｲﾙ指定
		/// </summary>
		[XmlElement(ElementName="NCFileDesignation")]
		public CheckValue.CheckFile NCFileDesignation
		{
			get { return moNcFileDesignation; }
		}
		[XmlElement(ElementName = "NCFileName")]
		public string NCFileName
		{
			// The NC name and directory pass straight through to the wrapper, so they serialize as
			// plain strings. A non-null value here stops InitCheckFile from replacing it with the
			// default.
			get { return moNcFileDesignation.FileName; }
			set { moNcFileDesignation.FileName = value; }
		}
		[XmlElement(ElementName = "NCDirectoryName")]
		public string NCDirectoryName
		{
			get { return moNcFileDesignation.DirectoryName; }
			set { moNcFileDesignation.DirectoryName = value; }
		}

		/// <summary>Prnﾌｧｲﾙ指定</summary>
		[NonSerialized]
		private CheckValue.CheckFile moPrnFileDesignation = new CheckValue.CheckFile();
		/// <summary>
		/// prnﾌｧｲﾙ指定
		/// </summary>
		[XmlElement(ElementName="PrnFileDesignation")]
		public CheckValue.CheckFile PrnFileDesignation
		{
			get { return moPrnFileDesignation; }
		}
		[XmlElement(ElementName = "PrnFileName")]
		public string PrnFileName
		{
			get { return moPrnFileDesignation.FileName; }
			set { moPrnFileDesignation.FileName = value; }
		}
		[XmlElement(ElementName = "PrnDirectoryName")]
		public string PrnDirectoryName
		{
			get { return moPrnFileDesignation.DirectoryName; }
			set { moPrnFileDesignation.DirectoryName = value; }
		}

		/// <summary>ﾘｽﾄALLﾌｧｲﾙ指定</summary>
		[NonSerialized]
		private CheckValue.CheckFile moAllLstFileDesignation = new CheckValue.CheckFile();
		/// <summary>
		/// ﾘｽﾄALLﾌｧｲﾙ指定
		/// </summary>
		[XmlElement(ElementName="AllLstFileDesignation")]
		public CheckValue.CheckFile AllLstFileDesignation
		{
			get { return moAllLstFileDesignation; }
		}
		[XmlElement(ElementName = "AllLstFileName")]
		public string AllLstFileName
		{
			get { return moAllLstFileDesignation.FileName; }
			set { moAllLstFileDesignation.FileName = value; }
		}
		[XmlElement(ElementName = "AllLstDirectoryName")]
		public string AllLstDirectoryName
		{
			get { return moAllLstFileDesignation.DirectoryName; }
			set { moAllLstFileDesignation.DirectoryName = value; }
		}

		/// <summary>ﾘｽﾄNGﾌｧｲﾙ指定</summary>
		[NonSerialized]
		private CheckValue.CheckFile moNGLstFileDesignation = new CheckValue.CheckFile();
		/// <summary>
		/// ﾘｽﾄNGﾌｧｲﾙ指定
		/// </summary>
		[XmlElement(ElementName="NGLstFileDesignation")]
		public CheckValue.CheckFile NGLstFileDesignation
		{
			get { return moNGLstFileDesignation; }
		}
		[XmlElement(ElementName = "NGLstFileName")]
		public string NGLstFileName
		{
			get { return moNGLstFileDesignation.FileName; }
			set { moNGLstFileDesignation.FileName = value; }
		}
		[XmlElement(ElementName = "NGLstDirectoryName")]
		public string NGLstDirectoryName
		{
			get { return moNGLstFileDesignation.DirectoryName; }
			set { moNGLstFileDesignation.DirectoryName = value; }
		}

		/// <summary>ﾘｽﾄINFOﾌｧｲﾙ指定</summary>
		[NonSerialized]
		private CheckValue.CheckFile moInfoLstFileDesignation = new CheckValue.CheckFile();
		/// <summary>
		///ﾘｽﾄINFOﾌｧｲﾙ指定
		/// </summary>
		[XmlElement(ElementName="InfoLstFileDesignation")]
		public CheckValue.CheckFile InfoLstFileDesignation
		{
			get { return moInfoLstFileDesignation; }
		}
		[XmlElement(ElementName = "InfoLstFileName")]
		public string InfoLstFileName
		{
			get { return moInfoLstFileDesignation.FileName; }
			set { moInfoLstFileDesignation.FileName = value; }
		}
		[XmlElement(ElementName = "InfoLstDirectoryName")]
		public string InfoLstDirectoryName
		{
			get { return moInfoLstFileDesignation.DirectoryName; }
			set { moInfoLstFileDesignation.DirectoryName = value; }
		}

		/// <summary>CADﾌｧｲﾙ指定</summary>
		[NonSerialized]
		private CheckValue.CheckFile moCadFileDesignation = new CheckValue.CheckFile();
		/// <summary>
		///CADﾌｧｲﾙ指定
		/// </summary>
		[XmlElement(ElementName="CadFileDesignation")]
		public CheckValue.CheckFile CadFileDesignation
		{
			get { return moCadFileDesignation; }
		}
		[XmlElement(ElementName = "CadFileName")]
		public string CadFileName
		{
			// InitCheckFile writes this only when it is null, building it from the first
			// ';'-separated part of the filter's extension.
			get { return moCadFileDesignation.FileName; }
			set { moCadFileDesignation.FileName = value; }
		}
		[XmlElement(ElementName = "CadDirectoryName")]
		public string CadDirectoryName
		{
			get { return moCadFileDesignation.DirectoryName; }
			set { moCadFileDesignation.DirectoryName = value; }
		}

		/// <summary>ﾌｧｲﾙの上書き許可ﾌﾗｸﾞ</summary>
		[NonSerialized]
		private CheckValue.CheckBool moFileOverWrite = new CheckValue.CheckBool(false);
		/// <summary>
		/// Exposes the wrapper itself and has no XmlElement attribute. FileOverWriteFlag below
		/// carries the serialized bool.
		/// </summary>
		public CheckValue.CheckBool CheckFileOverWriteFlag
		{
			get { return moFileOverWrite; }
		}
		[XmlElement(ElementName = "FileOverWriteFlag")]
		public bool FileOverWriteFlag
		{
			get { return moFileOverWrite.Data; }
			set { moFileOverWrite.Data = value; }
		}

		/// <summary>自動計算条件変更時にﾌｧｲﾙの上書きするﾌﾗｸﾞ</summary>
		[NonSerialized]
		private CheckValue.CheckBool moFileOverWriteOnCalcCondChange = new CheckValue.CheckBool(false);
		public CheckValue.CheckBool CheckFileOverWriteOnCalcCondChange
		{
			get { return moFileOverWriteOnCalcCondChange; }
		}
		[XmlElement(ElementName = "FileOverWriteOnCalcCondChangeFlag")]
		public bool FileOverWriteOnCalcCondChangeFlag
		{
			get { return moFileOverWriteOnCalcCondChange.Data; }
			set { moFileOverWriteOnCalcCondChange.Data = value; }
		}

		/// <summary>
		/// Parameterless constructor, also needed by XmlSerializer. It uses NCFileFilter and the
		/// wrapper's initial type Extnc, so only the NC designation is initialised. Names and
		/// directories that are set later from XML overwrite the values held in the wrappers.
		/// </summary>
		public FileOutputSelectCond()
		{
			moIDialogFilter = new NCFileFilter();
			Init();
		}
		/// <summary>
		/// The filter and FileType must be assigned before Init, because InitCheckFile reads both.
		/// A null filter throws there if a default name has to be built from its Extension.
		/// </summary>
		public FileOutputSelectCond(IDialogFilter oIDialogFilter, E_CreateFileType eFileType)
		{
			moIDialogFilter = oIDialogFilter;
			FileType = eFileType;
			Init();
		}
		/// <summary>
		/// ﾌｨﾙﾀﾘ設定
		/// </summary>
		/// <param name="oIDialogFilter">ﾌｨﾙﾀｸﾗｽ</param>
		/// <param name="eFileType">ﾌｧｨﾙﾀｲﾌﾟ</param>
		public void InitFilter(IDialogFilter oIDialogFilter, E_CreateFileType eFileType)
		{
				// Names already set are kept. Switching to a filter with a different extension
				// therefore does not rename an existing file; only the designation for the new
				// type is initialised again.
				moIDialogFilter = oIDialogFilter;
				FileType = eFileType;
				InitCheckFile(FileType);
		}

        /// <summary>
        /// 手動搬送側でﾁｪｯｸ呼ぶと、
        /// FileOutputSelectCond.CheckDataがNullReferenceExceptionエラーで止まってしまう。
        /// とりあえず何もしないメソッドで対処。
        /// </summary>
        public void CheckData()
        {
        }
        /// <summary>
        /// ﾌｧｲﾙ出力型式選択ｺﾝﾄﾛｰﾙの設定内容をCopyする
        /// </summary>
        /// <param name="obj">CopyもとのFileOutputSelectCondｵﾌﾞｼﾞｪｸﾄ</param>
        public void Copy(FileOutputSelectCond obj)
        {
			// Only the six paths and the two flags are copied, while FileType and the dialog
			// filter of this instance stay as they are. A null obj throws at this first line.
			this.NCFileDesignation.CopyPath(obj.NCFileDesignation);
			this.PrnFileDesignation.CopyPath(obj.PrnFileDesignation);
			this.AllLstFileDesignation.CopyPath(obj.AllLstFileDesignation);
			this.NGLstFileDesignation.CopyPath(obj.NGLstFileDesignation);
			this.InfoLstFileDesignation.CopyPath(obj.InfoLstFileDesignation);
			this.CadFileDesignation.CopyPath(obj.CadFileDesignation);
			this.FileOverWriteFlag = obj.FileOverWriteFlag;
			this.FileOverWriteOnCalcCondChangeFlag = obj.FileOverWriteOnCalcCondChangeFlag;
        }


        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
			InitCheckFile(FileType);
		}
		/// <summary>
		/// ﾊﾞｲﾅﾘ復元後の初期化
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			// The wrappers were not written in binary form, so they are recreated here with their
			// constructor defaults. FileType goes back to Extnc and both flags to false, so Init
			// then sets up only the NC designation, whatever type was used before serialization.
			moCheckFileType = new CheckValue.CheckEnum<E_CreateFileType>(E_CreateFileType.Extnc);
			moNcFileDesignation = new CheckValue.CheckFile();
			moPrnFileDesignation = new CheckValue.CheckFile();
			moAllLstFileDesignation = new CheckValue.CheckFile();
			moNGLstFileDesignation = new CheckValue.CheckFile();
			moInfoLstFileDesignation = new CheckValue.CheckFile();
			moCadFileDesignation = new CheckValue.CheckFile();
			moFileOverWrite = new CheckValue.CheckBool(false);
			moFileOverWriteOnCalcCondChange = new CheckValue.CheckBool(false);
			Init();
		}
		/// <summary>
		/// 初期化ｸﾞﾙｰﾌﾟﾎﾞｯｸｽ
		/// </summary>
		private void InitCheckFile(E_CreateFileType eFileType)
		{
			// Builds the default directory. GetDirectoryName drops the last segment of the user
			// data path and a backslash is appended, so C:\A\B\data.xml gives C:\A\B\.
			string sPathFull = Path.GetDirectoryName(SystemFileName.UserDataPath()) + "\\";

			// Only one branch runs, so only the designation matching eFileType is initialised and
			// the others keep what their wrappers hold. A value that matches no branch leaves
			// every designation untouched.
			if(eFileType == E_CreateFileType.Extnc) {
				// Defaults apply only to null. An empty string counts as set and is kept.
				if(NCFileName == null) {
					NCFileName = "FormData" + "." + moIDialogFilter.Extension;
				}
				if(NCDirectoryName == null) {
					NCDirectoryName = sPathFull;
				}
				// Passes the name, the directory, a filter list holding just the current filter,
				// and the same two fixed arguments that every branch uses.
				moNcFileDesignation.Init(NCFileName,
										NCDirectoryName,
										CreateFilterList(moIDialogFilter),
										1, "Res_FileNameDes");
			}
			else if(eFileType == E_CreateFileType.ExtPrn) {
				if(PrnFileName == null) {
					PrnFileName = "FormData" + "." + moIDialogFilter.Extension;
				}
				if(PrnDirectoryName == null) {
					PrnDirectoryName = sPathFull;
				}
				moPrnFileDesignation.Init(PrnFileName,
										PrnDirectoryName,
										CreateFilterList(moIDialogFilter),
										1, "Res_FileNameDes");
			}
			else if(eFileType == E_CreateFileType.ExtNglst) {
				if(NGLstFileName == null) {
					NGLstFileName = "NGPoints" + "." + moIDialogFilter.Extension;
				}
				if(NGLstDirectoryName == null) {
					NGLstDirectoryName = sPathFull;
				}
				moNGLstFileDesignation.Init(NGLstFileName,
										NGLstDirectoryName,
										CreateFilterList(moIDialogFilter),
										1, "Res_FileNameDes");
			}
			else if(eFileType == E_CreateFileType.ExtAlllst) {
				if(AllLstFileName == null) {
					AllLstFileName = "ALLPoints" + "." + moIDialogFilter.Extension;
				}
				if(AllLstDirectoryName == null) {
					AllLstDirectoryName = sPathFull;
				}
				moAllLstFileDesignation.Init(AllLstFileName,
										AllLstDirectoryName,
										CreateFilterList(moIDialogFilter),
										1, "Res_FileNameDes");
			}
			else if(eFileType == E_CreateFileType.ExtInfolst) {
				if(InfoLstFileName == null) {
					InfoLstFileName = "Infomation" + "." + moIDialogFilter.Extension;
				}
				if(InfoLstDirectoryName == null) {
					InfoLstDirectoryName = sPathFull;
				}
				moInfoLstFileDesignation.Init(InfoLstFileName,
									InfoLstDirectoryName,
									CreateFilterList(moIDialogFilter),
									1, "Res_FileNameDes");
			}
			else if(eFileType == E_CreateFileType.ExtCad) {
				if(CadFileName == null) {
					// The extension may be a ';'-separated list, so the default name takes its
					// first part: "dxf;igs" gives FormData.dxf. An extension with no ';' is used
					// whole.
					CadFileName = "FormData" + "." + moIDialogFilter.Extension.Split(';')[0];
				}
				if(CadDirectoryName == null) {
					CadDirectoryName = sPathFull;
				}
				// Unlike the other branches, the CAD designation always gets the DXF and IGS
				// filters, whatever moIDialogFilter is. moIDialogFilter only supplies the default
				// extension.
				List<IDialogFilter> roFilterlist = new List<IDialogFilter>();
				roFilterlist.Add(new CadDxfFileFilter());
				roFilterlist.Add(new CadIgsFileFilter());
				moCadFileDesignation.Init(CadFileName,
										CadDirectoryName,
										roFilterlist,
										1, "Res_FileNameDes");
			}
        }

		/// <summary>
		/// ﾌｨﾙﾀﾘｽﾄ作成
		/// </summary>
		/// <param name="oIDialogFilter">ﾌｨﾙﾀｸﾗｽ</param>
		/// <returns>ﾌｨﾙﾀﾘｽﾄ</returns>
		private List<IDialogFilter> CreateFilterList(IDialogFilter oIDialogFilter)
		{
			// Builds a new list on each call, so each designation gets its own list holding the
			// one filter.
			return new List<IDialogFilter>() {oIDialogFilter};
		}
	}
}
