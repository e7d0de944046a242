/*
 * Serves as the abstract base for collation parameter values that feed result panels, dimension
 * lines and Q-DAS output. Subclasses supply formatted values through the abstract properties, and
 * the base turns them into dimension-line labels and formats numbers through UnitManager with
 * value type ContAnaError. It keeps two DimensionLineDraw objects, one for the substantial drawing
 * frame and one for the line drawing frame, and picks between them by the active frame's
 * CollationMode. Each draw's position is initialised lazily on first drawing, which the IsInit
 * flags track. BaseContAnaProcess has to be set before mode-dependent members, the form data
 * accessors or drawing are used.
 */
using System;
using System.Drawing;


using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.Document.Statistics;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;


using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// 照合パラメータ値
    /// </summary>
    [Serializable()]
    public abstract class ParameterCollationValue : IResultParamData, IDimensionLineParam, IQDasOutputSettingParam
    {
        #region 定数・変数

        /// <summary>
        /// Owning process. It supplies ProcessType for the tolerance types, ContAnaManager for the
        /// active frame and form data, and the base lengths used to initialise dimension lines.
        /// </summary>
        private BaseContAnaProcess moBaseContAnaProcess;

        /// <summary>
        /// Resource key, fixed at construction. Symbol resolves it to display text on every read.
        /// </summary>
        private readonly string msResKey;
        #region パラメーターチェック

        /// <summary>
        /// Visibility checker, initially true. Visible, ParamAreaVisible and FrameResultVisible all
        /// read it.
        /// </summary>
        [NonSerializedAttribute()]
        private readonly CheckBool moCheckVisible = new CheckBool(true);

        /// <summary>
        /// Dimension-line visibility checker, initially false.
        /// </summary>
        [NonSerializedAttribute()]
        private CheckBool moDimensionLineVisibled = new CheckBool(false);

        /// <summary>
        /// Null means this parameter has no dimension line. In that case
        /// MakeGetDimensionLineDisplayInfo returns None, SetDimensionLineDisplayInfo does nothing
        /// and MakeLabel returns an empty string.
        /// </summary>
        private DimensionLineCond moDimensionLineCond;

        /// <summary>
        /// Selects which label form MakeLabel builds. It starts as Deviation.
        /// </summary>
        [NonSerializedAttribute()]
        private readonly CheckEnum<E_CollationDimensionLineType> moCheckDimensionLineType = new CheckEnum<E_CollationDimensionLineType>(E_CollationDimensionLineType.Deviation);

        /// <summary>
        /// Set once the substantial-frame draw has had its position initialised. DrawDimensionLine
        /// initialises on first use when the flag is false.
        /// </summary>
        [NonSerializedAttribute()]
        private bool mtIsInitSubstantialDimensionLine;

        [NonSerializedAttribute()]
        private bool mtIsInitLineDimensionLine;
        #endregion

        /// <summary>
        /// Draw used while the active frame is in SubstantialDraw mode.
        /// </summary>
        private DimensionLineDraw moSubstantialDimensionLineDraw;
        /// <summary>
        /// Draw used in LineDraw mode and in any other mode.
        /// </summary>
        private DimensionLineDraw moLineDimensionLineDraw;

        /// <summary>
        /// Q-DAS output settings. Each constructor overwrites this instance with defaults through
        /// SetQDasParamInit.
        /// </summary>
        QDasParamItem moQDasParamItem = new QDasParamItem();
        #endregion


        #region アクセス
        public abstract string ActualToSystemStringUnit { get; }
        public abstract string NominalToSystemStringUnit { get; }
        public abstract string DeviationToSystemStringUnit { get; }
        public abstract string UpperToSystemStringUnit { get; }
        public abstract string LowerToSystemStringUnit { get; }
        public abstract string OverQuantityUnit { get; }
        public abstract string ActualToSystemString { get; }
        public abstract string NominalToSystemString { get; }
        public abstract string DeviationToSystemString { get; }
        public abstract string UpperToSystemString { get; }
        public abstract string LowerToSystemString { get; }
        public abstract string OverQuantitySystem { get; }
        public abstract string ActualToStandardString { get; }
        public abstract string NominalToStandardString { get; }
        public abstract string DeviationToStandardString { get; }
        public abstract string UpperToStandardString { get; }
        public abstract string LowerToStandardString { get; }
        public abstract string OverQuantityStandard { get; }
        public abstract double Deviation { get; }
        public abstract double Upper { get; }
        public abstract double Lower { get; }
        /// <summary>
        /// Not written to XML, so an instance read from XML has no process until one is assigned.
        /// </summary>
        [XmlIgnore]
        public BaseContAnaProcess BaseContAnaProcess
        {
            get { return moBaseContAnaProcess; }
            set { moBaseContAnaProcess = value; }
        }

        /// <summary>
        /// 値種類(ContAnaTools.ContAnaUnitTool.DataTypeToValueTypeに必要)
        /// </summary>
        [XmlIgnore]
        public UnitManager.E_ValueType ValueType
        {
            // Always ContAnaError. This drives Unit, UnitDeviation and Digit.
            get { return UnitManager.E_ValueType.ContAnaError; }
        }

        /// <summary>
        /// システム単位での小数点以下桁数（ToSystemString が出す桁数）
        /// </summary>
        [XmlIgnore]
        public int Digit
        {
            get
            {
                // Formats zero to see how many decimals the system unit uses. For example, "0.000"
                // has its separator at index 1, so 5 - 1 - 1 = 3 digits; "0" has no separator, so
                // 0 digits. Both '.' and ',' are accepted as the decimal separator.
                string sValue = ToSystemString(ValueType, 0.0);
                int iSeparator = sValue.IndexOfAny(new[] { '.', ',' });
                return (iSeparator < 0) ? 0 : sValue.Length - iSeparator - 1;
            }
        }

        /// <summary>
        /// 照合種別
        /// </summary>
        public E_CollationType CollationType
        {
            // Constant None for every instance.
            get { return E_CollationType.None; }
        }

        /// <summary>
        /// リソースキー
        /// </summary>
        public string ResKey
        {
            get { return msResKey; }
        }
        /// <summary>
        /// 表示される記号(リソースから読みこみ)
        /// </summary>
        public string Symbol
        {
            // Looked up each time, so the text follows the current language resources.
            get { return ResManager.GetString(msResKey); }
        }

        /// <summary>
        /// 表示上限公差
        /// </summary>
        public string UppertoleranceToSystemString { get { return UpperToSystemString; } }

        /// <summary>
        /// 表示下限公差
        /// </summary>
        public string LowertoleranceToSystemString { get { return LowerToSystemString; } }

        /// <summary>
        /// パラメータ状態
        /// </summary>
        public E_ParameterCondition Status
        {
            get { return E_ParameterCondition.None; }
        }

        internal CheckBool CheckVisible
        {
            get { return moCheckVisible; }
        }
        /// <summary>
        /// 表示 TRUE(表示)
        /// </summary>
        [XmlElement(ElementName = "Visible")]
        public bool Visible
        {
            get { return moCheckVisible.Data; }
            set { moCheckVisible.Data = value; }
        }
        /// <summary>
        /// パラメータ結果エリア表示
        /// </summary>
        [XmlIgnore]
        public virtual bool ParamAreaVisible
        {
            // Follows Visible unless a subclass overrides it.
            get { return moCheckVisible.Data; }
        }
        /// <summary>
        /// 結果枠表示
        /// </summary>
        [XmlIgnore]
        public virtual bool FrameResultVisible
        {
            get { return moCheckVisible.Data; }
        }

        /// <summary>
        /// 表示下限公差タイプを提供するアクセス
        /// </summary>
        public E_LowerToleranceType LowerToleranceType
        {
            get
            {
                // With no process the result is UnusedTolerance. With a process, DeviationOutput
                // also gives UnusedTolerance, while any other process type gives the enum's
                // default (zero) value.
                if (this.BaseContAnaProcess != null)
                {
                    switch (this.BaseContAnaProcess.ProcessType)
                    {
                        case E_ContAnaProcessType.DeviationOutput:
                            return E_LowerToleranceType.UnusedTolerance;
                        default:
                            return default(E_LowerToleranceType);
                    }
                }
                return E_LowerToleranceType.UnusedTolerance;
            }
        }
        /// <summary>
        /// 表示上限公差タイプを提供するアクセス
        /// </summary>
        public E_UpperToleranceType UpperToleranceType
        {
            get
            {
                // Same rule as LowerToleranceType, applied to the upper tolerance enum.
                if (this.BaseContAnaProcess != null)
                {
                    switch (this.BaseContAnaProcess.ProcessType)
                    {
                        case E_ContAnaProcessType.DeviationOutput:
                            return E_UpperToleranceType.UnusedTolerance;
                        default:
                            return default(E_UpperToleranceType);
                    }
                }
                return E_UpperToleranceType.UnusedTolerance;
            }
        }
        /// <summary>
        /// 単位
        /// </summary>
        public virtual string Unit
        {
            // Unit string of the ContAnaError unit converter. Subclasses may override it, whereas
            // UnitDeviation below may not.
            get { return UnitManager.UnitChange(ValueType).UnitString; }
        }

        /// <summary>
        /// 差単位
        /// </summary>
        public string UnitDeviation
        {
            get { return UnitManager.UnitChange(ValueType).UnitString; }
        }
        #endregion

        #region IDimensionLineParam メンバー
        /// <summary>
        /// 指定位置の寸法線情報を取得
        /// </summary>
        /// <returns></returns>
        public E_DisplayInfo MakeGetDimensionLineDisplayInfo()
        {
            // Three states: None when there is no DimensionLineCond, otherwise On or Off from
            // DimensionLineVisibled.
            if (DimensionLineCond == null)
                return E_DisplayInfo.None;
            else
            {
                if (DimensionLineVisibled != false)
                    return E_DisplayInfo.On;
                else
                    return E_DisplayInfo.Off;
            }

        }
        /// <summary>
        /// 指定位置の寸法線情報を設定
        /// </summary>
        /// <param name="eDisplayInfo"></param>
        public void SetDimensionLineDisplayInfo(E_DisplayInfo eDisplayInfo)
        {
            if (DimensionLineCond == null)
                return;
            // Any value other than On, including None, switches the line off.
            if (eDisplayInfo == E_DisplayInfo.On)
                DimensionLineVisibled = true;
            else
                DimensionLineVisibled = false;
        }

        /// <summary>
        /// 寸法線条件
        /// </summary>
        [XmlElement(ElementName = "DimensionLineCond")]
        public DimensionLineCond DimensionLineCond
        {
            get { return moDimensionLineCond; }
            set { moDimensionLineCond = value; }
        }

        /// <summary>
        /// 寸法線描画
        /// </summary>
        [XmlIgnore]
        public DimensionLineDraw DimensionLineDraw
        {
            get
            {
                // Returns the draw for the active frame's mode. Reading ConllationMode requires
                // BaseContAnaProcess with an active frame.
                switch (ConllationMode)
                {
                    case E_CollationMode.SubstantialDraw: //実質照合フレームの値
                        return moSubstantialDimensionLineDraw;

                    case E_CollationMode.LineDraw: //要素照合フレームの値
                    default:
                        return moLineDimensionLineDraw;
                }
            }
            set
            {
                // Stores only into the field for the current mode; the other frame's draw is left
                // unchanged.
                switch (ConllationMode)
                {
                    case E_CollationMode.SubstantialDraw: //実質照合フレームの値
                        moSubstantialDimensionLineDraw = value;
                        break;

                    case E_CollationMode.LineDraw: //要素照合フレームの値
                    default:
                        moLineDimensionLineDraw = value;
                        break;
                }
            }
        }

        /// <summary>
        /// 寸法線描画
        /// </summary>
        [XmlElement("SubstantialDimensionLineDrawFixedPositionCollation", typeof(DimensionLineDrawFixedPositionCollation))]
        public DimensionLineDraw SubstantialDimensionLineDraw
        {
            // XML maps this property only to DimensionLineDrawFixedPositionCollation, so both
            // frames' draws are written regardless of the active mode.
            get { return moSubstantialDimensionLineDraw; }
            set { moSubstantialDimensionLineDraw = value; }
        }

        /// <summary>
        /// 寸法線描画
        /// </summary>
        [XmlElement("LineDimensionLineDrawFixedPositionCollation", typeof(DimensionLineDrawFixedPositionCollation))]
        public DimensionLineDraw LineDimensionLineDraw
        {
            get { return moLineDimensionLineDraw; }
            set { moLineDimensionLineDraw = value; }
        }

        /// <summary>
        /// 寸法線初期位置設定
        /// </summary>
        /// <param name="oDrawElement"></param>
        /// <param name="dBaseLength"></param>       
        public void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            // Both flags are cleared first and only the current mode's flag is set afterwards. For
            // example, in SubstantialDraw mode the result is substantial=true and line=false, so
            // the next line-frame draw re-initialises using LineBaseLength.
            IsInitSubstantialDimensionLine = false;
            IsInitLineDimensionLine = false;

            // Initialises only the draw for the active mode, through the mode-switching
            // DimensionLineDraw property.
            DimensionLineDraw.InitDimensionLinePosition(oDrawElement, dBaseLength);

            switch (ConllationMode)
            {
                case E_CollationMode.SubstantialDraw: //実質照合フレームの値
                    IsInitSubstantialDimensionLine = true;
                    break;
                case E_CollationMode.LineDraw: //要素照合フレームの値
                default:
                    IsInitLineDimensionLine = true;
                    break;
            }
        }

        /// <summary>
        /// 寸法線位置変更
        /// </summary>
        /// <param name="oDrawElement"></param>
        /// <param name="iFormNumber"></param>
        /// <param name="oFormCoordinateInfo"></param>
        public void ChangeDimensionLinePosition(ICoordinateChange oDrawElement, int iFormNumber, FormCoordinateInfo oFormCoordinateInfo)
        {
            // Moves both frames' draws, skipping any that are null, so positions stay consistent
            // whichever frame is shown.
            if (SubstantialDimensionLineDraw != null)
            {
                SubstantialDimensionLineDraw.ChangeDimensionLinePosition(oDrawElement, iFormNumber, oFormCoordinateInfo);
            }

            if (LineDimensionLineDraw != null)
            {
                LineDimensionLineDraw.ChangeDimensionLinePosition(oDrawElement, iFormNumber, oFormCoordinateInfo);
            }
        }


        /// <summary>
        /// （プレイスフォルダー）寸法線位置変更
        /// </summary>
        /// <param name="oCardinalPoint"></param>
        public virtual void ChangeDimensionLinePosition(Point2d oCardinalPoint)
        {
        }
        /// <summary>
        /// 引数で指定したパラメータの寸法線位置を現在のパラメータの寸法線位置に復元する
        /// </summary>
        /// <param name="oParameter"></param>
        public void RecoveryDimensionLinePosition(ParameterCollationValue oParameter)
        {
            // Passes each of oParameter's draws to this instance's matching draw. A side is
            // skipped only when this instance's draw is null, and oParameter itself has to be
            // non-null.
            if (SubstantialDimensionLineDraw != null)
            {
                SubstantialDimensionLineDraw.RecoveryDimensionLinePosition(oParameter.SubstantialDimensionLineDraw);
            }

            if (LineDimensionLineDraw != null)
            {
                LineDimensionLineDraw.RecoveryDimensionLinePosition(oParameter.LineDimensionLineDraw);
            }
        }

        public void RecoveryDimensionLinePosition(DimensionLineDraw oDimensionLineDraw)
        {

        }




        /// <summary>
        /// 寸法線表示フラグチェック
        /// </summary>
        public CheckBool CheckDimensionLineVisibled
        {
            get { return moDimensionLineVisibled; }
        }
        /// <summary>
        /// 寸法線表示フラグ
        /// </summary>
        [XmlElement(ElementName = "DimensionLineVisibled")]
        public bool DimensionLineVisibled
        {
            get { return moDimensionLineVisibled.Data; }
            set { moDimensionLineVisibled.Data = value; }
        }

        public string DimensionLineResKey
        {
            // Constant key for every instance, independent of msResKey.
            get { return "Res_Deviation"; }
        }

        public string MakeLabel()
        {
            // Example: with type DeviationNominal, deviation "0.010", upper "0.050" and lower
            // "-0.050", the label is "d=0.010(0.050/-0.050)" before the additions are applied.
            string sLabel = "";

            if (DimensionLineCond == null)
                return sLabel;

            // Any other enum value leaves the label empty, but the front and back additions are
            // still added around it.
            switch (DimensionLineType)
            {
                case E_CollationDimensionLineType.Deviation:
                    sLabel = "d=" + DeviationToSystemStringUnit;
                    break;
                case E_CollationDimensionLineType.DeviationNominal:
                    sLabel = "d=" + DeviationToSystemStringUnit + MakeLabelTolerance();
                    break;
                case E_CollationDimensionLineType.OverAmount:
                    sLabel = "o=" + OverQuantityUnit;
                    break;
                case E_CollationDimensionLineType.OverAmountNominal:
                    sLabel = "o=" + OverQuantityUnit + MakeLabelTolerance();
                    break;
            }
            // Wraps the label in the user-set prefix and suffix from DimensionLineCond.
            sLabel = DimensionLineCond.AdditionFront + sLabel + DimensionLineCond.AdditionBack;

            return sLabel;
        }

        private string MakeLabelTolerance()
        {
            // Tolerance suffix in the form "(upper/lower)", using the unit-bearing strings from
            // the subclass.
            string sLabel = "(" + UpperToSystemStringUnit + "/" + LowerToSystemStringUnit + ")";

            return sLabel;
        }

        public void DrawDimensionLine(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
        }
        /// <summary>
        /// 対寸法線描画呼び出し処理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oColor"></param>
        /// <param name="oDrawElement"></param>
        public virtual void DrawDimensionLine(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
        }

        public void DrawDimensionLine(IResultDrawControl obj, E_TargetLayer eLayer, int iIndex, Color oColor, Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // Only DisplayController instances are drawn to; any other control is ignored
            // silently.
            DisplayController oObj = obj as DisplayController;
            if (oObj == null)
                return;

            // Chooses the draw by controller type rather than by ConllationMode:
            // SubstantialDrawController uses the substantial draw, and every other
            // DisplayController uses the line draw.
            if (oObj is SubstantialDrawController)
            {
                if (IsInitSubstantialDimensionLine == false)
                {
                    // On the first draw the position is initialised from the process's base length
                    // for this controller. The flag then stops this from repeating on later draws.
                    SubstantialDimensionLineDraw.InitDimensionLinePosition(oDrawElement, this.BaseContAnaProcess.SubstantialBaseLength(oObj));
                    IsInitSubstantialDimensionLine = true;
                }

                // The label is rebuilt on every draw, so it reflects the current values and
                // DimensionLineType.
                SubstantialDimensionLineDraw.DrawDimensionLine(MakeLabel(), obj, eLayer, iIndex, oColor, oTextColor, oDrawElement, oDimensionLineElementLabelCond);
            }
            else
            {
                if (IsInitLineDimensionLine == false)
                {
                    LineDimensionLineDraw.InitDimensionLinePosition(oDrawElement, this.BaseContAnaProcess.LineBaseLength(oObj));
                    IsInitLineDimensionLine = true;
                }

                LineDimensionLineDraw.DrawDimensionLine(MakeLabel(), obj, eLayer, iIndex, oColor, oTextColor, oDrawElement, oDimensionLineElementLabelCond);
            }
        }

        public void DeleteDimensionLine()
        {
            // Deletes on both draws regardless of mode; each of them has to be non-null at this
            // point.
            SubstantialDimensionLineDraw.DeleteDimensionLine();
            LineDimensionLineDraw.DeleteDimensionLine();
        }

        public bool IsDimensionLineSelected(IElementSelectionControl oSelectObj, IRPoint2d oClickPoint)
        {
            // Hit-tests only the draw belonging to the active mode.
            return DimensionLineDraw.IsDimenstionLineSelected(oClickPoint, oSelectObj);
        }

        public virtual IRPoint2d OrginalPoint()
        {
            // Origin is the cardinal point of the active mode's draw, converted to a point.
            return DimensionLineDraw.CardinalPoint.Point2d();
        }
        #endregion

        protected FormDataManager FormManager
        {
            // Reaches form data through the process's manager, so BaseContAnaProcess and its
            // ContAnaManager have to be set.
            get { return this.BaseContAnaProcess.ContAnaManager.FormDataManager; }
        }
        protected FormCollationInfo FormCollationInfo
        {
            get { return FormManager.FormCollationInfo; }
        }

        protected ComparisonResult ComparisonResult
        {
            get { return FormManager.FormCollationInfo.ComparisonResult; }
        }

        protected PointReturnData ComparisonResultList(int index)
        {
            // Indexes the comparison result's point list directly, with no range check of its own.
            return ComparisonResult.PointReturnDataList[index];
        }


        /// <summary>
        /// システム単位つき値文字
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="dValue"></param>
        /// <returns></returns>
        protected string ToSystemStringUnit(UnitManager.E_ValueType eType, double dValue)
        {
            // Example: system string "0.012" followed directly by the unit string, with no space
            // in between.
            return ToSystemString(eType, dValue) + UnitManager.UnitChange(eType).UnitString;
        }

        /// <summary>
        /// システム単位値文字
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="dValue"></param>
        /// <returns></returns>
        protected string ToSystemString(UnitManager.E_ValueType eType, double dValue)
        {
            // Conversion to system units and the number format both come from UnitManager's
            // converter for eType.
            return UnitManager.UnitChange(eType).ToSystemString(dValue);
        }

        /// <summary>
        /// 標準標記値文字
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="dValue"></param>
        /// <returns></returns>
        protected string ToStandardString(UnitManager.E_ValueType eType, double dValue)
        {
            // Standard notation is delegated entirely to ContAnaUnitTool.
            return ContAnaUnitTool.ValueTypeToStandardValue(eType, dValue);
        }

        #region コンストラクタ
        protected ParameterCollationValue(string sReskey)
        {
            this.msResKey = sReskey;
            // Every constructor ends by loading the Q-DAS defaults.
            SetQDasParamInit();
        }

        protected ParameterCollationValue(string sReskey, BaseContAnaProcess oBaseContAnaProcess)
        {
            this.msResKey = sReskey;
            this.BaseContAnaProcess = oBaseContAnaProcess;
            SetQDasParamInit();
        }

        protected ParameterCollationValue(string sReskey, BaseContAnaProcess oBaseContAnaProcess, DimensionLineCond oDimensionLineCond, DimensionLineDraw oSubstantialDimensionLineDraw, DimensionLineDraw oLineDimensionLineDraw)
        {
            this.msResKey = sReskey;
            this.BaseContAnaProcess = oBaseContAnaProcess;
            // Assigned through the properties, so these objects are shared with the caller rather
            // than copied.
            this.DimensionLineCond = oDimensionLineCond;
            this.SubstantialDimensionLineDraw = oSubstantialDimensionLineDraw;
            this.LineDimensionLineDraw = oLineDimensionLineDraw;
            SetQDasParamInit();
        }
        #endregion

        /// <summary>
        /// 解析
        /// </summary>
        public virtual void CheckData() { }

        public virtual void Copy(ParameterCollationValue obj)
        {
            // The process reference is shared with the source, not duplicated.
            this.BaseContAnaProcess = obj.BaseContAnaProcess;

            Visible = obj.Visible;

            //寸法線値
            DimensionLineVisibled = obj.DimensionLineVisibled;
            DimensionLineType = obj.DimensionLineType;
            // Copies into objects this instance already owns; when this side's object is null, the
            // source value is dropped instead of being adopted.
            if (DimensionLineCond != null)
            {
                DimensionLineCond.Copy(obj.DimensionLineCond);
            }

            if (SubstantialDimensionLineDraw != null)
            {
                SubstantialDimensionLineDraw.Copy(obj.SubstantialDimensionLineDraw);
            }

            if (LineDimensionLineDraw != null)
            {
                LineDimensionLineDraw.Copy(obj.LineDimensionLineDraw);
            }

            // Copying the flags stops this instance from re-initialising positions it has just
            // copied.
            IsInitSubstantialDimensionLine = obj.IsInitSubstantialDimensionLine;
            IsInitLineDimensionLine = obj.IsInitLineDimensionLine;
            // Copies into the existing Q-DAS item, keeping this instance's own object.
            QDasParamItem.Copy(obj.QDasParamItem);
        }

        /// <summary>
        /// ノーマル作図フレーム使用
        /// </summary>
        protected E_CollationMode ConllationMode
        {
            // Read from the active frame on every access, so the selected draw changes when the
            // frame's mode changes.
            get { return this.BaseContAnaProcess.ContAnaManager.ActiveFrame.CollationMode; }
        }

        public CheckEnum<E_CollationDimensionLineType> CheckDimensionLineType
        {
            get { return moCheckDimensionLineType; }
        }
        /// <summary>
        /// 寸法線値
        /// </summary>
        [XmlElement(ElementName = "DimensionLineType")]
        public E_CollationDimensionLineType DimensionLineType
        {
            // Data lives in the checker, which is NonSerialized; XML carries it through this
            // property.
            get { return moCheckDimensionLineType.Data; }
            set { moCheckDimensionLineType.Data = value; }
        }

        /// <summary>
        /// The init flags are written to XML, so a loaded parameter keeps its initialised positions
        /// and is not reset on its first draw.
        /// </summary>
        [XmlElement(ElementName = "IsInitSubstantialDimensionLine")]
        public bool IsInitSubstantialDimensionLine
        {
            get { return mtIsInitSubstantialDimensionLine; }
            set { mtIsInitSubstantialDimensionLine = value; }
        }
        [XmlElement(ElementName = "IsInitLineDimensionLine")]
        public bool IsInitLineDimensionLine
        {
            get { return mtIsInitLineDimensionLine; }
            set { mtIsInitLineDimensionLine = value; }
        }

        #region ＲｅｍｏｖｅＩｎｄｅｘ

        /// <summary>
        /// ＲｅｍｏｖｅＩｎｄｅｘ区分Ｔｒｕｅ：　削除する　Ｆａｌｓｅ：　削除不可
        /// </summary>
        public bool IsRemoveIndex
        {
            // Constant false for every instance.
            get { return false; }
        }
        #endregion

        /// <summary>
        /// QDas出力条件
        /// </summary>
        [XmlElement(ElementName = "QDasParamItem")]
        public QDasParamItem QDasParamItem
        {
            get { return moQDasParamItem; }
            set { moQDasParamItem = value; }
        }
        private void SetQDasParamInit()
        {
            // Takes the common default for MeasurementType.Feature and copies it into the existing
            // item, so the instance created by the field initializer is kept.
            QDasParamItem oQDasParamItemDef = QDasOutputSettingUtility.GetCommonDeafultQDasParamItem(MeasurementType.Feature, false);
            QDasParamItem.Copy(oQDasParamItemDef);
        }
    }
}
