using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ConvertNominalProcessData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.IconManager;
using Brasanor.Selrazo.Tims.ContAna.Properties;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter;
using Brasanor.Selrazo.Tims.ContAna.VersionDownDoc;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using static Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager;
using C1.Win.C1Command;
using MaxMinAve = Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
	/// <summary>
	/// FormData for ContAna.
	/// </summary>
	[Serializable]
	public abstract class FormDataContAna : AbstractFormData, IConnectFormData, IFormData, IFormMeasureDataStylusParameter, IMeasureData, IFormAutoCoordSys, IDataDetailCont, IPolarCoordInfo
	{
    public const int MinDataPointsCount = 5;

    public const int MaxDataPointsCount = 450000;

    private const double EffectiveDistance = 10000000.0;

    [NonSerialized]
    private DiscontinuityPointData moDiscontinuityPointData = new DiscontinuityPointData();

    /// <summary>Measurement Data.</summary>
    private MeasureData moMeasureData = new MeasureData();

    /// <summary>The calculate value of the real data</summary>
    [NonSerialized]
    private IRPointArray2d moPoint2d;

    /// <summary>The calculate value of the automatic coordinate system</summary>
    [NonSerialized]
    private AutoCoordSysInfo moAutoCoordSysInfo = AutoCoordSysInfo.NewDefault();

    /// <summary>Cylinder data import condition</summary>
    [NonSerialized]
    private CylinderDataImportCond moCylinderDataImportCond;

    /// <summary>It is a polar coordinate right.</summary>
    [NonSerialized]
    private PolarCoordinateInfo moPolarCoordinateInfo = new PolarCoordinateInfo();

    /// <summary>MeasDatainfo File name</summary>
    private const string MeasInfoFileName = "MeasDataInfo.xml";

    /// <summary>Real Data File name</summary>
    private const string MeasDataFileName = "MeasData.dat";

    /// <summary>Discontinuity File name</summary>
    private const string DiscontinuityFileName = "Discontinuity.xml";

    /// <summary>CylinderDataImport File name</summary>
    private const string CylinderDataImportFileName = "CylinderDataImportCond.xml";

    /// <summary>Form The auxiliary data file name</summary>
    private const string FormDataFileName = "FormDataInfo.xml";

    /// <summary>Form The tag of the auxiliary data file.</summary>
    private const string FormDataInfoTag = "FormDataInfo";

    /// <summary>It is a Form type tag in the file of the auxiliary data of Form.</summary>
    private const string ReaderNameTag = "ReaderName";

    /// <summary>Automatic coordinate system configuration file name</summary>
    private const string AutoCoordSysInfoFileName = "AutoCoordSysInfo.xml";

    /// <summary>Reference configuration file name</summary>
    private const string AutoCoordSysSettingBasisFormDataFileName = "BasisFormData.xml";

    /// <summary>It is measurement following information.</summary>
    private string msReaderName = "";
				
		/// <summary>
		/// Constructor.
		/// </summary>
		protected FormDataContAna()
		{
      this.moCylinderDataImportCond = new CylinderDataImportCond();
      this.moCylinderDataImportCond.CylinderDataImport = false;
		}

    protected override bool IsClear()
    {
      if (this.PointList == null)
      {
        return true;
      }

      return false;
    }

    public override E_DataType DataType
    {
      get
      {
        return E_DataType.Profile;
      }
    }

    public virtual DataDetailListCollection DataDetailInfo()
    {
      // Conditional information
      DataDetailListCollection detailInfoList = this.MeasureComments.CondDetail();

      // Date
      var dataDetail = new MakeDataDetailDate(this);

      // Data The derived part
      var dataRondcom = new MakeDataDetailRondcom(this);

      // Analysis
      var dataAnalysis = new MakeDataDetailAnalysis(this);

      // Processing
      var dataProcess = new MakeDataDetailProcess(this);

      // The derived part is listed before the date, unlike the order in DataDetailDictionary; keep
      // this order if the displayed list must stay the same.
      detailInfoList.AddRange(dataRondcom.GetDetailList);

      detailInfoList.AddRange(dataDetail.GetDetailList);

      detailInfoList.AddRange(dataAnalysis.GetDetailList);

      detailInfoList.AddRange(dataProcess.GetDetailList);

      return detailInfoList;
    }

    public override DataDetailListCollection DataDetail()
    {
      var dataHeader = new MakeDataDetailHeader(this,
                                            this.ReaderName);

      // The header list is returned with the body appended, so the header always comes first.
      dataHeader.GetDetailList.AddRange(this.DataDetailInfo());

      return dataHeader.GetDetailList;
    }

    public Dictionary<DataDetailTypeCont, DataDetail> DataDetailDictionary()
    {
      var dic = new Dictionary<DataDetailTypeCont, DataDetail>();

      // Head
      var dataHeader = new MakeDataDetailHeader(this, this.ReaderName);
      dataHeader.MakeAddDictionary(dic);

      // Date
      var dataDetail = new MakeDataDetailDate(this);
      dataDetail.MakeAddDictionary(dic);

      // Data The derived part
      var dataRondcom = new MakeDataDetailRondcom(this);
      dataRondcom.MakeAddDictionary(dic);

      // Analysis
      var dataAnalysis = new MakeDataDetailAnalysis(this);
      dataAnalysis.MakeAddDictionary(dic);

      // Processing
      var dataProcess = new MakeDataDetailProcess(this);
      dataProcess.MakeAddDictionary(dic);

      return dic;
    }

    /// <summary>
    /// Gets measure date.
    /// </summary>
    public virtual DateTime MeasDate
    {
      get
      {
        return MeasureData.MeasDataInfo.MeasDate;
      }
    }

    /// <summary>
    /// Gets comment FormData.
    /// </summary>
    public virtual AbstractFormData CommentFormData
    {
      get
      {
        return this;
      }
    }

    /// <summary>
    /// Gets the measurement length as a standard value string.
    /// </summary>
    public string MeasLengthToStandardString
    {
      get
      {
        return ContAnaUnitTool.ValueTypeToStandardValue(E_ValueType.Length, this.MeasureData.MeasDataInfo.MeasLength);
      }
    }

    /// <summary>
    /// Dicontinuity point information (read)
    /// </summary>
    [XmlIgnore]
    public DiscontinuityPointData DiscontinuityPointData
    {
      get
      {
        return this.moDiscontinuityPointData;
      }
    }

    /// <summary>
    /// Copy the discontinuity point information.
    /// </summary>
    public void CopyDiscontinuityPointData(DiscontinuityPointData oDiscontinuityPointData)
    {
      this.DiscontinuityPointData.Copy(oDiscontinuityPointData);
    }

    /// <summary>
    /// The Point series Calc Value(read/write) 
    /// </summary>
    [XmlIgnore]
    public virtual IRPointArray2d PointList
    {
      get
      {
        // moPoint2d holds the computed points; when it is null, such as before a calculation or
        // after ConnectDelete, the raw measured points are returned instead.
        if (this.moPoint2d == null)
        {
          return this.MeasureData.Point2d;
        }
        else
        {
          return this.moPoint2d;
        }
      }
      set
      {
        this.moPoint2d = value;
      }
    }

    /// <summary>
    /// It is a trace 計測データ figure (accurate).（IFormMeasureDataStylusParameter）
    /// </summary>
    [XmlIgnore]
    public MeasureData MeasureData
    {
      get
      {
        return this.moMeasureData;
      }

      set
      {
        this.moMeasureData = value;
      }
    }

    /// <summary>
    /// Automatic coordinate system parameter（IFormAutoCoordSys）
    /// </summary>
    [XmlIgnore]
    public AutoCoordSysInfo AutoCoordSysInfo
    {
      get
      {
        return this.moAutoCoordSysInfo;
      }

      set
      {
        this.moAutoCoordSysInfo = value;
      }
    }

    /// <summary>
    /// Cylinder Data import condition（read/write) 
    /// </summary>
    [XmlIgnore]
    public CylinderDataImportCond CylinderDataImportCond
    {
      get
      {
        return this.moCylinderDataImportCond;
      }

      set
      {
        this.moCylinderDataImportCond = value;
      }
    }

    /// <summary>
    /// Original Cylinder Data import condition
    /// </summary>
    public CylinderDataImportCond OriginalCylinderDataImportCond()
    {
      // This assumes OriginFormData is a FormDataContAna; any other type makes the cast null and
      // the next line throws.
      FormDataContAna ori = this.OriginFormData as FormDataContAna;
      return ori.CylinderDataImportCond;
    }

    /// <summary>
    /// It is a Polar Coordinates Information What is Polar Coordinates right?.（read) 
    /// </summary>
    [XmlIgnore]
    public virtual PolarCoordinateInfo PolarCoordinateInfo
    {
      get
      {
        return this.moPolarCoordinateInfo;
      }
    }

    /// <summary>
    /// It is a Polar coordinate form. It is OK if it makes relation with Noen in 検定モード。
    /// </summary>
    public virtual bool IsPolarData
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Check whether it is right to abstract the processing data from the measurement data. It is implemented at each derived class.
    /// </summary>
    public abstract bool Calculation();

    /// <summary>
    /// Accumulate the error message. It is implemented at each derived class. 
    /// </summary>
    public abstract void AddErrorMessageList(List<string> oErrorMessageList);

    public override List<C1Command> MenuDataOperation()
    {
      List<C1Command> data = new List<C1Command>();

      var cmd = new C1.Win.C1Command.C1Command
      {
				UserData = new MenuItemContAna(false),
				Icon = ContAnaFormIconManager.ContAnaDataIcon,
			};

      data.Add(cmd);

      cmd = new C1Command
      {
        UserData = new MenuItemApplyContAna(),
        Icon = ContAnaFormIconManager.ContAnaApplyDataIcon,
      };

      data.Add(cmd);

      // The nominal process data entry appears only when the CreateAnaly contour option is
      // licensed; CreateMenuDataParentOperation follows the same rule.
      if (OptionManager.IsContour(E_Option_ContAna.CreateAnaly))
      {
        cmd = new C1Command
        {
          UserData = new MenuItemNominalProcessData(),
          Icon = Resources.NominalProcessData,
        };

        data.Add(cmd);
      }

      return data;
    }

    public override List<C1Command> MenuAnalysis()
    {
      return null;
    }

    /// <summary>
    /// Get the command for surface analysis contour analysis
    /// </summary>
    /// <returns></returns>
    public C1Command MenuSurfAnaContAna()
    {
      C1Command cmd = new C1.Win.C1Command.C1Command
      {
        UserData = new MenuItemSurfAnaContAna(),
        Icon = ContAnaFormIconManager.SurfContAnaIcon,
      };

      return cmd;
    }

    /// <summary>  Create a command list for the surface analysis contour analysis  </summary>
    protected void MenuItemSurfAnaContAnaList(IMenuItemSurfAnaContAna oMenuItem)
    {
      List<IMenuItemCmdDocument> cmds = new List<IMenuItemCmdDocument>();
      IMenuItemCmdDocument cmd = new MenuItemContAna(true);
      cmds.Add(cmd);

      oMenuItem.ContList(cmds);
    }

    /// <summary>
    /// When the data maintenance menu is grouped
    /// </summary>
    /// <returns></returns>
    protected C1Command CreateMenuDataParentOperation()
    {
      var parent = new C1CommandMenu();

      var cmd = new C1.Win.C1Command.C1Command
      {
        UserData = new MenuItemContAna(false),
        Icon = ContAnaFormIconManager.ContAnaDataIcon,
      };

      var c1L = new C1.Win.C1Command.C1CommandLink(cmd);
      parent.CommandLinks.Add(c1L);

      cmd = new C1Command
      {
				UserData = new MenuItemApplyContAna(),
				Icon = ContAnaFormIconManager.ContAnaApplyDataIcon,
			};

      c1L = new C1.Win.C1Command.C1CommandLink(cmd);
      parent.CommandLinks.Add(c1L);

      if (OptionManager.IsContour(E_Option_ContAna.CreateAnaly))
      {
        cmd = new C1Command
        {
          UserData = new MenuItemNominalProcessData(),
          Icon = Resources.NominalProcessData,
        };

        c1L = new C1.Win.C1Command.C1CommandLink(cmd);
        parent.CommandLinks.Add(c1L);
      }

      parent.UserData = new MenuItemRoot("Res_ContAna", E_Menu.Menu_B, "C");
      parent.Icon = ContAnaFormIconManager.ContAnaDataIcon;

      return parent;
    }

    public override void CheckData()
    {
			this.MeasureData.CheckData();

      this.DiscontinuityPointData.CheckData();

			this.moAutoCoordSysInfo.CheckData();
		}

		public override void DocSave(DocStreamController oStreamCont, string sSavePath)
		{
			// ======================================
			// document Saving
			// ---------
			// MeasData The measurement data information.
			using (Stream stream = oStreamCont.GetWriter(sSavePath + "\\" + MeasInfoFileName))
			{
				TimsXmlSerializer.SerializeObject(stream, this.MeasureData);
			}

			// Discontinuity The Discontinuity point save
			using (Stream stream = oStreamCont.GetWriter(sSavePath + "\\" + DiscontinuityFileName))
			{
				TimsXmlSerializer.SerializeObject(stream, this.DiscontinuityPointData);
			}

			// CylinderDataImport Information about cylinder import / cylinder data
			using (Stream stream = oStreamCont.GetWriter(sSavePath + "\\" + CylinderDataImportFileName))
			{
				TimsXmlSerializer.SerializeObject(stream, this.CylinderDataImportCond);
			}

			// MeasData The generated measurement data.
			if (this.MeasureData.Point2d != null)
			{
				using (BinaryWriter bw = new BinaryWriter(oStreamCont.GetWriter(sSavePath + "\\" + MeasDataFileName)))
				{
					PointArray2d.Write(bw, this.MeasureData.Point2d);
				}
			}

    	// FormData Information on the type of stylus, etc.
    	{
        // This writer stream is not wrapped in its own using block, so it is closed only through
        // the XmlTextWriter when that is disposed.
        Stream sw = oStreamCont.GetWriter(sSavePath + "\\" + FormDataFileName);
				using (XmlTextWriter xw = new XmlTextWriter(sw, System.Text.Encoding.UTF8))
    		{
    			xw.WriteStartDocument();
    			xw.WriteStartElement(FormDataInfoTag);

    			xw.WriteStartElement(ReaderNameTag);
    			xw.WriteValue(this.ReaderName);
    			xw.WriteEndElement();

    			xw.WriteEndElement();
    			xw.WriteEndDocument();
					xw.Flush();
				}
			}
		}

    public override void DocLoad(DocStreamController oStreamCont, string sSavePath)
		{
			// ======================================
			// document read
			// ---------
			// MeasData The measurement data information.
			using (Stream stream = oStreamCont.GetReader(sSavePath + "\\" + MeasInfoFileName))
			{
				this.MeasureData = (MeasureData)TimsXmlSerializer.DeserializeObject(stream, typeof(MeasureData));
			}

			// Discontinuity point information
			using (Stream stream = oStreamCont.GetReader(sSavePath + "\\" + DiscontinuityFileName))
			{
				var data = (DiscontinuityPointData)TimsXmlSerializer.DeserializeObject(stream, typeof(DiscontinuityPointData));
				// Only the discontinuity list is taken from the file; the existing
				// DiscontinuityPointData object is kept because it may already be referenced
				// elsewhere.
				this.DiscontinuityPointData.DiscontinuityList = data.DiscontinuityList;
			}

			// Information about cylinder import / cylinder data
			// There is no file and then the problem is not caused. 
			// So point data it fails not to write in the early stage. 
			using (Stream stream = oStreamCont.GetReader(sSavePath + "\\" + CylinderDataImportFileName))
			{
				// Documents written without this file leave the cylinder import condition as set
				// in the constructor, with import turned off.
				if (stream != null)
				{
					var cylCond = (CylinderDataImportCond)TimsXmlSerializer.DeserializeObject(stream, typeof(CylinderDataImportCond));
					// Copy writes into the existing condition object rather than replacing it, so
					// holders of the reference see the loaded values.
					this.CylinderDataImportCond.Copy(cylCond);
				}
			}

			// MeasData The generated measurement data.
			using (Stream stream = oStreamCont.GetReader(sSavePath + "\\" + MeasDataFileName))
			{
				if (stream != null)
				{
					using (BinaryReader br = new BinaryReader(stream))
					{
						// Point2d is set after MeasureData was replaced above; reading the points
						// before the info file would lose them when the deserialized MeasureData
						// is assigned.
						this.MeasureData.Point2d = PointArray2d.Read(br);
					}
				}
			}

    	// FormData Information on the type of stylus, etc.
			// There is no file and then the problem is not caused. 
    	{
				XmlDocument xdoc = new XmlDocument();

    		{
					Stream stream = oStreamCont.GetReader(sSavePath + "\\" + FormDataFileName);
					if (stream != null)
					{
            using (XmlTextReader xr = new XmlTextReader(stream))
            {
              xdoc.Load(xr);

              XmlNode node = xdoc.SelectSingleNode("FormDataInfo/ReaderName");
              // If the file exists but has no FormDataInfo/ReaderName node, node is null and this
              // line throws.
              this.ReaderName = node.InnerText;
            }
					}
    		}

    		xdoc = null;
    	}
    }

    // Save, read measurement auxiliary data
    // Automatic coordinate system configuration information and related the attached file
    public override void DocInfoSave(DocStreamController oStreamCont, string sSavePath)
    {
      // automatic coordinate system configuration information
      using (Stream infoStream = oStreamCont.GetWriter(sSavePath + "\\" + AutoCoordSysInfoFileName))
      {
        TimsXmlSerializer.SerializeObject(infoStream, this.moAutoCoordSysInfo);
      }

      // Standard data Although corresponding point data does not exist usually, There is a case. 
      // In the case of this situation, it is the benchmark adjustment condition, which uses shape calculation normally. 
      if (this.moAutoCoordSysInfo.BasisFormDataPFEvalPoints != null)
      {
        using (StreamWriter txtWriter = new StreamWriter(oStreamCont.GetWriter(sSavePath + "\\" + AutoCoordSysSettingBasisFormDataFileName)))
        {
          NomWriter nomWriter = new NomWriter();
          nomWriter.Write(txtWriter, this.moAutoCoordSysInfo.BasisFormDataSegments, this.moAutoCoordSysInfo.BasisFormDataPFEvalPoints);
        }
      }
    }

    public override void DocInfoLoad(DocStreamController oStreamCont, string sLoadPath)
    {
			// Automatic coordinate system configuration information
			using (Stream infoStream = oStreamCont.GetReader(sLoadPath + "\\" + AutoCoordSysInfoFileName))
			{
				if (infoStream != null)
				{
					// When the info file is missing, the default settings from the field
					// initializer stay in place.
					this.moAutoCoordSysInfo = (AutoCoordSysInfo)TimsXmlSerializer.DeserializeObject(infoStream, typeof(AutoCoordSysInfo));
				}
			}

			// Standard data Coordinate system specifying condition Read (to reference form)
			// There is no file and then the problem is not caused. 
			using (Stream fileStream = oStreamCont.GetReader(sLoadPath + "\\" + AutoCoordSysSettingBasisFormDataFileName))
			{
				if (fileStream != null)
				{
					using (StreamReader txtReader = new StreamReader(fileStream))
					{
						if (txtReader != null)
						{
							NomReplacement nomReplacement = new NomReplacement();
							// The segments come from the AutoCoordSysInfo loaded just above, so
							// this read must follow that deserialization.
							this.moAutoCoordSysInfo.BasisFormDataPFEvalPoints = nomReplacement.FromStream(txtReader, this.moAutoCoordSysInfo.BasisFormDataSegments);
						}
					}
				}
			}
    }

    /// <summary>
    /// Gets measure comments.
    /// </summary>
    public override MeasureComment MeasureComments
    {
      get
      {
        return this.MeasureData.MeasComment;
      }
    }

		/// <summary>
		/// Check various options.
		/// </summary>
		public override void CheckOption(CheckDocumentOption oDocumentOption)
    {
			// A missing basic memory option is recorded in oDocumentOption rather than stopping
			// the load.
			if (!OptionManager.IsBasic(E_Option_Basic.Memory_)) oDocumentOption.Add(E_Option_Basic.Memory_);
		}

		/// <summary>
		/// Form Connecting processing
		/// </summary>
		public override void ConnectDelete()
    {
			// Both the computed and the raw point arrays are dropped, so PointList becomes null
			// and IsClear reports true.
			this.moPoint2d = null;
			this.moMeasureData.Point2d = null;
		}

		/// <summary>
		/// Calculate the processing data
		/// </summary>
		protected override bool UpdateCalcBody(bool tChangeData, bool tReadDocument)
		{
			// The probe-tip correction is applied first so that the automatic coordinate transform
			// below works on corrected points; AutoCoordSysSettingExecute reads and overwrites
			// moPoint2d, so swapping these two calls would lose the transform.
			this.PointList = CalcStylusRadius.Calc(this.moMeasureData);
			this.AutoCoordSysSettingExecute(tReadDocument);
			return this.Calculation();
		}

		/// <summary>
		/// Reflect automatic coordinate system configuration information
		/// </summary>
		private void AutoCoordSysSettingExecute(bool tReadDocument)
		{
			// When the automatic coordinate system is off, moPoint2d stays as the probe-tip result
			// and no transform is applied.
			if (!this.moAutoCoordSysInfo.IsExecute)
			{
				return;
			}

			// While a document is being read, the saved coordinate settings are used as they are
			// and no new calculation runs; only the stored transform is applied.
			if (!tReadDocument)
			{
				// IsCalced is a one-shot flag: when the settings were just computed elsewhere, the
				// calculation is skipped this time and the flag is cleared, so the next non-load
				// update computes again.
				if (this.AutoCoordSysInfo.IsCalced)
				{
					this.AutoCoordSysInfo.IsCalced = false;
				}
				else
				{
					var calcAutoCoordSysSetting = new CalcAutoCoordSysSetting(this);
					try
					{
						calcAutoCoordSysSetting.Execute();
					}
					catch (TimsErrorException err)
					{
						err.ShowMessage();
					}
				}
			}

			// Double usage does not work
			this.moPoint2d = PointArray_PointArray.CalcCreateC1toC2(this.moAutoCoordSysInfo.Coord2dInfo,
								this.moPoint2d);
		}

		/// <summary>
		/// Error message
		/// </summary>
		public List<string> ErrorMessageList()
		{
			var oErrorMessageList = new List<string>();
			this.AddErrorMessageList(oErrorMessageList);
			return oErrorMessageList;
		}

    /// <summary>
    /// It is a measurement used followers.
    /// </summary>
    [XmlIgnore]
    public string ReaderName
    {
      get
      {
        return this.msReaderName;
      }

      set
      {
        this.msReaderName = value;
      }
    }

    /// <summary>
    /// It carries out the processing for Serialize right.
    /// </summary>
    public virtual void SerializePreProcess()
    {
    }

    /// <summary>
    /// It carries out the processing right after Serialize.
    /// </summary>
    /// <param name="oContAnaManager">It is ContAnaManager.</param>
    public virtual void SerializeAfterProcess(ContAnaManager oContAnaManager)
    {
    }

    /// <summary>
    /// Obtain the file extension
    /// </summary>
    protected string FileExtension
    {
      get
      {
        string ext = Path.GetExtension(this.ReaderName);
        ext = ext.ToUpper(System.Globalization.CultureInfo.CurrentCulture);

        // Excluding them "."
        return ext.Length > 0 ? ext.Remove(0, 1) : ext;
      }
    }

    /// <summary>
    /// Check the validity of the real data
    /// </summary>
    public static bool CheckEffectivePointList(IRPointArray2d oPointList)
    {
      MaxMinAve.MaxMinAverage calcX = new MaxMinAve.MaxMinAverage();
      MaxMinAve.MaxMinAverage calcZ = new MaxMinAve.MaxMinAverage();

      // A null or empty list is invalid; this also keeps Min and Max from being read with no data
      // set.
      if (oPointList == null || oPointList.Length() == 0)
      {
        return false;
      }

      for (int i = 0; i < oPointList.Length(); i++)
      {
        calcX.SetData(oPointList[i].X);
        calcZ.SetData(oPointList[i].Z);
      }

      Point2d pntMin = new Point2d(calcX.Min(), calcZ.Min());
      Point2d pntMax = new Point2d(calcX.Max(), calcZ.Max());

      // 1  Whether extent (X,Z) of both directions is the effective range
      if (JudgeConstant.IsGreaterThan(Math.Abs(pntMax.X - pntMin.X), EffectiveDistance)
        || JudgeConstant.IsGreaterThan(Math.Abs(pntMax.Z - pntMin.Z), EffectiveDistance))
      {
        return false;
      }

      // 2  Whether it is a point or not included in the effective range
      if (JudgeConstant.IsGreaterThan(Math.Abs(pntMin.X - 0), EffectiveDistance)
        || JudgeConstant.IsGreaterThan(Math.Abs(pntMin.Z - 0), EffectiveDistance)
        || JudgeConstant.IsGreaterThan(Math.Abs(pntMax.X - 0), EffectiveDistance)
        || JudgeConstant.IsGreaterThan(Math.Abs(pntMax.Z - 0), EffectiveDistance))
      {
        return false;
      }

      return true;
    }

		/// <summary>
		/// Stylus parameters for the change dialog calls display
		/// </summary>
		public IUndoCommand ShowStylusParameter()
		{
			FrmStylusParameterBase stylus;

			if (this.MeasureData.MeasDataInfo.MeasDetector == E_DetectorContAna.MeasDetectorSurf)
			{
				// Dialog screen invoke (surface roughness measurement)
				stylus = new FrmSurfStylusParameter();
			}
			else
			{
				// Dialog screen invoke (roundness / cylindricity measurement)
				stylus = new FrmContStylusParameter();
			}

			stylus.InitData(this.MeasureData);

			MeasStylusRadiusInfo oMeasStylusRadiusInfo = new MeasStylusRadiusInfo();
			// The dialog only collects values; the change is applied through the returned undoable
			// command, and null means the user cancelled.
			if (stylus.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				stylus.GetData(oMeasStylusRadiusInfo);

				// Cancel and the Redo command instance
				CommandChangeStylusParameter result =
					new CommandChangeStylusParameter(this, oMeasStylusRadiusInfo);

				return result;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Version information to determine whether or not apply
		/// </summary>
		public sealed override void UpdateFormData(VersionInfo oVersionInfo)
		{
			if (oVersionInfo.IsOld(E_DocumentVersion.IsMesStyInfo))
      {
        // Documents older than IsMesStyInfo kept LH2 and LV2 only on the radius info, so they are
        // copied into CircleArmInfo where newer code reads them.
        this.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LH2 = this.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.LH2;

        this.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.CircleArmInfo.LV2 = this.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.LV2;
			}

			// 2.12.4 Unmeasured correspondence
			if (oVersionInfo.IsOld(E_DocumentVersion.IsAD618CorpA_DD215Entry))
			{
				// Documents older than this version have no stored point rate, so it is set to
				// 100.
				this.MeasureData.MeasDataInfo.PointRate = 100;
			}

			FormDataContAna self = this;

			// For each version correspondence Form FormData
			self.UpdateFormDataContAna(oVersionInfo);
		}

		/// <summary>
		/// For the correspondence of each form
		/// </summary>
		protected virtual void UpdateFormDataContAna(VersionInfo oVersionInfo)
		{
			// Default Do not do anything (usually)
		}

		/// <summary>
		/// Version Down Processing
		/// </summary>
		[XmlIgnore]
		public override List<IVersionDown> VersionDownList
		{
			get
			{
				return new List<IVersionDown>()
				{
					new VerDownLpsDiscontinuity(this.DiscontinuityPointData),
					new VerDownNex030Nex040(this.MeasureData),
				};
			}
		}

		/// <summary>
		/// Get the key for Version Down
		/// </summary>
		public override string VersionDownKey
		{
			get 
			{
				// The machine name chooses which version-down handling applies.
				return this.MeasureData.MeasDataInfo.MachineName;
			}
		}

    protected bool IsValidData
    {
      get
      {
        bool isVal = false;

        E_DataCondition dataCon = this.DataCondition;

        if (dataCon == E_DataCondition.Ok)
        {
          isVal = true;
        }
        else
        {
          isVal = false;
        }

        return isVal;
      }
    }

    /// <summary>
    /// Whether it is the one to update by link data
    /// </summary>
    /// <param name="iLinkKey">Link key</param>
    /// <returns>True which updates</returns>
    public override bool IsDocumentLinkUpdateRecalc(int iLinkKey)
    {
      if (base.DocumentLinkKey == iLinkKey)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Recalculate for the link update
    /// </summary>
    public override void DocumentLinkUpdateCalc()
    {
      // I find there is no response.
      if (this.DataCondition != E_DataCondition.Ok)
      {
        return;
      }

      // Passing false runs the automatic coordinate calculation instead of reusing stored
      // settings.
      this.PointList = CalcStylusRadius.Calc(this.moMeasureData);
      this.AutoCoordSysSettingExecute(false);
      this.Calculation();
    }

    /// <summary>
    /// Connecting substantive processing
    /// </summary>
    protected sealed override void DocumentLinkUpdateChild(IFormData oLinkForm)
    {
      FormDataContAna oFormDataContAna = (FormDataContAna)oLinkForm;

      // Direct substitution to make a separate calculation
      this.AutoCoordSysInfo.Copy(oFormDataContAna.AutoCoordSysInfo, true);

      // Default Stylus parameters of the linked document You will be inherited
      // Copy parameter when will Redo or Undo.
      this.IsChangeStylusParameter = oLinkForm.IsChangeStylusParameter;

      this.DocumentLinkUpdateOriginal(oFormDataContAna);
    }

    /// <summary>
    /// Connecting substantive processing for each form
    /// </summary>
    protected internal virtual void DocumentLinkUpdateOriginal(FormDataContAna oFormDataContAna)
    {
      // Default It does not make processing of any kind.
    }

    /// <summary>
    /// Automatic plan condition change dialog calls display
    /// </summary>
    public IUndoCommand ShowAutoCoordSysCond()
    {
      AutoCoordSysInfo info = new AutoCoordSysInfo();

      using (FrmAutoCoordSysCond cond = new FrmAutoCoordSysCond())
      {
        cond.InitData(this);

        if (cond.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // GetData fills info and reports whether the change needs a recalculation, which the
          // command then uses.
          bool isRecalc = cond.GetData(info);

          // Cancel and the Redo command instance
          CommandAutoCoordSysControl result = new CommandAutoCoordSysControl(this, info, isRecalc);

          return result;
        }
        else
        {
          return null;
        }
      }
    }

    public bool IsNoData
    {
      get
      {
        // Both no raw data and no calculated data count as no data.
        if (this.DataCondition == E_DataCondition.NoData || this.DataCondition == E_DataCondition.NoCalcData)
        {
          return true;
        }

        return false;
      }
    }
  }
}
