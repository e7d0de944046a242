/*
 * Turns a selected profile into a flat "polar development": the input points are matched to a
 * circle, their angles and radial distances around its centre are computed, and each point is laid
 * out with X = (angle + phase shift) × circle radius and Y = radial distance. The circle is fitted
 * to the points, fitted around a picked centre, or taken from a picked circle element. Input is
 * gathered in CalcPointBuffer: with DrawCenterPoint on, entry 0 is the centre and entry 1 is the
 * data range; otherwise the single entry is the data range. Execute runs CalcExecute, which fits
 * the circle, and then CalcARData and CalcPhaseShiftValue, and stores the developed points in
 * ResultFormDataContAna. The two option flags record which options a run used, so CheckContOption
 * can report them.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using ElementLabelNameCond = Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;
using PolarPointCalc = Brasanor.Selrazo.Tims.ContAna.CalcProcess.CalcPolarPoint;
using CalcArcConstCenter = Brasanor.Selrazo.Calc2d.Calc.Arc.ArcConstCenter;
using CalcCircle = Brasanor.Selrazo.Calc2d.Calc.Circle.Circle;
using Calc2dElement = Brasanor.Selrazo.Calc2d.Element;
using Calc2dExcept = Brasanor.Selrazo.Calc2d.Exception;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop
{
    /// <summary>処理設定：極座標展開処理</summary>
    [Serializable]
    public class CalcPolarDevelop : FormProcessElement
    {
        #region アイコン
        /// <summary>アイコン</summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcPolarDevelop), "CalcPolarDevelop.ico");
        #endregion

        #region 円周指定オプションフラグ
        /// <summary>円周指定オプションフラグ</summary>

        [NonSerialized]
        readonly private CheckBool moCheckDesignateOption = new CheckBool(false);

        /// <summary>円周指定オプションフラグを取得・設定します</summary>

        [XmlElement(ElementName = "DesignateCircumferenceOption")]
        public Boolean DesignateCircumferenceOption
        {
            // The CheckBool field is excluded from binary serialization, so XML serialization
            // reaches the value only through this property, as DesignateCircumferenceOption.
            // CalcExecute sets it to true when the centre comes from a picked circle element, and
            // CheckContOption reads it.
            get { return this.moCheckDesignateOption.Data; }
            set { this.moCheckDesignateOption.Data = value; }
        }

        /// <summary>極座標原点オプションフラグ</summary>

        [NonSerialized]
        readonly private CheckBool moCheckPolarCoordOffSetOption = new CheckBool(false);

        /// <summary>極座標原点オプションフラグを取得・設定します</summary>

        [XmlElement(ElementName = "PolarCoordOffSetOptionFlag")]
        public Boolean PolarCoordOffSetOptionFlag
        {
            // CalcARData sets this flag on every run. It is true only for the AngleRangeOption
            // case and false for every other angle range type; CheckContOption reports the
            // matching option when it is true.
            get { return this.moCheckPolarCoordOffSetOption.Data; }
            set { this.moCheckPolarCoordOffSetOption.Data = value; }
        }
        #endregion

        #region 解析要素ラベル
        /// <summary>解析要素ラベル</summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.ProfileOperation; }
        }
        #endregion

        #region 極座標展開処理の条件
        /// <summary>極座標展開処理の条件</summary>
        [NonSerialized]
        PolarDevelopCond moPolarDevelopCond = new PolarDevelopCond();

        /// <summary>極座標展開処理の条件を取得・設定します</summary>
        [XmlElement(ElementName = "PolarDevelopCond")]
        public PolarDevelopCond PolarDevelopCond
        {
            // The setter replaces the whole condition object, whereas the constructor and Copy
            // fill the existing one in place through PolarDevelopCond.Copy.
            get { return this.moPolarDevelopCond; }
            set { this.moPolarDevelopCond = value; }
        }
        #endregion

        #region 極座標座標情報
        /// <summary>極座標座標情報</summary>
        [NonSerialized]
        PolarCoordinateInfo moResultPolarCoordinateInfo = new PolarCoordinateInfo();

        /// <summary>極座標座標情報を取得します</summary>
        /// <value>極座標座標情報を取得します</value>
        public PolarCoordinateInfo ResultPolarCoordinateInfo
        {
            // Read-only. CalcExecute overwrites its OriginPoint in place with the circle centre,
            // and Preview draws that point.
            get { return this.moResultPolarCoordinateInfo; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public CalcPolarDevelop()
        {
            // Starts from copies of the shared defaults, so a new element picks up whatever
            // SaveDefault last stored for the common form-process conditions and for the polar
            // development conditions.
            FormProcessDefaultCond sDefaultCond = FormProcessDefaultCond.NewDefault();
            PolarDevelopCond oPolarDevelopCond = PolarDevelopCond.NewDefault();
            this.RecalcCond.Copy(sDefaultCond.RecalcCond);
            this.PolarDevelopCond.Copy(oPolarDevelopCond);
            this.ErrorBandCond.Copy(sDefaultCond.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(sDefaultCond.DisplayCondFrmElementCond);
        }
        #endregion

        #region 初期化
        /// <summary>初期化を行います</summary>
        public override void Init()
        {
            this.ClearResult();
        }
        #endregion

        #region 処理が実行可能か
        /// <summary>
        /// 処理が実行可能かを判定する
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // The process is unavailable while SelectFormNumber is 0; any other form number
                // enables it.
                if(ContAnaManager.FormDataManager.SelectFormNumber == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        #region この要素が何の演算処理であるか簡単なキーで定義した名称
        /// <summary>
        /// この要素が何の演算処理であるか簡単なキーで定義した名称
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.PolarDevelop; }

        }
        #endregion

        #region 処理名キー
        /// <summary>
        /// 処理名キー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_PolarDevelop"; }
        }
        #endregion

        #region 解析処理のアイコンを取得します
        /// <summary>
        /// 解析処理のアイコンを取得します
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }
        #endregion

        #region 演算要素を生成します
        /// <summary>
        /// 演算要素を生成
        /// </summary>
        /// <returns>演算要素</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance built by the constructor, so it carries the saved defaults
            // rather than this instance's conditions.
            return new CalcPolarDevelop();
        }
        #endregion

        #region 演算点入力
        /// <summary>演算点入力を必要とするか？</summary>
        public override bool HasCalcPointInput
        {
            // Always true, because the development needs a point selection: one entry normally, or
            // two when a centre point is input first.
            get { return true; }
        }

        /// <summary>演算点入力形式の定義クラスを取得</summary>
        /// <value>演算点入力形式の定義クラス</value>
        public override InputTypeInfo InputTypeInfo
        {
            get 
            {
                // While the centre is still awaited, the input is a single arbitrary point. Once
                // any point exists, or when DrawCenterPoint is off, the input switches to a
                // form-range selection.
                if (IsCenterPointInput())
                {
                    return new InputTypeInfo(
                        E_InputType.ArbitraryPoint,
                        true,
                        false,
                        false,
                        true,
                        true);
                }
                else
                {
                    return new InputTypeInfo(
                        E_InputType.FormScope,
                        false,
                        true,
                        false,
                        false,
                        false);
                }    
            }
        }

        /// <summary>
        /// 全選択入力を使用するかを設定
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                // Select-all is offered only for the form-range step, not while the centre point
                // is being picked.
                if (IsCenterPointInput())
                {
                    return false;
                }
                else
                {
                    return true;
                }   
            }
        }

        /// <summary>
        /// やり直しが可能か
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 演算結果前にプレビューするか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                // Preview before the result is enabled only during the centre-point step.
                if (IsCenterPointInput())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 原点指定ボタン可視化して使用するか
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 演算点を設定
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Caps the buffer at one entry, or two when DrawCenterPoint is on (centre first, data
            // range second). Whenever the count has already reached the cap, the buffer's Undo
            // runs before the new entry is added.
            int iMaxCalcCount = 1;
            if (this.PolarDevelopCond.DrawCenterPoint)
            {
                iMaxCalcCount = 2;
            }

            if (this.CalcPointBuffer.CalcPointList.Count >= iMaxCalcCount)
            {
                this.CalcPointBuffer.Undo();
            }

            this.CalcPointBuffer.AddAllSelectNoCheck(obj);
        }

        /// <summary>
        /// 要素の呼び出しが可能か
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Recall of an existing element is allowed only during the centre step, and the
            // argument is not inspected here. Whether a recalled circle is actually used is
            // decided later by IsCalcOption.
            if (IsCenterPointInput())
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 演算結果表示
        /// <summary>演算結果表示のタイプを取得</summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        #region メニュー有無設定

        /// <summary>計算条件変更メニュー有無</summary>
        public override Boolean IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>演算データ削除メニュー有無</summary>
        public override Boolean IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion

        #region モード

        /// <summary>
        /// 計算実行が可能か
        /// </summary>
        public override Boolean IsExecute
        {
            get
            {
                // 中心位置を使用する
                int iCalcPointCount;

                // With DrawCenterPoint on, only the points of the second entry (the data range)
                // count, and fewer than two entries count as zero. Example: a centre plus a range
                // of 4 points gives 4, which enables execution. CalcExecute still rejects fewer
                // than 5 points with E0118700.
                if (this.PolarDevelopCond.DrawCenterPoint)
                {
                    if (this.CalcPointBuffer.Count >= 2)
                    {
                        iCalcPointCount = this.CalcPointBuffer.CalcPointList[1].CalcPointCount();
                    }
                    else
                    {
                        iCalcPointCount = 0;
                    }
                }
                else
                {
                    iCalcPointCount = this.CalcPointBuffer.CalcPointCount;
                }

                // 演算点数が３未満
                if (iCalcPointCount < 3)
                {
                    return false;
                }
                // 演算点数が3以上
                return true;
            }
        }
        #endregion

        #region 計算実行
        /// <summary>計算実行</summary>
        /// <returns>演算結果</returns>
        private PointArray2d CalcExecute()
        {
            try
            {
                // 演算点の取得
                var oCenterPointBuffer = new CalcPointBuffer(this);
                // Both working buffers start as full copies, so the live CalcPointBuffer is not
                // trimmed by the split below.
                var oDataPointBuffer = new CalcPointBuffer(this);
                oCenterPointBuffer.Copy(this.CalcPointBuffer);
                oDataPointBuffer.Copy(this.CalcPointBuffer);

                // 中心位置を使用する
                if (this.PolarDevelopCond.DrawCenterPoint)
                {
                    // RemoveRange(1, Count - 1) leaves only the centre entry, and RemoveRange(0,
                    // 1) leaves only the data entries. Example: with 2 entries, the centre buffer
                    // loses index 1 and the data buffer loses index 0.
                    oCenterPointBuffer.RemoveRange(1, this.CalcPointBuffer.Count - 1);
                    oDataPointBuffer.RemoveRange(0, 1);
                }

                // 演算点
                IRPointArray2d oPoints = oDataPointBuffer.GetCalcPoint();
                // At least five data points are required before any circle calculation is
                // attempted.
                if (oPoints.Length() < 5)
                {
                    //演算点数が5未満のエラー
                    throw new TimsErrorException("E0118700");
                }

                IRCircle2d oCircle;
                Calc2dElement.IRPoint2d oCenter;
                if (this.PolarDevelopCond.DrawCenterPoint)
                {
                    // A recalled CircleElement is used only when IsCalcOption accepts it; its
                    // circle then supplies both centre and radius. DiscontinuityPointData is
                    // refreshed from entry 1, and DesignateCircumferenceOption is set so the
                    // document records the option.
                    if (IsCalcOption(oCenterPointBuffer[0].ProcessElement))
                    {
                        oCircle = ((CircleElement)oCenterPointBuffer[0].ProcessElement).Coord2Circle;
                        oCenter = oCircle.CenterPoint;
                        this.ResultFormDataContAna.DiscontinuityPointData.Copy(this.CalcPointBuffer.CalcPointList[1].MakeDiscontinuityList());
                        DesignateCircumferenceOption = true;
                    }
                    else
                    {
                        // 演算点ビューから原点を指定する
                        oCenter = oCenterPointBuffer.GetCalcPoint()[0];
                        // 原点を中心に演算点をもつ円を求める
                        oCircle = CalcArcConstCenter.ArcConstCenter_PointArray.Calc(oCenter, oPoints);
                        // Both centre branches take discontinuities from entry 1, because entry 0
                        // is the centre and not profile data.
                        this.ResultFormDataContAna.DiscontinuityPointData.Copy(this.CalcPointBuffer.CalcPointList[1].MakeDiscontinuityList());
                    }
                }
                else
                {
                    // 演算点から円を求める
                    oCircle = CalcCircle.Circle_PointArray.Calc(oPoints);
                    // Without a centre entry, the circle is fitted to the points alone, and
                    // discontinuities come from entry 0, the only data entry.
                    oCenter = oCircle.CenterPoint;
                    this.ResultFormDataContAna.DiscontinuityPointData.Copy(this.CalcPointBuffer.CalcPointList[0].MakeDiscontinuityList());
                }
                // The radius of the fitted or picked circle converts angle to arc length in
                // CalcARData.
                var oARDatas = this.CalcARData(oCenter, oPoints, oCircle.Radius);

                this.ResultPolarCoordinateInfo.OriginPoint.Copy(oCircle.CenterPoint);
                // PointsArray turns the filled maker into the PointArray2d that Execute stores as
                // the measure data.
                return oARDatas.PointsArray();
            }
            catch (Calc2dExcept.TimsCalcException ex)//2d演算エラー処理
            {
                // Only the two "circle could not be calculated" codes map to E0118701. Any other
                // calculation error is rethrown with an empty code, with the original exception
                // kept as the inner exception.
                String strErrorCode = String.Empty;
                //円の演算エラー
                if (ex.ErrorCode.Equals(CalcCircle.CalcCircleErrorCode_Circle.NoCalc)
                    || ex.ErrorCode.Equals(CalcArcConstCenter.CalcArcErrorCode_ArcConstCenter.NoCalc))
                {
                    strErrorCode = "E0118701";
                }
                throw new TimsErrorException(strErrorCode, ex);
            }
        }

        /// <summary>解析処理実行処理</summary>
        protected override void Execute()
        {
            // A TimsErrorException from CalcExecute, including its own mapped errors, passes
            // through unchanged. A TimsCalcException that reaches this level is wrapped with an
            // empty code.
            try
            {
                // 計算実行
                IRPointArray2d oResult = this.CalcExecute();
                // データ反映
                this.ResultFormDataContAna.MeasureData.Point2d = (PointArray2d)oResult;
            }
            catch (TimsErrorException)
            {
                throw;
            }
            catch (Calc2dExcept.TimsCalcException ex)//2d演算エラー処理
            {
                String strErrorCode = String.Empty;
                throw new TimsErrorException(strErrorCode, ex);
            }

            // Runs only after a successful calculation. The source form becomes the sole entry of
            // HideFormNumberList, replacing whatever was listed before.
            this.HideFormNumberList.Clear();
            this.HideFormNumberList.Add(this.FormNumber);
        }
        #endregion

        #region トップ画面に表示する説明テキスト
        /// <summary>トップ画面に表示する説明テキストのリソースキー</summary>
        /// <returns>トップ画面に表示する説明テキストのリソースキー </returns>
        public override string ExplanationResKey
        {
            get
            {
                // Follows the same step logic as InputTypeInfo: ask for the centre first, then for
                // the range.
                if (IsCenterPointInput())
                {
                    return "Res_SetCenterPoint";
                }
                // 輪郭指定
                return "Res_SelectCreateScope";
            }
        }
        #endregion

        #region 演算・通知条件のツリー表示
        /// <summary>演算・通知条件のツリー表示</summary>
        /// <param name="uRootNode">演算・通知条件ツリーのトップノード</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CondAsyncTreeNode oNode = new CondAsyncTreeNode();
            // The condition panel is built by this delegate when the node needs it, bound to this
            // element's PolarDevelopCond.
            oNode.MakePanel = delegate()
            {
                CtlPolarDevelopCondPanel oCondPanel = new CtlPolarDevelopCondPanel();
                oCondPanel.InitData(this.PolarDevelopCond);
                return oCondPanel;
            };

            // 演算条件
            oNode.ResKey = "Res_CalculationCond";

            uRootNode.Nodes.Add(oNode);
        }
        #endregion

        #region データチェック
        /// <summary>
        /// 各条件のデータチェックを行います
        /// </summary>
        public override void CheckData()
        {
            // 極座標展開処理の条件のチェック
            this.PolarDevelopCond.CheckData();
        }
        #endregion

        #region コピー
        /// <summary>コピー</summary>
        /// <param name="oBaseContAnaProcess">元となるクラス</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // フォーム区間基本処理条件のコピー
            base.Copy(oBaseContAnaProcess);

            // Throws InvalidCastException if the source is another process type. This override
            // copies the conditions and PolarCoordOffSetOptionFlag but not
            // DesignateCircumferenceOption.
            CalcPolarDevelop oBaseProcess = (CalcPolarDevelop)oBaseContAnaProcess;

            // 極座標展開処理の条件をコピーする
            this.PolarDevelopCond.Copy(oBaseProcess.PolarDevelopCond);

            this.PolarCoordOffSetOptionFlag = oBaseProcess.PolarCoordOffSetOptionFlag;
        }
        #endregion

        #region デフォルト
        /// <summary>条件をデフォルトに登録する</summary>
        public override void SaveDefault()
        {
            // フォーム区間基本処理のデフォルトを設定
            base.SaveDefault();

            // 再演算方法などをデフォルトに保存
            var oFormProcessDefaultCond = FormProcessDefaultCond.NewDefault();
            // A fresh default object is filled from this instance and saved, so the next
            // constructor call starts with these recalculation, error-band and display settings.
            oFormProcessDefaultCond.RecalcCond.Copy(this.RecalcCond);
            oFormProcessDefaultCond.ErrorBandCond.Copy(this.ErrorBandCond);
            oFormProcessDefaultCond.DisplayCondFrmElementCond.Copy(this.DisplayCondFrmElementCond);
            oFormProcessDefaultCond.SaveDefault();

            // 極座標展開処理のをデフォルトを設定
            this.PolarDevelopCond.SaveDefault();
        }
        #endregion

        /// <summary>
        /// 再計算条件一致判定
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // 基本処理の判定
            if (base.RecalcCondCheck(obj)) return true;
            // Returns true when the conditions differ. The base check runs first, so the cast is
            // reached only when the base finds no difference.
            CalcPolarDevelop oProcess = (CalcPolarDevelop)obj;

            // 極座標展開処理の条件
            if (this.PolarDevelopCond.RecalcCondCheck(oProcess.PolarDevelopCond))return true;

            return false;
        }

        #region　演算条件の表示
        /// <summary>
        /// 演算条件の表示
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is built on every get, initialised with the current conditions.
                var oView = new CtlPolarDevelopCondview();
                oView.InitData(this.PolarDevelopCond);
                return oView;
            }
        }
        #endregion

        #region　演算要素プレビュー
        /// <summary>
        /// 演算要素プレビュー
        /// </summary>
        /// <param name="oResultDrawControl">描画コントロール</param>
        /// <param name="eLayer">演算要素表示レイヤー</param>
        public override void Preview(IResultDrawControl oResultDrawControl, 
            E_TargetLayer eLayer)
        {
            // 解析要素プレビューのデフォルトを取得
            CalcElementDisplayCond oPreviewDefault = ContAnaManager.CalcElementDisplayCond;

            // 原点をプレビュー
            ContAnaPointStyle oPointStyle = oPreviewDefault.ElementStyleCond.ElementPointStyle;
            // Draws only the origin point, using the shared preview colour and point size.
            oResultDrawControl.DrawFigurePoint(eLayer,
                this.ResultPolarCoordinateInfo.OriginPoint.Point2d(),
                oPreviewDefault.ElementCommonCond.PreviewColor,
                (float)oPointStyle.PointSize);
        }
        #endregion

        #region HelpMapID
        /// <summary>
        /// 情報ログIDを取得します。
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0120827"; }
        }

        /// <summary>
        /// フォーム区間のfix/releaseの設定有無
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ヘルプ表示のMapID
        /// </summary>
        public override int HelpMapId { get { return 1607121000; } }

        #endregion

        #region 削除時に再表示する必要があるフォーム
        /// <summary>
        /// 削除時に再表示する必要があるフォーム
        /// </summary>
        internal override List<int> DispFormNumberList_DeleteProcess
        {
            // Only this element's own form needs redrawing when the element is deleted.
            get { return new List<int>() { this.FormNumber }; }
        }
        #endregion
        /// <summary>
        /// 中心位置を指定
        /// </summary>
        /// <returns></returns>
        private bool IsCenterPointInput()
        {
            // 中心位置を使用する
            if (this.PolarDevelopCond.DrawCenterPoint && this.CalcPointBuffer.CalcPointCount < 1)
            {
                // True means the centre is still awaited: DrawCenterPoint is on and the buffer
                // holds no calc points yet. Several properties switch between the centre step and
                // the range step on this result.
                return true;
            }

            return false;
        }

        #region ARデータ算出
        /// <summary>
        /// ARデータ算出
        /// </summary>
        /// <param name="oOriginPoint">原点座標</param>
        /// <param name="oPoints">座標群</param>
        /// <param name="dRadius">半径</param>
        /// <returns>算出データ</returns>
        private PointArray2dMaker CalcARData(Calc2dElement.IRPoint2d oOriginPoint,
                                       Calc2dElement.IRPointArray2d oPoints,
                                       double dRadius)
        {
            // This array is kept only when PolarType is neither CounterCW nor CW. The two known
            // types replace it with angles measured counterclockwise or clockwise around the
            // origin.
            PointARArray2d oPointAR = new PointARArray2d(oOriginPoint, oPoints);

            switch (this.PolarDevelopCond.HorizontalPolarCond.PolarType)
            {
                case HorizontalPolarCond.E_HorizontalPolarType.HorizontalPolarCounterCW://反時計回り
                    // The cast requires CalcPolarPoint to return a PointARArray2d;
                    // CalcPolarPointCW below is cast the same way.
                    oPointAR = (PointARArray2d)PolarPointCalc.PolarPoint_PointArray.CalcPolarPoint(oOriginPoint, oPoints);
                    break;

                case HorizontalPolarCond.E_HorizontalPolarType.HorizontalPolarCW://時計回り
                    oPointAR = (PointARArray2d)PolarPointCalc.PolarPoint_PointArray.CalcPolarPointCW(oOriginPoint, oPoints);
                    break;
            }

            Calc2dElement.PointArray2dMaker oArray = new Calc2dElement.PointArray2dMaker();

            double dPhaseShiftValue = 0;
            // Picks the shift added to every angle before scaling. Each case also sets
            // PolarCoordOffSetOptionFlag, true only for a user-entered angle, and an unknown type
            // aborts with ArgumentException.
            switch (this.PolarDevelopCond.AngleRangeCond.Type)
            {
                case AngleRangeCond.E_AngleRangeType.AngleRangeAuto: // 自動

                    //位相シフト量算出
                    dPhaseShiftValue = this.CalcPhaseShiftValue(oPointAR);
                    this.PolarCoordOffSetOptionFlag = false;
                    break;

                case AngleRangeCond.E_AngleRangeType.AngleRangeMinus360: // -360度

                    // The -360 and +360 settings shift by a whole turn, -2π or 2π, in the same
                    // units as the angles.
                    dPhaseShiftValue = -2 * Math.PI;
                    this.PolarCoordOffSetOptionFlag = false;
                    break;

                case AngleRangeCond.E_AngleRangeType.AngleRangePlus: // +360度

                    dPhaseShiftValue = 2 * Math.PI;
                    this.PolarCoordOffSetOptionFlag = false;
                    break;

                case AngleRangeCond.E_AngleRangeType.AngleRangeNone: // 0（補正無し）

                    dPhaseShiftValue = 0;
                    this.PolarCoordOffSetOptionFlag = false;
                    break;

                case AngleRangeCond.E_AngleRangeType.AngleRangeOption: // 指定値

                    // The entered OptionAngle is added unchanged to each angle, in the same way as
                    // the fixed 2π shifts.
                    dPhaseShiftValue = this.PolarDevelopCond.AngleRangeCond.OptionAngle;
                    this.PolarCoordOffSetOptionFlag = true;
                    break;

                default:

                    throw new ArgumentException("AngleRangeCond is illegal.");
            }

            // X becomes arc length along the circle and Y the radial distance. Example: A = π/2,
            // shift 0 and radius 10 give X ≈ 15.708; with shift 2π the same point gives X ≈
            // 78.540.
            for (int i = 0; i < oPointAR.Length(); i++)
            {
                Calc2dElement.IRPointAR2d oTmpPoint = oPointAR.Point(i);
                // 角度を円周上の長さに換算する
                oArray.Add(new Calc2dElement.Point2d(
                    (oTmpPoint.A + dPhaseShiftValue) * dRadius,
                    oTmpPoint.R));
            }
            return oArray;
        }
        #endregion

        #region 位相シフトメソッド

        /// <summary>
        /// 位相シフト量を算出する
        /// </summary>
        /// <param name="oPointArray">極座標</param>
        /// <returns>位相シフト量</returns>

        protected double CalcPhaseShiftValue(PointARArray2d oPointArray)
        {
            // 開始地点は 0 とする
            double dPhaseShiftValue = 0;
            // Scans every angle for its minimum and maximum. With an empty array these stay at
            // double.MaxValue and double.MinValue.
            double dMaxData = double.MinValue;
            double dMinData = double.MaxValue;
            for (int i = 0; i < oPointArray.Length(); i++)
            {
                // 角度の最大最小
                double t = oPointArray.Point(i).A;
                if (t  < dMinData)
                {
                    dMinData = t;
                }
                if (t  > dMaxData)
                {
                    dMaxData = t;
                }
            }

            // データの最大値
            double dMaxValue = dMaxData;
            // データの最小値                                
            double dMinValue = dMinData;

            // 増やした場合の最大を求める
            double dPlusMaxValue = dMaxData + 2 * Math.PI;
            // Shifting both ends by +2π or -2π gives the two alternative angle spans to compare
            // with the unshifted one.
            double dPlusMinValue = dMinData + 2 * Math.PI;

            // 減らした場合の最小を求める
            double dMinusMaxValue = dMaxData - 2 * Math.PI;
            double dMinusMinValue = dMinData - 2 * Math.PI;

            // 最小値
            double dDesMinValue = double.MinValue;
            // 最大値
            double dDesMaxValue = double.MaxValue;

            // データが含まれているフォームの最大値と最小値を前回の演算データまでさかのぼって取得する
            for (int i = 1; i <= 10; i++)
            {
                // Over form numbers 1 to 10, skipping this element's own form, dDesMinValue ends
                // as the largest Right edge and dDesMaxValue as the smallest Left edge among forms
                // holding rectangular data. With no such forms they stay at double.MinValue and
                // double.MaxValue. FormDataInfoList is indexed directly, so it must have entries
                // up to index 10.
                if (i != this.FormNumber)
                {
                    FormDataInfo oPreFormDataInfo = ContAnaManager.FormDataManager.FormDataInfoList[i];
                    if (oPreFormDataInfo.IsRectFormData)
                    {
                        // 右
                        double dRightValue =
                            oPreFormDataInfo.RectDataBounds.DataBounds().Right;
                        // 左
                        double dLeftValue =
                            oPreFormDataInfo.RectDataBounds.DataBounds().Left;

                        // 最小値が前回データの右以下だったら前回データの右の値を最小値とする
                        if (JudgeConstant.IsGreaterEqual(dRightValue, dDesMinValue))
                            dDesMinValue = dRightValue;

                        // 最大値が前回データの左以上だったら前回データの左の値を最大値とする
                        if (JudgeConstant.IsLessEqual(dLeftValue, dDesMaxValue))
                            dDesMaxValue = dLeftValue;
                    }
                }
            }

            #region 4点の比較

            // 大きくなるほうに差があるかどうか

            double dDesLimitMaxValue;
            double dDesLimitMinValue;
            // Each candidate span runs up to the larger of its own maximum and dDesMinValue, so an
            // existing Right edge beyond the candidate widens the span.
            if (JudgeConstant.IsGreaterThan(dMaxValue, dDesMinValue))//>
            {
                dDesLimitMaxValue = dMaxValue;
            }
            else
            {
                dDesLimitMaxValue = dDesMinValue;
            }
            // The lower end mirrors this: the span reaches down to dDesMaxValue when that lies
            // below the candidate's own minimum.
            if (JudgeConstant.IsLessThan(dMinValue, dDesMaxValue))//<
            {
                dDesLimitMinValue = dMinValue;
            }
            else
            {
                dDesLimitMinValue = dDesMaxValue;
            }

            double dLargeSubtValue = dDesLimitMaxValue - dDesLimitMinValue;

            // 大きくなるほうに位置をずらした場合、差があるかどうか

            double dLargePlusMaxValue;
            double dLargePlusMinValue;
            // The same measure for the +2π candidate.
            if (JudgeConstant.IsGreaterThan(dPlusMaxValue, dDesMinValue))//>
            {
                dLargePlusMaxValue = dPlusMaxValue;
            }
            else
            {
                dLargePlusMaxValue = dDesMinValue;
            }
            if (JudgeConstant.IsLessThan(dPlusMinValue, dDesMaxValue))//<
            {
                dLargePlusMinValue = dPlusMinValue;
            }
            else
            {
                dLargePlusMinValue = dDesMaxValue;
            }

            double dLargePlusSubtValue = dLargePlusMaxValue - dLargePlusMinValue;

            // 小さくなるほうに差があるかどうか

            double dDesSmallMaxValue;
            double dDesSmallMinValue;
            // The same measure for the -2π candidate.
            if (JudgeConstant.IsGreaterThan(dMinusMaxValue, dDesMinValue))//>
            {
                dDesSmallMaxValue = dMinusMaxValue;
            }
            else
            {
                dDesSmallMaxValue = dDesMinValue;
            }
            if (JudgeConstant.IsLessThan(dMinusMinValue, dDesMaxValue))//<
            {
                dDesSmallMinValue = dMinusMinValue;
            }
            else
            {
                dDesSmallMinValue = dDesMaxValue;
            }

            double dDesSmallSubtValue = dDesSmallMaxValue - dDesSmallMinValue;

            // The smallest span wins. On ties the unshifted span comes first, then +2π before -2π,
            // and with no other forms all three spans are equal, so the result is 0. Example:
            // angles 1 to 3 and one form with Left 5 and Right 8 give spans of 7, about 4.28 (+2π)
            // and about 13.28 (-2π), so +2π is chosen.
            if (JudgeConstant.IsLessEqual(dLargeSubtValue, dLargePlusSubtValue))//<=
            {
                if (JudgeConstant.IsLessEqual(dLargeSubtValue, dDesSmallSubtValue))//<=
                {
                    //「位置ずらし量」に"0"を入力する。
                    dPhaseShiftValue = 0;
                }
                else if (JudgeConstant.IsLessEqual(dMinusMaxValue, 4 * Math.PI)
                      && JudgeConstant.IsGreaterEqual(dMinusMinValue, -2 * Math.PI))//-
                {
                    //「-２π」すると範囲内だから
                    //「位置ずらし量」に「-２π」を入力する。
                    dPhaseShiftValue = -2 * Math.PI;
                }
                else
                {
                    dPhaseShiftValue = 0;
                }
            }

            else if (JudgeConstant.IsLessEqual(dLargePlusSubtValue, dDesSmallSubtValue))//+
            {
                // A shift is kept only if the shifted maximum is at most 4π and the shifted
                // minimum at least -2π; otherwise 0 is used even though that shift gave the
                // smallest span.
                if (JudgeConstant.IsLessEqual(dPlusMaxValue, 4 * Math.PI)
                 && JudgeConstant.IsGreaterEqual(dPlusMinValue, -2 * Math.PI))
                {
                    //「＋２π」すると範囲内だから
                    //「位置ずらし量」に「＋２π」を入力する。
                    dPhaseShiftValue = 2 * Math.PI;
                }
                else
                {
                    dPhaseShiftValue = 0;
                }
            }
            else if (JudgeConstant.IsLessEqual(dMinusMaxValue, 4 * Math.PI)
              && JudgeConstant.IsGreaterEqual(dMinusMinValue, -2 * Math.PI))//-
            {
                //「-２π」すると範囲内だから
                //「位置ずらし量」に「-２π」を入力する。
                dPhaseShiftValue = -2 * Math.PI;
            }
            else
            {
                //「位置ずらし量」に"0"を入力する。
                dPhaseShiftValue = 0;
            }

            #endregion

            // The result is always 0, 2π or -2π.
            return dPhaseShiftValue;
        }

        #endregion

        internal override void CheckContOption(CheckDocumentOption oDocumentOption)
        {
            // Adds to the document's option list each option this result used for which
            // OptionManager.IsContour returns false. That is circumference designation when
            // DesignateCircumferenceOption is set, and the polar coordinate offset when
            // PolarCoordOffSetOptionFlag is set.
            base.CheckContOption(oDocumentOption);

            // 円周指定オプション
            if (this.DesignateCircumferenceOption
                && !OptionManager.IsContour(E_Option_ContAna.CircumferenceDesignate_Polar))
            {
                oDocumentOption.Add(E_Option_ContAna.CircumferenceDesignate_Polar);
            }

            // 極座標原点オプション
            if (this.PolarCoordOffSetOptionFlag
                && !OptionManager.IsContour(E_Option_ContAna.ToEnd_PolarCoordOffset))
            {
                oDocumentOption.Add(E_Option_ContAna.ToEnd_PolarCoordOffset);
            }
        }

        /// <summary>
        /// 解析オプション判定
        /// </summary>
        /// <param name="oElement"></param>
        /// <returns></returns>
        private bool IsCalcOption(BaseContAnaProcess oElement)
        {
            // Both the option check and the element type must hold. Otherwise CalcExecute takes
            // the centre entry as a plain point and fits a circle around it.
            if (OptionManager.IsContour(E_Option_ContAna.CircumferenceDesignate_Polar) 
                && (oElement is CircleElement))
            {
                return true;
            }
            return false;
        }
      
    }
}
