/*
 * Keeps one shared object owning 91 condition objects and one path string; each condition sits in
 * a private field that its property fills with a default on first read, so none is returned as
 * null. Load reads the object through IniFileVersionManager.LoadIniFile from the file named by
 * SystemFileName.ContAnaSystem, makes it the shared instance, then runs CheckData and after it
 * SaveDefault; if any step throws, the shared instance is cleared and the next GetInstance starts
 * from a fresh default object. Save first reassigns 81 members through LoadDefault, then hands the
 * instance to DelaySaveIniFile. UpdateVersion forwards version information to 33 members.
 */
namespace Brasanor.Selrazo.Tims.ContAna
{
    using Brasanor.Selrazo.Tims.ContAna.AsphereNominal;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.AsphereBestFit;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CadConversion;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Collation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItemDual;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ProjectionLengthUnit;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleRadius;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionReverse;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PlaceNumberRoundOff;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationXValueSet;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationZValueSet;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSConstCircle;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.VirtualLine;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CirclePoint;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngle;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngleChange;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointDistance;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.LinePoint;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarDifference;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.StepDiff;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.ProfileLine;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormComposition;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual;
    using Brasanor.Selrazo.Tims.Document.GeneralSetting;
    using Brasanor.Selrazo.Tims.Log;
    using Brasanor.Selrazo.Tims.SerializationTools;
    using Brasanor.Selrazo.Tims.SysCond;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.SysCond.FileName;
    using Brasanor.Selrazo.Tims.SysCond.IniFileVersion;
    using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
    using Brasanor.Selrazo.Tims.DisposeTool;

    /// <summary>
    /// Sealed, so both the object LoadData casts from LoadIniFile, which is given
    /// typeof(ContAnaSystemCond), and the one GetInstance creates are exactly this type and nothing
    /// derived from it.
    /// </summary>
    public sealed class ContAnaSystemCond : DisposableType, IIniFileData
    {
        #region [Class member]

        /// <summary>
        /// The one shared instance: GetInstance creates it on demand, LoadData overwrites it with
        /// the loaded object, and LoadData's finally block sets it back to null whenever loading
        /// does not reach its end.
        /// </summary>
        private static ContAnaSystemCond moInstance; 

        /// <summary>
        /// Every condition field below starts null, since the constructor sets nothing; each one is
        /// filled by its own property on first read, arrives already set from the loaded file, or
        /// is assigned by LoadDefault.
        /// </summary>
        private FormDisplayCond moFormDisplayCond;
        private FormDisplayCollationCond moFormDisplayCollationCond;
        private CalcElementDisplayCond moCalcElementDisplayCond;
        private ElementLabelNameCond moElementLabelNameCond;
        private FrmDataOverviewCond moDataOverviewCond;
        /// <summary>
        /// This field and the next have the same type but are separate slots, so the condition-view
        /// settings and the AI selection settings are two independent objects unless a caller
        /// assigns one object to both.
        /// </summary>
        private FrmConditionviewCond moFrmConditionviewCond;
        private FrmConditionviewCond moFrmAISelectProcess;
        private OperationSettingCond moOperationCond;
        private PlaceNumberRoundOffCond moPlaceNumberRoundOffCond;
        private DisplayItemsInfo moGeneralSettingCond;
        /// <summary>
        /// Shares its type with the dual-probe layout field further down; each holds its own
        /// instance, created separately by its own property.
        /// </summary>
        private GeneralSettingLayoutInfo moGeneralSettingLayoutInfo;
        private AnaResultDispInfo moGeneralSettingAnaResultSettingCond;
        private DisplayItemsDualContInfo moGeneralSettingDualCond;
        private GeneralSettingLayoutInfo moGeneralSettingDualLayoutInfo;
        private PointDefaultCond moPointDefaultCond;
        private RecallElementPointCond moRecallElementPointCond;
        private LinePointCoordinateCond moLinePointCoordinateCond;
        private CirclePointAngleCond moCirclePointAngleCond;
        private InflectionPointDistanceCond moInflectionPointDistanceCond;
        private InflectionPointAngleCond moInflectionPointAngleCond;
        private InflectionPointAngleChangeCond moInflectionPointAngleChangeCond;
        private LineDefaultCond moLineDefaultCond;
        private LineReferenceAxisCond moLineReferenceAxisCond;
        private ParallelLineCond moParallelLineCond;
        private VirtualLineAngleCond moVirtualLineAngleCond;
        private CircleDefaultCond moCircleDefaultCond;
        private CircleRadiusCond moCircleRadiusCond;
        private EllipseDefaultCond moEllipseDefaultCond;
        private DistanceDefaultCond moDistanceDefaultCond;
        private DifferenceDefaultCond moDifferenceDefaultCond;
        private DifferenceARDefaultCond moDifferenceARDefaultCond;
        private StepDiffDefaultCond moStepDiffDefaultCond;
        private AreaDefaultCond moAreaDefaultCond;
        private BallscrewDefaultCond moBallscrewDefaultCond;
        private BSCircleRadiusCond moBSCircleRadiusCond;
        private BSConstCircleArcRadiusCond moBSConstCircleArcRadiusCond;
        private OverPinCond moOverPinCond;
        private CircleCenterPitchDefaultCond moCircleCenterPitchDefaultCond;
        private LinePitchDefaultCond moLinePitchDefaultCond;
        private XAxisPitchDefaultCond moXAxisPitchDefaultCond;
        private CrossAngleDefaultCond moCrossAngleDefaultCond;
        private CoordinateControlDefaultCond moCoordinateControlDefaultCond;
        private ParallelMoveValueSetCond moParallelMoveValueSetCond;
        /// <summary>
        /// Declared as CoordinateAngleCond although its property is named
        /// RotationRelativeAngleCond, which is why LoadDefault calls NewDefault on that type name
        /// rather than on the property.
        /// </summary>
        private CoordinateAngleCond moRotationRelativeAngleCond;
        private RotationXValueSetCond moRotationXValueSetCond;
        private RotationZValueSetCond moRotationZValueSetCond;
        private RotationXZValueSetCond moRotationEqualRatioXZValueSetCond;
        private FormProcessDefaultCond moFormProcessDefaultCond;
        private FormPartialCompositionCond moFormPartialCompositionCond;
        private CalcFormCompositionCond moFormCompositionCond;
        private PartialDeletePatternCond moPartialDeletePatternCond;
        private LeadAngleProjectionCond moLeadAngleProjectionScrewCond;
        private BestFitCond moBestFitCond;
        private AsphereBestFitCond moAsphereBestFitCond;
        private MeasDataToNomDataCond moMeasDataToNomDataCond;
        private SmoothingCond moSmoothingCond;
        private LambdaSFilterCond moLambdaSFilterCond;
        private DirectionReverseCond moDirectionReverseCond; 
        private PolarDevelopCond moPolarDevelopCond;
        private CalcSurfDefaultCond moCalcSurfDefaultCond;
        private CalcSurfDataCond moCalcNormalSurfDataCond;
        private CalcSurfDataNominalCond moCalcSurfDataNominalCond;
        private DualSurfDataCond moDualSurfDataCond;
        private DualSurfDataDefaultCond moDualSurfDataDefaultCond;
        private OperationDefaultCond moOperationDefaultCond;
        private CreateFileDefaultCond moCreateCadFileDefaultCond;
        private CreateFileDefaultCondPolar moCreateCadFileDefaultCondPolar;
        private CreateFileCollationDefaultCond moCreateFileCollationDefaultCond;
        private CreatePolarDefaultCond moCreatePolarDefaultCond;
        private PointARDefaultCond moPointARDefaultCond;
        private AngleRangeCond moAngleRangeCond;
        private FormCollationDefaultCond moFormCollationDefaultCond;
        private BestFitDefaultCond moBestFitDefaultCond;
        private DeviationPointDefaultCond moDeviationPointDefaultCond;
        private ProfileLineDefaultCond moProfileLineCond;
        private DistanceAndRatioDefaultCond moDistanceAndRatioCond;
        private ScrewDiameterDefaultCond moScrewDiameterDefaultCond;
        private FrameContAna moFrameContAna;
        private FrameMeasureInfo moFrameMeasureInfo;
        private FrameCalcResult moFrameCalcResult;
        private FrameCollationResult moFrameCollationResult;
        private CadConversionCond moCadConversionCond;
        private CollationCond moCollationCond;
        private ProjectionLengthUnitCond moProjectionLengthUnitCond;
        private CylinderDataImportCond moCylinderDataImportCond;
        private ContAnaOptionCond moContAnaOptionCond;
        private ToleranceGradeCond moToleranceGradeCond;
        private ContAnaOptionSystemCond moContAnaOptionSystemCond;
        private AsphereNominalCond moAsphereNominalCond;
        private ApplyCalcResultCond moApplyCalcResultCond;
        private AutoCoordSysInfo moAutoCoordSysInfo;

        /// <summary>
        /// Readonly, so the CheckString object lives as long as this instance and only its Data
        /// ever changes; it is built from SystemFileName.UserDataPath() when the instance is
        /// constructed, before any property is read.
        /// </summary>
        private readonly CheckString moCheckAutoCoordBasisPath = new CheckString(SystemFileName.UserDataPath(), 0, 2560);

        /// <summary>
        /// Static and created once for the class; inside a static field initializer
        /// GetCurrentMethod returns the type's static constructor, so DeclaringType is
        /// ContAnaSystemCond. SaveData is its only user in this class.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType)); 

        #endregion

        #region [Public Dispose]

        /// <summary>
        /// 連続測定解析条件のシングルトンを取得します。
        /// </summary>
        public static ContAnaSystemCond GetInstance
        {
            // Creates the shared instance on first use with the private constructor; apart from
            // the object LoadData receives from LoadIniFile, this is the only place in the class
            // where an instance is made.
            get
            {
                // Null both before the first access and after LoadData clears a load that did not
                // finish, so this test is what turns a failed load into a fresh default object.
                if (moInstance == null)
                {
                    // The new instance has every condition field null; each property fills its own
                    // field the first time it is read.
                    moInstance = new ContAnaSystemCond();
                }
                // The same reference is returned until LoadData replaces moInstance, so code that
                // kept a reference from before a successful Load still holds the older object and
                // does not see the loaded values.
                return moInstance;
            }
        }

        /// <summary>
        /// フォーム表示条件
        /// </summary>
        public FormDisplayCond FormDisplayCond
        {
            // Like every condition property in this class, the getter never returns null. This one
            // is validated by CheckData, passed to SaveDefault after a load and replaced by
            // LoadDefault before each save; UpdateVersion does not touch it.
            get
            {
                // The field is null when never read, when the loaded file did not supply it, or
                // when null was assigned through the setter; in each case a default instance from
                // the parameterless constructor is created here and kept for later reads.
                if (moFormDisplayCond == null)
                {
                    moFormDisplayCond = new FormDisplayCond();
                }
                return moFormDisplayCond;
            }
            // Any value is stored as is, including null; after a null assignment the next read
            // creates a fresh default, so the setter can never make the property read as null.
            set { moFormDisplayCond = value; }
        }

        /// <summary>
        /// 図形照合表示条件
        /// </summary>
        public FormDisplayCollationCond FormDisplayCollationCond
        {
            // Validated by CheckData, handed to SaveDefault after a load and replaced through
            // LoadDefault before a save; it is not part of UpdateVersion.
            get
            {
                if (moFormDisplayCollationCond == null)
                {
                    moFormDisplayCollationCond = new FormDisplayCollationCond();
                }
                return moFormDisplayCollationCond;
            }
            set { moFormDisplayCollationCond = value; }
        }

        /// <summary>
        /// 演算要素表示条件
        /// </summary>
        public CalcElementDisplayCond CalcElementDisplayCond
        {
            // Goes through CheckData and SaveDefault during a load and is reset by LoadDefault on
            // each save; UpdateVersion leaves it alone.
            get
            {
                if (moCalcElementDisplayCond == null)
                {
                    moCalcElementDisplayCond = new CalcElementDisplayCond();
                }
                return moCalcElementDisplayCond;
            }
            set { moCalcElementDisplayCond = value; }
        }

        /// <summary>
        /// 要素ラベル名称条件
        /// </summary>
        public ElementLabelNameCond ElementLabelNameCond
        {
            // Same lifecycle as the display conditions above: checked on load, SaveDefault
            // afterwards, replaced by LoadDefault before saving, and no version upgrade step.
            get
            {
                if (moElementLabelNameCond == null)
                {
                    moElementLabelNameCond = new ElementLabelNameCond();
                }
                return moElementLabelNameCond;
            }
            set { moElementLabelNameCond = value; }
        }

        /// <summary>
        /// 個片情報条件
        /// </summary>
        public FrmDataOverviewCond FrmDataOverviewCond
        {
            // Backed by the field moDataOverviewCond, whose name differs from the property. Within
            // this class only CheckData uses it; SaveDefault and LoadDefault skip it, so Save
            // passes on its current object unchanged.
            get
            {
                if (moDataOverviewCond == null)
                {
                    moDataOverviewCond = new FrmDataOverviewCond();
                }
                return moDataOverviewCond;
            }
            set { moDataOverviewCond = value; }
        }

        /// <summary>
        /// 連続測定解析条件エクセル出力表示範囲条件
        /// </summary>
        public FrmConditionviewCond FrmConditionviewCond
        {
            // Validated by CheckData on load but skipped by SaveDefault and LoadDefault, so
            // whatever object it holds is kept across Save.
            get
            {
                if (moFrmConditionviewCond == null)
                {
                    moFrmConditionviewCond = new FrmConditionviewCond();
                }
                return moFrmConditionviewCond;
            }
            set { moFrmConditionviewCond = value; }
        }

        /// <summary>
        /// AI選択処理条件
        /// </summary>
        public FrmConditionviewCond FrmAISelectProcessCond
        {
            // Same type as FrmConditionviewCond but backed by its own field moFrmAISelectProcess.
            // No method of this class checks, resets or upgrades it, so it stays exactly as loaded
            // or as last assigned.
            get
            {
                if (moFrmAISelectProcess == null)
                {
                    moFrmAISelectProcess = new FrmConditionviewCond();
                }
                return moFrmAISelectProcess;
            }
            set { moFrmAISelectProcess = value; }
        }


        /// <summary>
        /// 解析操作部設定条件
        /// </summary>
        public OperationSettingCond OperationCond
        {
            // Checked by CheckData during a load; SaveDefault and LoadDefault do not include it,
            // so a save leaves its object as it is. It is a different member from
            // OperationDefaultCond further down.
            get
            {
                if (moOperationCond == null)
                {
                    moOperationCond = new OperationSettingCond();
                }
                return moOperationCond;
            }
            set { moOperationCond = value; }
        }

        /// <summary>
        /// 桁数丸め条件
        /// </summary>
        public PlaceNumberRoundOffCond PlaceNumberRoundOffCond
        {
            // Only CheckData reaches it in this class; it keeps its current object through Save
            // because LoadDefault does not reassign it.
            get
            {
                if (moPlaceNumberRoundOffCond == null)
                {
                    moPlaceNumberRoundOffCond = new PlaceNumberRoundOffCond();
                }
                return moPlaceNumberRoundOffCond;
            }
            set { moPlaceNumberRoundOffCond = value; }
        }

        /// <summary>
        /// 汎用設定ダイヤログ（表示項目）
        /// </summary>
        public DisplayItemsInfo GeneralSettingCond
        {
            // Validated by CheckData, unlike the layout info that follows; not passed to
            // SaveDefault or LoadDefault, so its object survives a save unchanged.
            get
            {
                if (moGeneralSettingCond == null)
                {
                    moGeneralSettingCond = new DisplayItemsInfo();
                }
                return moGeneralSettingCond;
            }
            set { moGeneralSettingCond = value; }
        }

        /// <summary>
        /// 汎用設定ダイヤログ（表示項目）の位置座標
        /// </summary>
        public GeneralSettingLayoutInfo GeneralSettingLayoutCond
        {
            // Not visited by CheckData, SaveDefault, LoadDefault or UpdateVersion; the object here
            // stays as loaded or as last assigned.
            get
            {
                if (moGeneralSettingLayoutInfo == null)
                {
                    moGeneralSettingLayoutInfo = new GeneralSettingLayoutInfo();
                }
                return moGeneralSettingLayoutInfo;
            }
            set { moGeneralSettingLayoutInfo = value; }
        }

        /// <summary>
        /// 汎用設定ダイアログ（連続測定解析結果文字サイズ）
        /// </summary>
        public AnaResultDispInfo GeneralSettingAnaResultSettingCond
        {
            // CheckData validates it right after the general display and dual display conditions;
            // SaveDefault and LoadDefault leave it out, so Save keeps its current object.
            get
            {
                if (moGeneralSettingAnaResultSettingCond == null)
                {
                    moGeneralSettingAnaResultSettingCond = new AnaResultDispInfo();
                }
                return moGeneralSettingAnaResultSettingCond;
            }
            set { moGeneralSettingAnaResultSettingCond = value; }
        }

        /// <summary>
        /// 汎用設定ダイヤログデュアルプローブ（表示項目）
        /// </summary>
        public DisplayItemsDualContInfo GeneralSettingDualCond
        {
            // Validated by CheckData; excluded from SaveDefault and LoadDefault, so its object is
            // not replaced before saving.
            get
            {
                if (moGeneralSettingDualCond == null)
                {
                    moGeneralSettingDualCond = new DisplayItemsDualContInfo();
                }
                return moGeneralSettingDualCond;
            }
            set { moGeneralSettingDualCond = value; }
        }

        /// <summary>
        /// 汎用設定ダイヤログデュアルプローブ（表示項目）の位置座標
        /// </summary>
        public GeneralSettingLayoutInfo GeneralSettingDualLayoutCond
        {
            // Holds a GeneralSettingLayoutInfo separate from GeneralSettingLayoutCond; none of the
            // four passes in this class touches it, so it stays as loaded or last assigned.
            get
            {
                if (moGeneralSettingDualLayoutInfo == null)
                {
                    moGeneralSettingDualLayoutInfo = new GeneralSettingLayoutInfo();
                }
                return moGeneralSettingDualLayoutInfo;
            }
            set { moGeneralSettingDualLayoutInfo = value; }
        }

        /// <summary>
        /// 点要素演算条件
        /// </summary>
        public PointDefaultCond PointDefaultCond
        {
            // One of the 31 members that go through every pass: CheckData and SaveDefault on load,
            // LoadDefault on save, and UpdateVersion with the version information.
            get
            {
                if (moPointDefaultCond == null)
                {
                    moPointDefaultCond = new PointDefaultCond();
                }
                return moPointDefaultCond;
            }
            set { moPointDefaultCond = value; }
        }

        /// <summary>
        /// 点要素呼出し演算条件
        /// </summary>
        public RecallElementPointCond RecallElementPointCond
        {
            // Checked and given SaveDefault on load, then reset by LoadDefault on save;
            // UpdateVersion does not include it.
            get
            {
                if (moRecallElementPointCond == null)
                {
                    moRecallElementPointCond = new RecallElementPointCond();
                }
                return moRecallElementPointCond;
            }
            set { moRecallElementPointCond = value; }
        }

        /// <summary>
        /// 線上点（座標値）演算条件
        /// </summary>
        public LinePointCoordinateCond LinePointCoordinateCond
        {
            // Same three passes as the recall point condition: CheckData, SaveDefault and
            // LoadDefault, without UpdateVersion.
            get
            {
                if (moLinePointCoordinateCond == null)
                {
                    moLinePointCoordinateCond = new LinePointCoordinateCond();
                }
                return moLinePointCoordinateCond;
            }
            set { moLinePointCoordinateCond = value; }
        }

        /// <summary>
        /// 円周上の角度点演算条件
        /// </summary>
        public CirclePointAngleCond CirclePointAngleCond
        {
            // Validated on load and then given SaveDefault; replaced before each save by
            // LoadDefault; it has no version step.
            get
            {
                if (moCirclePointAngleCond == null)
                {
                    moCirclePointAngleCond = new CirclePointAngleCond();
                }
                return moCirclePointAngleCond;
            }
            set { moCirclePointAngleCond = value; }
        }

        /// <summary>
        /// 変曲点(距離値）演算条件
        /// </summary>
        public InflectionPointDistanceCond InflectionPointDistanceCond
        {
            // Passes through CheckData, SaveDefault and LoadDefault but not through UpdateVersion.
            get
            {
                if (moInflectionPointDistanceCond == null)
                {
                    moInflectionPointDistanceCond = new InflectionPointDistanceCond();
                }
                return moInflectionPointDistanceCond;
            }
            set { moInflectionPointDistanceCond = value; }
        }

        /// <summary>
        /// 変曲点(角度値）演算条件
        /// </summary>
        public InflectionPointAngleCond InflectionPointAngleCond
        {
            // Like the distance variant above: checked, given SaveDefault on load and reset by
            // LoadDefault on save, with no UpdateVersion call.
            get
            {
                if (moInflectionPointAngleCond == null)
                {
                    moInflectionPointAngleCond = new InflectionPointAngleCond();
                }
                return moInflectionPointAngleCond;
            }
            set { moInflectionPointAngleCond = value; }
        }

        /// <summary>
        /// 変曲点距離値差（角度値差）演算条件
        /// </summary>
        public InflectionPointAngleChangeCond InflectionPointAngleChangeCond
        {
            // Checked on load, given SaveDefault afterwards and replaced by LoadDefault; version
            // upgrades do not reach it.
            get
            {
                if (moInflectionPointAngleChangeCond == null)
                {
                    moInflectionPointAngleChangeCond = new InflectionPointAngleChangeCond();
                }
                return moInflectionPointAngleChangeCond;
            }
            set { moInflectionPointAngleChangeCond = value; }
        }

        /// <summary>
        /// 線要素演算条件
        /// </summary>
        public LineDefaultCond LineDefaultCond
        {
            // Receives all four passes, including UpdateVersion, where it follows
            // PointDefaultCond.
            get
            {
                if (moLineDefaultCond == null)
                {
                    moLineDefaultCond = new LineDefaultCond();
                }
                return moLineDefaultCond;
            }
            set { moLineDefaultCond = value; }
        }

        /// <summary>
        /// 線要素演算（基準軸線）条件
        /// </summary>
        public LineReferenceAxisCond LineReferenceAxisCond
        {
            // CheckData, SaveDefault and LoadDefault apply to it; UpdateVersion does not.
            get
            {
                if (moLineReferenceAxisCond == null)
                {
                    moLineReferenceAxisCond = new LineReferenceAxisCond();
                }
                return moLineReferenceAxisCond;
            }
            set { moLineReferenceAxisCond = value; }
        }

        /// <summary>
        /// 仮想線（平行線）演算条件
        /// </summary>
        public ParallelLineCond ParallelLineCond
        {
            // Handled by CheckData and SaveDefault on load and by LoadDefault on save; it receives
            // no version upgrade.
            get
            {
                if (moParallelLineCond == null)
                {
                    moParallelLineCond = new ParallelLineCond();
                }
                return moParallelLineCond;
            }
            set { moParallelLineCond = value; }
        }

        /// <summary>
        /// 仮想線（角度）演算条件
        /// </summary>
        public VirtualLineAngleCond VirtualLineAngleCond
        {
            // Same three passes as the parallel line condition; left out of UpdateVersion.
            get
            {
                if (moVirtualLineAngleCond == null)
                {
                    moVirtualLineAngleCond = new VirtualLineAngleCond();
                }
                return moVirtualLineAngleCond;
            }
            set { moVirtualLineAngleCond = value; }
        }

        /// <summary>
        /// 円要素演算条件
        /// </summary>
        public CircleDefaultCond CircleDefaultCond
        {
            // Takes part in all four passes; UpdateVersion calls it right after LineDefaultCond.
            get
            {
                if (moCircleDefaultCond == null)
                {
                    moCircleDefaultCond = new CircleDefaultCond();
                }
                return moCircleDefaultCond;
            }
            set { moCircleDefaultCond = value; }
        }

        /// <summary>
        /// 円（半径値）演算条件
        /// </summary>
        public CircleRadiusCond CircleRadiusCond
        {
            // Checked and given SaveDefault on load, reset by LoadDefault on save; not upgraded by
            // UpdateVersion, unlike CircleDefaultCond.
            get
            {
                if (moCircleRadiusCond == null)
                {
                    moCircleRadiusCond = new CircleRadiusCond();
                }
                return moCircleRadiusCond;
            }
            set { moCircleRadiusCond = value; }
        }

        /// <summary>
        /// 楕円要素演算条件
        /// </summary>
        public EllipseDefaultCond EllipseDefaultCond
        {
            // All four passes apply to it, including UpdateVersion.
            get
            {
                if (moEllipseDefaultCond == null)
                {
                    moEllipseDefaultCond = new EllipseDefaultCond();
                }
                return moEllipseDefaultCond;
            }
            set { moEllipseDefaultCond = value; }
        }

        /// <summary>
        /// 距離要素演算条件
        /// </summary>
        public DistanceDefaultCond DistanceDefaultCond
        {
            // All four passes apply; UpdateVersion reaches it right after EllipseDefaultCond.
            get
            {
                if (moDistanceDefaultCond == null)
                {
                    moDistanceDefaultCond = new DistanceDefaultCond();
                }
                return moDistanceDefaultCond;
            }
            set { moDistanceDefaultCond = value; }
        }

        /// <summary>
        /// 差分要素演算条件
        /// </summary>
        public DifferenceDefaultCond DifferenceDefaultCond
        {
            // Receives CheckData, SaveDefault, LoadDefault and UpdateVersion.
            get
            {
                if (moDifferenceDefaultCond == null)
                {
                    moDifferenceDefaultCond = new DifferenceDefaultCond();
                }
                return moDifferenceDefaultCond;
            }
            set { moDifferenceDefaultCond = value; }
        }

        /// <summary>
        /// 極座標差分要素演算条件
        /// </summary>
        public DifferenceARDefaultCond DifferenceARDefaultCond
        {
            // All four passes apply, as for DifferenceDefaultCond.
            get
            {
                if (moDifferenceARDefaultCond == null)
                {
                    moDifferenceARDefaultCond = new DifferenceARDefaultCond();
                }
                return moDifferenceARDefaultCond;
            }
            set { moDifferenceARDefaultCond = value; }
        }

        /// <summary>
        /// 段差要素演算条件
        /// </summary>
        public StepDiffDefaultCond StepDiffDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moStepDiffDefaultCond == null)
                {
                    moStepDiffDefaultCond = new StepDiffDefaultCond();
                }
                return moStepDiffDefaultCond;
            }
            set { moStepDiffDefaultCond = value; }
        }

        /// <summary>
        /// 面要素演算条件
        /// </summary>
        public AreaDefaultCond AreaDefaultCond
        {
            // Checked, given SaveDefault, reset by LoadDefault and upgraded by UpdateVersion.
            get
            {
                if (moAreaDefaultCond == null)
                {
                    moAreaDefaultCond = new AreaDefaultCond();
                }
                return moAreaDefaultCond;
            }
            set { moAreaDefaultCond = value; }
        }

        /// <summary>
        /// ボールスクリュー条件
        /// </summary>
        public BallscrewDefaultCond BallscrewDefaultCond
        {
            // All four passes apply, with UpdateVersion calling it after AreaDefaultCond.
            get
            {
                if (moBallscrewDefaultCond == null)
                {
                    moBallscrewDefaultCond = new BallscrewDefaultCond();
                }
                return moBallscrewDefaultCond;
            }
            set { moBallscrewDefaultCond = value; }
        }

        /// <summary>
        /// ボールスクリュー トルク（円半径）条件
        /// </summary>
        public BSCircleRadiusCond BSCircleRadiusCond
        {
            // Checked and given SaveDefault on load, replaced by LoadDefault on save; it gets no
            // UpdateVersion call, unlike BallscrewDefaultCond.
            get
            {
                if (moBSCircleRadiusCond == null)
                {
                    moBSCircleRadiusCond = new BSCircleRadiusCond();
                }
                return moBSCircleRadiusCond;
            }
            set { moBSCircleRadiusCond = value; }
        }

        /// <summary>
        /// ボールスクリュートルク 等円 （ベアリング中心円弧（円半径）演算）条件
        /// </summary>
        public BSConstCircleArcRadiusCond BSConstCircleArcRadiusCond
        {
            // CheckData, SaveDefault and LoadDefault apply; UpdateVersion does not.
            get
            {
                if (moBSConstCircleArcRadiusCond == null)
                {
                    moBSConstCircleArcRadiusCond = new BSConstCircleArcRadiusCond();
                }
                return moBSConstCircleArcRadiusCond;
            }
            set { moBSConstCircleArcRadiusCond = value; }
        }

        /// <summary>
        /// オーバーピン（大径）直径条件
        /// </summary>
        public OverPinCond OverPinCond
        {
            // Same three passes as the ballscrew radius conditions above; it is not upgraded.
            get
            {
                if (moOverPinCond == null)
                {
                    moOverPinCond = new OverPinCond();
                }
                return moOverPinCond;
            }
            set { moOverPinCond = value; }
        }

        /// <summary>
        /// 円中心ピッチ条件
        /// </summary>
        public CircleCenterPitchDefaultCond CircleCenterPitchDefaultCond
        {
            // All four passes apply; UpdateVersion handles it second, right after
            // FrameMeasureInfo.
            get
            {
                if (moCircleCenterPitchDefaultCond == null)
                {
                    moCircleCenterPitchDefaultCond = new CircleCenterPitchDefaultCond();
                }
                return moCircleCenterPitchDefaultCond;
            }
            set { moCircleCenterPitchDefaultCond = value; }
        }

        /// <summary>
        /// 線ピッチ条件
        /// </summary>
        public LinePitchDefaultCond LinePitchDefaultCond
        {
            // All four passes apply; it is third in UpdateVersion.
            get
            {
                if (moLinePitchDefaultCond == null)
                {
                    moLinePitchDefaultCond = new LinePitchDefaultCond();
                }
                return moLinePitchDefaultCond;
            }
            set { moLinePitchDefaultCond = value; }
        }

        /// <summary>
        /// X軸ピッチ条件
        /// </summary>
        public XAxisPitchDefaultCond XAxisPitchDefaultCond
        {
            // CheckData does not visit it; SaveDefault, LoadDefault and UpdateVersion do.
            get
            {
                if (moXAxisPitchDefaultCond == null)
                {
                    moXAxisPitchDefaultCond = new XAxisPitchDefaultCond();
                }
                return moXAxisPitchDefaultCond;
            }
            set { moXAxisPitchDefaultCond = value; }
        }

        /// <summary>
        /// 交差角演算条件
        /// </summary>
        public CrossAngleDefaultCond CrossAngleDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moCrossAngleDefaultCond == null)
                {
                    moCrossAngleDefaultCond = new CrossAngleDefaultCond();
                }
                return moCrossAngleDefaultCond;
            }
            set { moCrossAngleDefaultCond = value; }
        }

        /// <summary>
        /// 座標系操作演算条件
        /// </summary>
        public CoordinateControlDefaultCond CoordinateControlDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moCoordinateControlDefaultCond == null)
                {
                    moCoordinateControlDefaultCond = new CoordinateControlDefaultCond();
                }
                return moCoordinateControlDefaultCond;
            }
            set { moCoordinateControlDefaultCond = value; }
        }

        /// <summary>
        /// 平行移動値演算条件
        /// </summary>
        public ParallelMoveValueSetCond ParallelMoveValueSetCond
        {
            // Checked and given SaveDefault on load, replaced by LoadDefault on save; no version
            // upgrade.
            get
            {
                if (moParallelMoveValueSetCond == null)
                {
                    moParallelMoveValueSetCond = new ParallelMoveValueSetCond();
                }
                return moParallelMoveValueSetCond;
            }
            set { moParallelMoveValueSetCond = value; }
        }

        /// <summary>
        /// 回転移動値（挟角）演算条件
        /// </summary>
        public CoordinateAngleCond RotationRelativeAngleCond
        {
            // Typed CoordinateAngleCond; goes through CheckData, SaveDefault and LoadDefault,
            // where LoadDefault takes its replacement from CoordinateAngleCond.NewDefault.
            get
            {
                if (moRotationRelativeAngleCond == null)
                {
                    moRotationRelativeAngleCond = new CoordinateAngleCond();
                }
                return moRotationRelativeAngleCond;
            }
            set { moRotationRelativeAngleCond = value; }
        }

        /// <summary>
        /// 回転移動値（X値）演算条件
        /// </summary>
        public RotationXValueSetCond RotationXValueSetCond
        {
            // Three passes apply: CheckData, SaveDefault and LoadDefault; it is not in
            // UpdateVersion.
            get
            {
                if (moRotationXValueSetCond == null)
                {
                    moRotationXValueSetCond = new RotationXValueSetCond();
                }
                return moRotationXValueSetCond;
            }
            set { moRotationXValueSetCond = value; }
        }

        /// <summary>
        /// 回転移動値（Z値）演算条件
        /// </summary>
        public RotationZValueSetCond RotationZValueSetCond
        {
            // Same three passes as the X value condition, without UpdateVersion.
            get
            {
                if (moRotationZValueSetCond == null)
                {
                    moRotationZValueSetCond = new RotationZValueSetCond();
                }
                return moRotationZValueSetCond;
            }
            set { moRotationZValueSetCond = value; }
        }

        /// <summary>
        /// 回転移動値（X,Z値=1:1）演算条件
        /// </summary>
        public RotationXZValueSetCond RotationEqualRatioXZValueSetCond
        {
            // Typed RotationXZValueSetCond; checked, given SaveDefault and replaced by
            // LoadDefault; it is not upgraded.
            get
            {
                if (moRotationEqualRatioXZValueSetCond == null)
                {
                    moRotationEqualRatioXZValueSetCond = new RotationXZValueSetCond();
                }
                return moRotationEqualRatioXZValueSetCond;
            }
            set { moRotationEqualRatioXZValueSetCond = value; }
        }

        /// <summary>
        /// 形状演算条件
        /// </summary>
        public FormProcessDefaultCond FormProcessDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moFormProcessDefaultCond == null)
                {
                    moFormProcessDefaultCond = new FormProcessDefaultCond();
                }
                return moFormProcessDefaultCond;
            }
            set { moFormProcessDefaultCond = value; }
        }

        /// <summary>
        /// 部分合成条件
        /// </summary>
        public FormPartialCompositionCond FormPartialCompositionCond
        {
            // Checked, given SaveDefault and replaced by LoadDefault; no UpdateVersion call.
            get
            {
                if (moFormPartialCompositionCond == null)
                {
                    moFormPartialCompositionCond = new FormPartialCompositionCond();
                }
                return moFormPartialCompositionCond;
            }
            set { moFormPartialCompositionCond = value; }
        }

        /// <summary>
        /// 形状の合成条件
        /// </summary>
        public CalcFormCompositionCond FormCompositionCond
        {
            // Typed CalcFormCompositionCond; three passes apply, with LoadDefault calling
            // NewDefault on that type.
            get
            {
                if (moFormCompositionCond == null)
                {
                    moFormCompositionCond = new CalcFormCompositionCond();
                }
                return moFormCompositionCond;
            }
            set { moFormCompositionCond = value; }
        }

        /// <summary>
        /// 部分削除設定条件
        /// </summary>
        public PartialDeletePatternCond PartialDeletePatternCond
        {
            // Checked, given SaveDefault and reset on save; not upgraded.
            get
            {
                if (moPartialDeletePatternCond == null)
                {
                    moPartialDeletePatternCond = new PartialDeletePatternCond();
                }
                return moPartialDeletePatternCond;
            }
            set { moPartialDeletePatternCond = value; }
        }

        /// <summary>
        /// ねじれ投影条件
        /// </summary>
        public LeadAngleProjectionCond LeadAngleProjectionScrewCond
        {
            // Typed LeadAngleProjectionCond; CheckData, SaveDefault and LoadDefault apply,
            // UpdateVersion does not.
            get
            {
                if (moLeadAngleProjectionScrewCond == null)
                {
                    moLeadAngleProjectionScrewCond = new LeadAngleProjectionCond();
                }
                return moLeadAngleProjectionScrewCond;
            }
            set { moLeadAngleProjectionScrewCond = value; }
        }

        /// <summary>
        /// ベストフィット条件
        /// </summary>
        public BestFitCond BestFitCond
        {
            // A separate member from BestFitDefaultCond further down, which has its own field and
            // also receives UpdateVersion; this one gets only the three load and save passes.
            get
            {
                if (moBestFitCond == null)
                {
                    moBestFitCond = new BestFitCond();
                }
                return moBestFitCond;
            }
            set { moBestFitCond = value; }
        }

        /// <summary>
        /// 非球面ベストフィット条件
        /// </summary>
        public AsphereBestFitCond AsphereBestFitCond
        {
            // Checked, given SaveDefault and replaced by LoadDefault; not upgraded.
            get
            {
                if (moAsphereBestFitCond == null)
                {
                    moAsphereBestFitCond = new AsphereBestFitCond();
                }
                return moAsphereBestFitCond;
            }
            set { moAsphereBestFitCond = value; }
        }

        /// <summary>
        /// 実測データ取込条件
        /// </summary>
        public MeasDataToNomDataCond MeasDataToNomDataCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moMeasDataToNomDataCond == null)
                {
                    moMeasDataToNomDataCond = new MeasDataToNomDataCond();
                }
                return moMeasDataToNomDataCond;
            }
            set { moMeasDataToNomDataCond = value; }
        }

        /// <summary>
        /// 平滑化条件
        /// </summary>
        public SmoothingCond SmoothingCond
        {
            // CheckData, SaveDefault and LoadDefault apply; no version step.
            get
            {
                if (moSmoothingCond == null)
                {
                    moSmoothingCond = new SmoothingCond();
                }
                return moSmoothingCond;
            }
            set { moSmoothingCond = value; }
        }

        /// <summary>
        /// ラムダSフィルター条件
        /// </summary>
        public LambdaSFilterCond LambdaSFilterCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moLambdaSFilterCond == null)
                {
                    moLambdaSFilterCond = new LambdaSFilterCond();
                }
                return moLambdaSFilterCond;
            }
            set { moLambdaSFilterCond = value; }
        }

        /// <summary>
        /// y軸情報反転条件
        /// </summary>
        public DirectionReverseCond DirectionReverseCond
        {
            // Checked on load, given SaveDefault, reset before each save; not upgraded.
            get
            {
                if (moDirectionReverseCond == null)
                {
                    moDirectionReverseCond = new DirectionReverseCond();
                }
                return moDirectionReverseCond;
            }
            set { moDirectionReverseCond = value; }
        }

        /// <summary>
        /// 形状展開条件
        /// </summary>
        public PolarDevelopCond PolarDevelopCond
        {
            // Three passes, with no UpdateVersion call.
            get
            {
                if (moPolarDevelopCond == null)
                {
                    moPolarDevelopCond = new PolarDevelopCond();
                }
                return moPolarDevelopCond;
            }
            set { moPolarDevelopCond = value; }
        }

        /// <summary>
        /// 面データ受け渡し演算条件
        /// </summary>
        public CalcSurfDefaultCond CalcSurfDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moCalcSurfDefaultCond == null)
                {
                    moCalcSurfDefaultCond = new CalcSurfDefaultCond();
                }
                return moCalcSurfDefaultCond;
            }
            set { moCalcSurfDefaultCond = value; }
        }

        /// <summary>
        /// 通常演算の面データ受け渡し演算条件
        /// </summary>
        public CalcSurfDataCond CalcNormalSurfDataCond
        {
            // Typed CalcSurfDataCond; unlike CalcSurfDataNominalCond, it receives UpdateVersion as
            // well as the other three passes.
            get
            {
                if (moCalcNormalSurfDataCond == null)
                {
                    moCalcNormalSurfDataCond = new CalcSurfDataCond();
                }
                return moCalcNormalSurfDataCond;
            }
            set { moCalcNormalSurfDataCond = value; }
        }

        /// <summary>
        /// 公称値取込演算の面データ受け渡し演算条件
        /// </summary>
        public CalcSurfDataNominalCond CalcSurfDataNominalCond
        {
            // Checked, given SaveDefault and replaced by LoadDefault; no UpdateVersion.
            get
            {
                if (moCalcSurfDataNominalCond == null)
                {
                    moCalcSurfDataNominalCond = new CalcSurfDataNominalCond();
                }
                return moCalcSurfDataNominalCond;
            }
            set { moCalcSurfDataNominalCond = value; }
        }

        /// <summary>
        /// デュアルプローブ演算面データ受け渡し演算条件
        /// </summary>
        public DualSurfDataCond DualSurfDataCond
        {
            // Three passes apply; its sibling DualSurfDataDefaultCond additionally receives
            // UpdateVersion.
            get
            {
                if (moDualSurfDataCond == null)
                {
                    moDualSurfDataCond = new DualSurfDataCond();
                }
                return moDualSurfDataCond;
            }
            set { moDualSurfDataCond = value; }
        }

        /// <summary>
        /// デュアルプローブ面データ受け渡し演算条件
        /// </summary>
        public DualSurfDataDefaultCond DualSurfDataDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moDualSurfDataDefaultCond == null)
                {
                    moDualSurfDataDefaultCond = new DualSurfDataDefaultCond();
                }
                return moDualSurfDataDefaultCond;
            }
            set { moDualSurfDataDefaultCond = value; }
        }

        /// <summary>
        /// 操作演算条件
        /// </summary>
        public OperationDefaultCond OperationDefaultCond
        {
            // All four passes apply. It is separate from OperationCond, which holds an
            // OperationSettingCond in its own field.
            get
            {
                if (moOperationDefaultCond == null)
                {
                    moOperationDefaultCond = new OperationDefaultCond();
                }
                return moOperationDefaultCond;
            }
            set { moOperationDefaultCond = value; }
        }

        /// <summary>
        /// Cadファイル作成演算条件
        /// </summary>
        public CreateFileDefaultCond CreateCadFileDefaultCond
        {
            // Typed CreateFileDefaultCond; all four passes apply.
            get
            {
                if (moCreateCadFileDefaultCond == null)
                {
                    moCreateCadFileDefaultCond = new CreateFileDefaultCond();
                }
                return moCreateCadFileDefaultCond;
            }
            set { moCreateCadFileDefaultCond = value; }
        }

        /// <summary>
        /// Cadファイル作成演算（極座標）条件
        /// </summary>
        public CreateFileDefaultCondPolar CreateCadFileDefaultCondPolar
        {
            // Typed CreateFileDefaultCondPolar; all four passes apply.
            get
            {
                if (moCreateCadFileDefaultCondPolar == null)
                {
                    moCreateCadFileDefaultCondPolar = new CreateFileDefaultCondPolar();
                }
                return moCreateCadFileDefaultCondPolar;
            }
            set { moCreateCadFileDefaultCondPolar = value; }
        }

        /// <summary>
        /// Cadファイル作成演算条件(図形照合）
        /// </summary>
        public CreateFileCollationDefaultCond CreateFileCollationDefaultCond
        {
            // CheckData does not visit it; SaveDefault, LoadDefault and UpdateVersion do.
            get
            {
                if (moCreateFileCollationDefaultCond == null)
                {
                    moCreateFileCollationDefaultCond = new CreateFileCollationDefaultCond();
                }
                return moCreateFileCollationDefaultCond;
            }
            set { moCreateFileCollationDefaultCond = value; }
        }

        /// <summary>
        /// 図形展開演算条件
        /// </summary>
        public CreatePolarDefaultCond CreatePolarDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moCreatePolarDefaultCond == null)
                {
                    moCreatePolarDefaultCond = new CreatePolarDefaultCond();
                }
                return moCreatePolarDefaultCond;
            }
            set { moCreatePolarDefaultCond = value; }
        }

        /// <summary>
        /// 極座標系 点要素演算条件
        /// </summary>
        public PointARDefaultCond PointARDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moPointARDefaultCond == null)
                {
                    moPointARDefaultCond = new PointARDefaultCond();
                }
                return moPointARDefaultCond;
            }
            set { moPointARDefaultCond = value; }
        }

        /// <summary>
        /// 極座標系 角度範囲
        /// </summary>
        public AngleRangeCond AngleRangeCond
        {
            // Checked, given SaveDefault and replaced by LoadDefault; not upgraded.
            get
            {
                if (moAngleRangeCond == null)
                {
                    moAngleRangeCond = new AngleRangeCond();
                }
                return moAngleRangeCond;
            }
            set { moAngleRangeCond = value; }
        }

        /// <summary>
        /// 図形照合演算条件
        /// </summary>
        public FormCollationDefaultCond FormCollationDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moFormCollationDefaultCond == null)
                {
                    moFormCollationDefaultCond = new FormCollationDefaultCond();
                }
                return moFormCollationDefaultCond;
            }
            set { moFormCollationDefaultCond = value; }
        }

        /// <summary>
        /// 図形照合 ベストフィット演算条件
        /// </summary>
        public BestFitDefaultCond BestFitDefaultCond
        {
            // All four passes apply; BestFitCond is the other, separate best-fit slot.
            get
            {
                if (moBestFitDefaultCond == null)
                {
                    moBestFitDefaultCond = new BestFitDefaultCond();
                }
                return moBestFitDefaultCond;
            }
            set { moBestFitDefaultCond = value; }
        }

        /// <summary>
        /// 偏差点演算条件
        /// </summary>
        public DeviationPointDefaultCond DeviationPointDefaultCond
        {
            // All four passes apply to it.
            get
            {
                if (moDeviationPointDefaultCond == null)
                {
                    moDeviationPointDefaultCond = new DeviationPointDefaultCond();
                }
                return moDeviationPointDefaultCond;
            }
            set { moDeviationPointDefaultCond = value; }
        }

        /// <summary>
        /// 線プロフィール演算条件
        /// </summary>
        public ProfileLineDefaultCond ProfileLineCond
        {
            // Typed ProfileLineDefaultCond; all four passes apply.
            get
            {
                if (moProfileLineCond == null)
                {
                    moProfileLineCond = new ProfileLineDefaultCond();
                }
                return moProfileLineCond;
            }
            set { moProfileLineCond = value; }
        }

        /// <summary>
        /// 距離比演算条件
        /// </summary>
        public DistanceAndRatioDefaultCond DistanceAndRatioCond
        {
            // Typed DistanceAndRatioDefaultCond; all four passes apply.
            get
            {
                if (moDistanceAndRatioCond == null)
                {
                    moDistanceAndRatioCond = new DistanceAndRatioDefaultCond();
                }
                return moDistanceAndRatioCond;
            }
            set { moDistanceAndRatioCond = value; }
        }

        /// <summary>
        /// ねじ径演算条件
        /// </summary>
        public ScrewDiameterDefaultCond ScrewDiameterCond
        {
            // Typed ScrewDiameterDefaultCond; all four passes apply, and it is the last member
            // UpdateVersion calls.
            get
            {
                if (moScrewDiameterDefaultCond == null)
                {
                    moScrewDiameterDefaultCond = new ScrewDiameterDefaultCond();
                }
                return moScrewDiameterDefaultCond;
            }
            set { moScrewDiameterDefaultCond = value; }
        }

        /// <summary>
        /// 連続測定解析　フレーム情報
        /// </summary>
        public FrameContAna FrameContAna
        {
            // All four passes apply; it is fourth in UpdateVersion.
            get
            {
                if (moFrameContAna == null)
                {
                    moFrameContAna = new FrameContAna();
                }
                return moFrameContAna;
            }
            set { moFrameContAna = value; }
        }

        /// <summary>
        /// 要素情報フレーム情報
        /// </summary>
        public FrameMeasureInfo FrameMeasureInfo
        {
            // All four passes apply; UpdateVersion calls it first.
            get
            {
                if (moFrameMeasureInfo == null)
                {
                    moFrameMeasureInfo = new FrameMeasureInfo();
                }
                return moFrameMeasureInfo;
            }
            set { moFrameMeasureInfo = value; }
        }

        /// <summary>
        /// 演算結果フレーム情報
        /// </summary>
        public FrameCalcResult FrameCalcResult
        {
            // Checked, given SaveDefault and reset by LoadDefault; not upgraded.
            get
            {
                if (moFrameCalcResult == null)
                {
                    moFrameCalcResult = new FrameCalcResult();
                }
                return moFrameCalcResult;
            }
            set { moFrameCalcResult = value; }
        }

        /// <summary>
        /// 照合結果フレーム情報
        /// </summary>
        public FrameCollationResult FrameCollationResult
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moFrameCollationResult == null)
                {
                    moFrameCollationResult = new FrameCollationResult();
                }
                return moFrameCollationResult;
            }
            set { moFrameCollationResult = value; }
        }

        /// <summary>
        /// cad変換条件（定形データ→不定形データ）
        /// </summary>
        public CadConversionCond CadConversionCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moCadConversionCond == null)
                {
                    moCadConversionCond = new CadConversionCond();
                }
                return moCadConversionCond;
            }
            set { moCadConversionCond = value; }
        }

        /// <summary>
        /// 図形照合条件
        /// </summary>
        public CollationCond CollationCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moCollationCond == null)
                {
                    moCollationCond = new CollationCond();
                }
                return moCollationCond;
            }
            set { moCollationCond = value; }
        }

        /// <summary>
        /// 距離/投影長単位
        /// </summary>
        public ProjectionLengthUnitCond ProjectionLengthUnitCond
        {
            // Checked, given SaveDefault and replaced by LoadDefault; no version step.
            get
            {
                if (moProjectionLengthUnitCond == null)
                {
                    moProjectionLengthUnitCond = new ProjectionLengthUnitCond();
                }
                return moProjectionLengthUnitCond;
            }
            set { moProjectionLengthUnitCond = value; }
        }

        /// <summary>
        /// 円筒軸用データ取込条件設定
        /// </summary>
        public CylinderDataImportCond CylinderDataImportCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moCylinderDataImportCond == null)
                {
                    moCylinderDataImportCond = new CylinderDataImportCond();
                }
                return moCylinderDataImportCond;
            }
            set { moCylinderDataImportCond = value; }
        }

        /// <summary>
        /// オプション設定ダイアログ
        /// </summary>
        public ContAnaOptionCond ContAnaOptionCond
        {
            // Three passes apply; the separate ContAnaOptionSystemCond has its own field and gets
            // the same three.
            get
            {
                if (moContAnaOptionCond == null)
                {
                    moContAnaOptionCond = new ContAnaOptionCond();
                }
                return moContAnaOptionCond;
            }
            set { moContAnaOptionCond = value; }
        }

        /// <summary>
        /// 等級
        /// </summary>
        public ToleranceGradeCond ToleranceGradeCond
        {
            // Checked, given SaveDefault and replaced by LoadDefault; not upgraded.
            get
            {
                if (moToleranceGradeCond == null)
                {
                    moToleranceGradeCond = new ToleranceGradeCond();
                }
                return moToleranceGradeCond;
            }
            set { moToleranceGradeCond = value; }
        }

        /// <summary>
        /// 連続測定解析　オプションシステム条件
        /// </summary>
        public ContAnaOptionSystemCond ContAnaOptionSystemCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moContAnaOptionSystemCond == null)
                {
                    moContAnaOptionSystemCond = new ContAnaOptionSystemCond();
                }
                return moContAnaOptionSystemCond;
            }
            set { moContAnaOptionSystemCond = value; }
        }

        /// <summary>
        /// 非球面公称データ比較除外条件ダイアログ
        /// </summary>
        public AsphereNominalCond AsphereNominalCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moAsphereNominalCond == null)
                {
                    moAsphereNominalCond = new AsphereNominalCond();
                }
                return moAsphereNominalCond;
            }
            set { moAsphereNominalCond = value; }
        }

        /// <summary>
        /// 解析結果反映条件ダイヤログ
        /// </summary>
        public ApplyCalcResultCond ApplyCalcResultCond
        {
            // Three passes without UpdateVersion.
            get
            {
                if (moApplyCalcResultCond == null)
                {
                    moApplyCalcResultCond = new ApplyCalcResultCond();
                }
                return moApplyCalcResultCond;
            }
            set { moApplyCalcResultCond = value; }
        }

        /// <summary>
        /// 自動座標系データ情報条件
        /// </summary>
        public AutoCoordSysInfo AutoCoordSysInfo
        {
            // The last member of CheckData, SaveDefault and LoadDefault; not upgraded. It is
            // separate from AutoCoordBasisPath, a string that none of those three passes handles.
            get
            {
                if (moAutoCoordSysInfo == null)
                {
                    moAutoCoordSysInfo = new AutoCoordSysInfo();
                }
                return moAutoCoordSysInfo;
            }
            set { moAutoCoordSysInfo = value; }
        }

        /// <summary>
        /// 連続測定解析 自動座標系データ情報
        /// </summary>
        public string AutoCoordBasisPath
        {
            // No lazy creation is needed: the CheckString is made with the object, so this reads
            // its Data directly. None of CheckData, SaveDefault, LoadDefault or UpdateVersion
            // touches this value.
            get
            {
                return moCheckAutoCoordBasisPath.Data;
            }
            set
            {
                // Any check or limit on the path belongs to CheckString's Data setter; this
                // property adds none of its own.
                moCheckAutoCoordBasisPath.Data = value;
            }
        }

        #endregion


        #region [Public Method]

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private ContAnaSystemCond()
        {
        }

        /// <summary>
        /// 制御クラス用システム情報の読み込みを行います。
        /// </summary>
        internal static void Load()
        {
            // Save asks SystemFileName.ContAnaSystem() for its file name too, so loading and
            // saving address the same file.
            string sFileName = SystemFileName.ContAnaSystem();
            try
            {
                LoadData(sFileName);
            }
            catch (TimsException eTimsException)
            {
                // A TimsException from LoadData is shown through ShowMessage and not rethrown, so
                // Load returns normally; LoadData has already cleared moInstance by then, and the
                // next GetInstance hands out a fresh object whose members are all lazy defaults.
                IniFileVersionManager.ShowMessage(eTimsException);
            }
        }

        /// <summary>
        /// 制御クラス用システム情報の読み込みを行います。
        /// </summary>
        /// <param name="sFileName"></param>
        private static void LoadData(string sFileName)
        {
            // Set only after all three steps below have returned, so the finally block can tell a
            // complete load from one that threw part way.
            bool blLoadSuccess = false;

            try
            {
                // The loaded object becomes the shared instance at once, before any checks, so
                // during CheckData and SaveDefault GetInstance already returns it; if a later step
                // throws, the finally block removes it again.
                moInstance = (ContAnaSystemCond)IniFileVersionManager.LoadIniFile(sFileName, typeof(ContAnaSystemCond));

                // Each member's CheckData runs through its getter, so a member the file did not
                // supply is checked as a default object; SaveDefault follows and works on the
                // members as CheckData left them.
                moInstance.CheckData();
                // Reached only if every CheckData call returned; an exception from any one
                // member's check skips SaveDefault for all members.
                moInstance.SaveDefault();
                // Last statement of the try, so any exception above leaves the flag false.
                blLoadSuccess = true;
            }
            catch (TimsXmlSerializerException e)
            {
                // The serializer failure is rewrapped under code E0101000 with the original as
                // inner exception; the next two handlers use the same code, so the code alone does
                // not say which of the three failures occurred.
                throw new TimsErrorException("E0101000", e);
            }
            catch (TimsErrorException e)
            {
                // A TimsErrorException from loading or checking is wrapped again in a new
                // TimsErrorException under the same code, so the original becomes the inner
                // exception.
                throw new TimsErrorException("E0101000", e);
            }
            catch (CheckFontException e)
            {
                // Font check failures raised during loading or checking join the same E0101000
                // path.
                throw new TimsErrorException("E0101000", e);
            }
            catch (IniFileLoadSaveException)
            {
            }
            finally
            {
                // Runs on every exit. An IniFileLoadSaveException is caught by the empty handler
                // above and produces no message at all, while exception types not named above pass
                // on to the caller; in both cases the flag is still false here.
                if (!blLoadSuccess)
                {
                    // Drops the whole loaded object, not only the member that failed. Example: if
                    // the file loads but one member's CheckData throws CheckFontException, the
                    // rethrown E0101000 error leaves moInstance null and every member starts again
                    // from its default on the next GetInstance.
                    moInstance = null;
                }
            }
        }

        /// <summary>
        /// 制御クラス用システム情報の保存をを行います。
        /// </summary>
        internal static void Save()
        {
            // Same file name source as Load, so a save overwrites the file Load reads.
            string sFileName = SystemFileName.ContAnaSystem();
            try
            {
                SaveData(sFileName);
            }
            catch (TimsException eTimsException)
            {
                // A TimsException from SaveData, such as the E0101001 wrapper, is shown through
                // ShowMessage and not rethrown, so Save returns normally.
                IniFileVersionManager.ShowMessage(eTimsException);
            }
        }

        /// <summary>
        /// 制御クラス用システム情報の保存をを行います。
        /// </summary>
        /// <param name="sFileName"></param>
        private static void SaveData(string sFileName)
        {
            // An IniFileLoadSaveException inside this block is swallowed by the empty handler
            // below, so neither a message nor the finish log line appears for it.
            try
            {
                // Debug logging brackets the save; the finish line is written only when both calls
                // in between return.
                moTimsLog.Debug("Start saving " + sFileName);
                // GetInstance creates the instance if none exists, for example after a failed
                // load, so a save always has an object to pass on. LoadDefault reassigns 81
                // members first; the ten conditions outside its list and AutoCoordBasisPath go to
                // the save with their current values.
                GetInstance.LoadDefault();
                // The shared instance itself is passed, after LoadDefault has run on it.
                IniFileVersionManager.DelaySaveIniFile(sFileName, GetInstance);
                moTimsLog.Debug("Finished saving " + sFileName);
            }
            catch (TimsXmlSerializerException e)
            {
                // A serialization failure on save uses code E0101001, distinct from the E0101000
                // used on load.
                throw new TimsErrorException("E0101001", e);
            }
            catch (IniFileLoadSaveException)
            {
            }
        }

        /// <summary>
        /// ファイルより読み込んだ、ｰシステム情報のチェックを行います。
        /// </summary>
        private void CheckData()
        {
            // Calls run one after another through the property getters, so each member exists
            // before its own check. The first call that throws stops the rest, and the exception
            // travels up to LoadData. In total 86 members are visited here, more than the 81 that
            // SaveDefault and LoadDefault handle.
            FormDisplayCond.CheckData();
            FormDisplayCollationCond.CheckData();
            CalcElementDisplayCond.CheckData();
            ElementLabelNameCond.CheckData();
            FrmDataOverviewCond.CheckData();
            FrmConditionviewCond.CheckData();
            OperationCond.CheckData();
            PlaceNumberRoundOffCond.CheckData();
            // The general setting display items, dual display items and result settings are
            // checked here; the two layout infos are not among these calls.
            GeneralSettingCond.CheckData();
            GeneralSettingDualCond.CheckData();
            GeneralSettingAnaResultSettingCond.CheckData();
            // From here on the calls follow the field declaration order, with
            // XAxisPitchDefaultCond and CreateFileCollationDefaultCond not among them.
            PointDefaultCond.CheckData();
            RecallElementPointCond.CheckData();
            LinePointCoordinateCond.CheckData();
            CirclePointAngleCond.CheckData();
            InflectionPointDistanceCond.CheckData();
            InflectionPointAngleCond.CheckData();
            InflectionPointAngleChangeCond.CheckData();
            LineDefaultCond.CheckData();
            LineReferenceAxisCond.CheckData();
            ParallelLineCond.CheckData();
            VirtualLineAngleCond.CheckData();
            CircleDefaultCond.CheckData();
            CircleRadiusCond.CheckData();
            EllipseDefaultCond.CheckData();
            DistanceDefaultCond.CheckData();
            DifferenceDefaultCond.CheckData();
            DifferenceARDefaultCond.CheckData();
            StepDiffDefaultCond.CheckData();
            AreaDefaultCond.CheckData();
            BallscrewDefaultCond.CheckData();
            BSCircleRadiusCond.CheckData();
            BSConstCircleArcRadiusCond.CheckData();
            OverPinCond.CheckData();
            CircleCenterPitchDefaultCond.CheckData();
            LinePitchDefaultCond.CheckData();
            CrossAngleDefaultCond.CheckData();
            CoordinateControlDefaultCond.CheckData();
            ParallelMoveValueSetCond.CheckData();
            RotationRelativeAngleCond.CheckData();
            RotationXValueSetCond.CheckData();
            RotationZValueSetCond.CheckData();
            RotationEqualRatioXZValueSetCond.CheckData();
            FormProcessDefaultCond.CheckData();
            FormPartialCompositionCond.CheckData();
            FormCompositionCond.CheckData();
            PartialDeletePatternCond.CheckData();
            LeadAngleProjectionScrewCond.CheckData();
            BestFitCond.CheckData();
            AsphereBestFitCond.CheckData();
            MeasDataToNomDataCond.CheckData();
            SmoothingCond.CheckData();
            LambdaSFilterCond.CheckData();
            DirectionReverseCond.CheckData();
            PolarDevelopCond.CheckData();
            CalcSurfDefaultCond.CheckData();
            CalcNormalSurfDataCond.CheckData();
            CalcSurfDataNominalCond.CheckData();
            DualSurfDataCond.CheckData();
            DualSurfDataDefaultCond.CheckData();
            OperationDefaultCond.CheckData();
            CreateCadFileDefaultCond.CheckData();
            CreateCadFileDefaultCondPolar.CheckData();
            CreatePolarDefaultCond.CheckData();
            PointARDefaultCond.CheckData();
            AngleRangeCond.CheckData();
            FormCollationDefaultCond.CheckData();
            BestFitDefaultCond.CheckData();
            DeviationPointDefaultCond.CheckData();
            ProfileLineCond.CheckData();
            DistanceAndRatioCond.CheckData();
            ScrewDiameterCond.CheckData();
            FrameContAna.CheckData();
            FrameMeasureInfo.CheckData();
            FrameCalcResult.CheckData();
            FrameCollationResult.CheckData();
            CadConversionCond.CheckData();
            CollationCond.CheckData();
            ProjectionLengthUnitCond.CheckData();
            CylinderDataImportCond.CheckData();
            ContAnaOptionCond.CheckData();
            ToleranceGradeCond.CheckData();
            ContAnaOptionSystemCond.CheckData();
            AsphereNominalCond.CheckData();
            ApplyCalcResultCond.CheckData();
            // The last check; only when it and all before it return does LoadData go on to
            // SaveDefault.
            AutoCoordSysInfo.CheckData();
        }

        /// <summary>
        /// チェックがエラーになった、メンバのデフォルト値を保存します。
        /// </summary>
        private void SaveDefault()
        {
            // Called only from LoadData, right after CheckData returned for every member. Each
            // call goes through the getter as in CheckData, and the order follows the field
            // declarations.
            FormDisplayCond.SaveDefault();
            FormDisplayCollationCond.SaveDefault();
            CalcElementDisplayCond.SaveDefault();
            ElementLabelNameCond.SaveDefault();
            // The list goes straight from ElementLabelNameCond to PointDefaultCond, so the
            // overview, condition view, operation, round-off and general setting members that
            // CheckData visits receive no SaveDefault call.
            PointDefaultCond.SaveDefault();
            RecallElementPointCond.SaveDefault();
            LinePointCoordinateCond.SaveDefault();
            CirclePointAngleCond.SaveDefault();
            InflectionPointDistanceCond.SaveDefault();
            InflectionPointAngleCond.SaveDefault();
            InflectionPointAngleChangeCond.SaveDefault();
            LineDefaultCond.SaveDefault();
            LineReferenceAxisCond.SaveDefault();
            ParallelLineCond.SaveDefault();
            VirtualLineAngleCond.SaveDefault();
            CircleDefaultCond.SaveDefault();
            CircleRadiusCond.SaveDefault();
            EllipseDefaultCond.SaveDefault();
            DistanceDefaultCond.SaveDefault();
            DifferenceDefaultCond.SaveDefault();
            DifferenceARDefaultCond.SaveDefault();
            StepDiffDefaultCond.SaveDefault();
            AreaDefaultCond.SaveDefault();
            BallscrewDefaultCond.SaveDefault();
            BSCircleRadiusCond.SaveDefault();
            BSConstCircleArcRadiusCond.SaveDefault();
            OverPinCond.SaveDefault();
            CircleCenterPitchDefaultCond.SaveDefault();
            LinePitchDefaultCond.SaveDefault();
            // XAxisPitchDefaultCond appears here and in LoadDefault and UpdateVersion, though not
            // in CheckData.
            XAxisPitchDefaultCond.SaveDefault();
            CrossAngleDefaultCond.SaveDefault();
            CoordinateControlDefaultCond.SaveDefault();
            ParallelMoveValueSetCond.SaveDefault();
            RotationRelativeAngleCond.SaveDefault();
            RotationXValueSetCond.SaveDefault();
            RotationZValueSetCond.SaveDefault();
            RotationEqualRatioXZValueSetCond.SaveDefault();
            FormProcessDefaultCond.SaveDefault();
            FormPartialCompositionCond.SaveDefault();
            FormCompositionCond.SaveDefault();
            PartialDeletePatternCond.SaveDefault();
            LeadAngleProjectionScrewCond.SaveDefault();
            BestFitCond.SaveDefault();
            AsphereBestFitCond.SaveDefault();
            MeasDataToNomDataCond.SaveDefault();
            SmoothingCond.SaveDefault();
            LambdaSFilterCond.SaveDefault();
            DirectionReverseCond.SaveDefault();
            PolarDevelopCond.SaveDefault();
            CalcSurfDefaultCond.SaveDefault();
            CalcNormalSurfDataCond.SaveDefault();
            CalcSurfDataNominalCond.SaveDefault();
            DualSurfDataCond.SaveDefault();
            DualSurfDataDefaultCond.SaveDefault();
            OperationDefaultCond.SaveDefault();
            CreateCadFileDefaultCond.SaveDefault();
            CreateCadFileDefaultCondPolar.SaveDefault();
            // CreateFileCollationDefaultCond is likewise handled here with no CheckData call
            // before it.
            CreateFileCollationDefaultCond.SaveDefault();
            CreatePolarDefaultCond.SaveDefault();
            PointARDefaultCond.SaveDefault();
            AngleRangeCond.SaveDefault();
            FormCollationDefaultCond.SaveDefault();
            BestFitDefaultCond.SaveDefault();
            DeviationPointDefaultCond.SaveDefault();
            ProfileLineCond.SaveDefault();
            DistanceAndRatioCond.SaveDefault();
            ScrewDiameterCond.SaveDefault();
            FrameContAna.SaveDefault();
            FrameMeasureInfo.SaveDefault();
            FrameCalcResult.SaveDefault();
            FrameCollationResult.SaveDefault();
            CadConversionCond.SaveDefault();
            CollationCond.SaveDefault();
            ProjectionLengthUnitCond.SaveDefault();
            CylinderDataImportCond.SaveDefault();
            ContAnaOptionCond.SaveDefault();
            ToleranceGradeCond.SaveDefault();
            ContAnaOptionSystemCond.SaveDefault();
            AsphereNominalCond.SaveDefault();
            ApplyCalcResultCond.SaveDefault();
            // The last of 81 calls; the same 81 members are reassigned by LoadDefault.
            AutoCoordSysInfo.SaveDefault();
        }

        /// <summary>
        /// 設定情報ファイルより読み込みを行いますが、他にも条件値を設定することがあり、
        /// 複数のコンストラクタでインスタンスを生成すると不随する障害が発生する可能性があるため、
        /// すべてのコンストラクタ（今回は無いがCheckDataで各オブジェクトにデフォルト値を持たせている箇所もあり障害の可能性がある）でメンバー毎に生成し直す処理へ切り替えます。
        /// </summary>
        private void LoadDefault()
        {
            // Each line assigns through the property setter, replacing the stored reference with
            // what NewDefault returns. Where NewDefault returns a new object, code that read the
            // property before the save keeps the previous object and no longer shares state with
            // this instance.
            FormDisplayCond = FormDisplayCond.NewDefault();
            FormDisplayCollationCond = FormDisplayCollationCond.NewDefault();
            CalcElementDisplayCond = CalcElementDisplayCond.NewDefault();
            ElementLabelNameCond = ElementLabelNameCond.NewDefault();
            PointDefaultCond = PointDefaultCond.NewDefault();
            RecallElementPointCond = RecallElementPointCond.NewDefault();
            LinePointCoordinateCond = LinePointCoordinateCond.NewDefault();
            CirclePointAngleCond = CirclePointAngleCond.NewDefault();
            InflectionPointDistanceCond = InflectionPointDistanceCond.NewDefault();
            InflectionPointAngleCond = InflectionPointAngleCond.NewDefault();
            InflectionPointAngleChangeCond = InflectionPointAngleChangeCond.NewDefault();
            LineDefaultCond = LineDefaultCond.NewDefault();
            LineReferenceAxisCond = LineReferenceAxisCond.NewDefault();
            ParallelLineCond = ParallelLineCond.NewDefault();
            VirtualLineAngleCond = VirtualLineAngleCond.NewDefault();
            CircleDefaultCond = CircleDefaultCond.NewDefault();
            CircleRadiusCond = CircleRadiusCond.NewDefault();
            EllipseDefaultCond = EllipseDefaultCond.NewDefault();
            DistanceDefaultCond = DistanceDefaultCond.NewDefault();
            DifferenceDefaultCond = DifferenceDefaultCond.NewDefault();
            DifferenceARDefaultCond = DifferenceARDefaultCond.NewDefault();
            StepDiffDefaultCond = StepDiffDefaultCond.NewDefault();
            AreaDefaultCond = AreaDefaultCond.NewDefault();
            BallscrewDefaultCond = BallscrewDefaultCond.NewDefault();
            BSCircleRadiusCond = BSCircleRadiusCond.NewDefault();
            BSConstCircleArcRadiusCond = BSConstCircleArcRadiusCond.NewDefault();
            OverPinCond = OverPinCond.NewDefault();
            CircleCenterPitchDefaultCond = CircleCenterPitchDefaultCond.NewDefault();
            LinePitchDefaultCond = LinePitchDefaultCond.NewDefault();
            XAxisPitchDefaultCond = XAxisPitchDefaultCond.NewDefault();
            CrossAngleDefaultCond = CrossAngleDefaultCond.NewDefault();
            CoordinateControlDefaultCond = CoordinateControlDefaultCond.NewDefault();
            ParallelMoveValueSetCond = ParallelMoveValueSetCond.NewDefault();
            // The property name differs from its type here, so NewDefault is called on the type
            // CoordinateAngleCond and is therefore a static member of that type.
            RotationRelativeAngleCond = CoordinateAngleCond.NewDefault();
            RotationXValueSetCond = RotationXValueSetCond.NewDefault();
            RotationZValueSetCond = RotationZValueSetCond.NewDefault();
            RotationEqualRatioXZValueSetCond = RotationXZValueSetCond.NewDefault();
            FormProcessDefaultCond = FormProcessDefaultCond.NewDefault();
            FormPartialCompositionCond = FormPartialCompositionCond.NewDefault();
            // As with the rotation conditions, the type name CalcFormCompositionCond is used
            // because the property is named FormCompositionCond; the same holds for the surface,
            // CAD file, profile line, distance ratio and screw diameter members below.
            FormCompositionCond = CalcFormCompositionCond.NewDefault();
            PartialDeletePatternCond = PartialDeletePatternCond.NewDefault();
            LeadAngleProjectionScrewCond = LeadAngleProjectionCond.NewDefault();
            BestFitCond = BestFitCond.NewDefault();
            AsphereBestFitCond = AsphereBestFitCond.NewDefault();
            MeasDataToNomDataCond = MeasDataToNomDataCond.NewDefault();
            SmoothingCond = SmoothingCond.NewDefault();
            LambdaSFilterCond = LambdaSFilterCond.NewDefault();
            DirectionReverseCond = DirectionReverseCond.NewDefault();
            PolarDevelopCond = PolarDevelopCond.NewDefault();
            CalcSurfDefaultCond = CalcSurfDefaultCond.NewDefault();
            CalcNormalSurfDataCond = CalcSurfDataCond.NewDefault();
            CalcSurfDataNominalCond = CalcSurfDataNominalCond.NewDefault();
            DualSurfDataCond = DualSurfDataCond.NewDefault();
            DualSurfDataDefaultCond = DualSurfDataDefaultCond.NewDefault();
            OperationDefaultCond = OperationDefaultCond.NewDefault();
            CreateCadFileDefaultCond = CreateFileDefaultCond.NewDefault();
            CreateCadFileDefaultCondPolar = CreateFileDefaultCondPolar.NewDefault();
            CreateFileCollationDefaultCond = CreateFileCollationDefaultCond.NewDefault();
            CreatePolarDefaultCond = CreatePolarDefaultCond.NewDefault();
            PointARDefaultCond = PointARDefaultCond.NewDefault();
            AngleRangeCond = AngleRangeCond.NewDefault();
            FormCollationDefaultCond = FormCollationDefaultCond.NewDefault();
            BestFitDefaultCond = BestFitDefaultCond.NewDefault();
            DeviationPointDefaultCond = DeviationPointDefaultCond.NewDefault();
            ProfileLineCond = ProfileLineDefaultCond.NewDefault();
            DistanceAndRatioCond = DistanceAndRatioDefaultCond.NewDefault();
            ScrewDiameterCond = ScrewDiameterDefaultCond.NewDefault();
            FrameContAna = FrameContAna.NewDefault();
            FrameMeasureInfo = FrameMeasureInfo.NewDefault();
            FrameCalcResult = FrameCalcResult.NewDefault();
            FrameCollationResult = FrameCollationResult.NewDefault();
            CadConversionCond = CadConversionCond.NewDefault();
            CollationCond = CollationCond.NewDefault();
            ProjectionLengthUnitCond = ProjectionLengthUnitCond.NewDefault();
            CylinderDataImportCond = CylinderDataImportCond.NewDefault();
            ContAnaOptionCond = ContAnaOptionCond.NewDefault();
            ToleranceGradeCond = ToleranceGradeCond.NewDefault();
            ContAnaOptionSystemCond = ContAnaOptionSystemCond.NewDefault();
            AsphereNominalCond = AsphereNominalCond.NewDefault();
            ApplyCalcResultCond = ApplyCalcResultCond.NewDefault();
            // Last of the 81 assignments; the ten members outside this list and AutoCoordBasisPath
            // are not reassigned, so Save sends them as they are.
            AutoCoordSysInfo = AutoCoordSysInfo.NewDefault();
        }

        /// <summary>
        /// バージョンアップ処理。
        /// </summary>
        public void UpdateVersion(IniFileVersionCond oVersionInfo)
        {
            // Hands the same oVersionInfo to 33 members, each reached through its getter so a
            // member still null is created first. The order does not follow the field
            // declarations: FrameMeasureInfo comes first and ScrewDiameterCond last. Any exception
            // from a member stops the calls after it.
            FrameMeasureInfo.UpdateVersion(oVersionInfo);
            CircleCenterPitchDefaultCond.UpdateVersion(oVersionInfo);
            LinePitchDefaultCond.UpdateVersion(oVersionInfo);
            FrameContAna.UpdateVersion(oVersionInfo);
            // Among the surface data conditions, CalcNormalSurfDataCond is called here early,
            // CalcSurfDefaultCond and DualSurfDataDefaultCond come later, and
            // CalcSurfDataNominalCond and DualSurfDataCond are not called at all.
            CalcNormalSurfDataCond.UpdateVersion(oVersionInfo);
            PointDefaultCond.UpdateVersion(oVersionInfo);
            LineDefaultCond.UpdateVersion(oVersionInfo);
            CircleDefaultCond.UpdateVersion(oVersionInfo);
            EllipseDefaultCond.UpdateVersion(oVersionInfo);
            DistanceDefaultCond.UpdateVersion(oVersionInfo);
            DifferenceDefaultCond.UpdateVersion(oVersionInfo);
            DifferenceARDefaultCond.UpdateVersion(oVersionInfo);
            StepDiffDefaultCond.UpdateVersion(oVersionInfo);
            AreaDefaultCond.UpdateVersion(oVersionInfo);
            BallscrewDefaultCond.UpdateVersion(oVersionInfo);
            XAxisPitchDefaultCond.UpdateVersion(oVersionInfo);
            CrossAngleDefaultCond.UpdateVersion(oVersionInfo);
            CoordinateControlDefaultCond.UpdateVersion(oVersionInfo);
            FormProcessDefaultCond.UpdateVersion(oVersionInfo);
            CalcSurfDefaultCond.UpdateVersion(oVersionInfo);
            DualSurfDataDefaultCond.UpdateVersion(oVersionInfo);
            OperationDefaultCond.UpdateVersion(oVersionInfo);
            CreateCadFileDefaultCond.UpdateVersion(oVersionInfo);
            CreateCadFileDefaultCondPolar.UpdateVersion(oVersionInfo);
            CreateFileCollationDefaultCond.UpdateVersion(oVersionInfo);
            CreatePolarDefaultCond.UpdateVersion(oVersionInfo);
            PointARDefaultCond.UpdateVersion(oVersionInfo);
            FormCollationDefaultCond.UpdateVersion(oVersionInfo);
            BestFitDefaultCond.UpdateVersion(oVersionInfo);
            DeviationPointDefaultCond.UpdateVersion(oVersionInfo);
            ProfileLineCond.UpdateVersion(oVersionInfo);
            DistanceAndRatioCond.UpdateVersion(oVersionInfo);
            // The last call; members not listed in this method never receive the version
            // information from it.
            ScrewDiameterCond.UpdateVersion(oVersionInfo);
        }

        #endregion
    }
}
