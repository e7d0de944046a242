/*
 * Defines a circle process that fits a circle of user-given radius to the input points and reports
 * its deviation. Points are appended to the shared CalcPointBuffer. Once three or more exist,
 * Execute reads RadiusValue from ConstRadiusCircleRadiusCond, fits the circle, measures the
 * deviation about its center and passes both to SetParameter, mapping calculation error codes to
 * message codes. The radius condition is extra state owned by this class, so CheckData, Copy,
 * SaveDefault and the condition view each handle it after the base work. UpdateVersion and
 * UpdateVersionAfterUpdateCalc migrate profile-line settings for documents older than VERSION_172.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.ConstRadiusCircle
{
    /// <summary>
    /// 半径指定円算出
    /// </summary>
    [Serializable]
    public class CalcConstRadiusCircle : CircleElement
    {
        /// <summary>
        /// Loaded once from the embedded resource found through this type and shared by all
        /// instances.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcConstRadiusCircle), "CalcConstRadiusCircle.ico");

        /// <summary>
        /// Reports the same Circle label type as the center variant.
        /// </summary>
        public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Circle;
            }
        }

        /// <summary>
        /// Excluded from binary serialization; the value is persisted through the
        /// ConstRadiusCircleRadiusCond property, which carries the XmlElement attribute. Each new
        /// instance starts from CircleRadiusCond.NewDefault().
        /// </summary>
        [NonSerialized]
        private ContAnaCond.SingleItem.CircleRadius.CircleRadiusCond moConstRadiusCircleRadiusCond = ContAnaCond.SingleItem.CircleRadius.CircleRadiusCond.NewDefault();
        /// <summary>
        /// 半径指定円算出クラスのコンストラクタです
        /// </summary>
        public CalcConstRadiusCircle()
            : base(E_CircleParameterType.Average)
        {
            // IsElementRecall accepts only recall types in ElementList, so point, line, circle and
            // ellipse elements can all supply input points.
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }
        /// <summary>
        /// (抽象)要素表示設定(各プロセス毎により異なる)
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, true, true, true); }
        }
        /// <summary>
        /// 円算出条件パネルを返却
        /// </summary>
        protected override SysCond.MultiLanguage.Component.CondForm.CreateCondPanel CircleCalcCondPanel
        {
            // Returns a factory: the control is created and initialized with CircleCalcCond only
            // when the delegate is invoked, giving a fresh control each time.
            get { return new SysCond.MultiLanguage.Component.CondForm.CreateCondPanel(() =>
                { var oCtlCond = new CtlConstCircleCalcCond(); oCtlCond.InitData(CircleCalcCond); return oCtlCond; }); }
        }

        /// <summary>
        /// 輪郭解析工程の種類を取得します
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.ConstRadiusCircle; }
        }

        /// <summary>
        /// 輪郭解析工程の名称リソースキーを取得します
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_ConstRadiusCircle"; }
        }

        /// <summary>
        /// メニュー用のアイコンを取得します
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 輪郭解析工程のオブジェクトを作成し、返します
        /// </summary>
        /// <returns>輪郭解析工程のオブジェクト</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // A new default instance whose radius condition starts from NewDefault, not from this
            // instance's value.
            return new CalcConstRadiusCircle();
        }

        #region 算出入力
        /// <summary>
        /// 算出点入力の有無
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 算出入力フォーム入力タイプ情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get 
            {
                // Unlike the center variant, the flags do not depend on the buffer: every input
                // uses FormScope with all flags true, since Execute treats all points alike.
                return new InputTypeInfo(E_InputType.FormScope, true, true, true, true, true);
            }
        }

        /// <summary>
        /// フォーム時 全て選択を選ぶかの有無
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return true; }
        }
        #endregion

        #region 格納バッファー用の処理定義
        /// <summary>
        /// 実行後変更可能か
        /// </summary>
        public override bool EnabledReentry
        {
            // Execution can be re-entered after running, whereas the center variant returns false.
            get { return true; } // 可
        }

        /// <summary>
        /// 計算事前データ出力時 出力する/しない
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; } // 表示しない
        }

        //中心点表示の有無
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 算出点入力 一時格納バッファー情報追加
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Uses plain Add, so no entry is set apart; Execute passes the flattened points of all
            // entries to the fit.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 引き込み対象要素判定
        /// </summary>
        /// <param name="obj">要素</param>
        /// <returns>true:引き込む, false:引き込まない</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            //変更不可設定
            if (!base.IsElementRecall(obj)) return false;

            //引き込み要素の判定
            return ElementList.Contains(obj.ElementRecallType);
        }
        #endregion

        /// <summary>
        /// 計算結果メッセージの説明および、結果出力時の出力座標系情報を取得します
        /// </summary>
        /// <returns>計算結果出力タイプ</returns>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }
        
        #region 条件パネルの表示
        /// <summary>
        /// 計算条件メニューの表示 有無
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }
        /// <summary>
        /// 算出データ削除メニューの表示 有無
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// (抽象)活性状態を判断する
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Needs at least three flattened points across all entries before execution is
                // enabled, for example three single-point entries or one entry holding three
                // points.
                Calc2d.Element.IRPointArray2d oCalcIRPointArray2d = CalcPointBuffer.GetCalcPoint();

                if (oCalcIRPointArray2d.Length() >= 3)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 算出処理を実行
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // All stored points are used, with no entry reserved for a center as in the center
                // variant.
                Calc2d.Element.IRPointArray2d oCalcIRPointArray2d = CalcPointBuffer.GetCalcPoint();

                // The radius is read from ConstRadiusCircleRadiusCond at execution time, so
                // changing the condition and executing again refits with the new radius.
                Calc2d.Element.Circle2d cResult = Calc2d.Calc.Arc.ArcConstRadius.ArcConstRadius_PointArray.Calc(ConstRadiusCircleRadiusCond.RadiusValue, oCalcIRPointArray2d);

                // Deviation is measured about the fitted center over the same points used for the
                // fit.
                Calc2d.Calc.StandardDeviation.Deviation dResult = Calc2d.Calc.StandardDeviation.StandardDeviationCircle.Calc(oCalcIRPointArray2d, cResult.CenterPoint);

                SetParameter(cResult, dResult);
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                // Starts empty; a code matched by none of the branches below is rethrown with this
                // empty code, still wrapping the original exception.
                string sErrorCode = string.Empty;

                if (ex.ErrorCode.Equals(Calc2d.Calc.Arc.ArcConstRadius.CalcArcErrorCode_ArcConstRadius.NoCalc))
                {
                    sErrorCode = "E0112400";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Arc.ArcConstRadius.CalcArcErrorCode_ArcConstRadius.NoEffectData))
                {
                    sErrorCode = "E0112401";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Arc.ArcConstRadius.CalcArcErrorCode_ArcConstRadius.DataOverFlow))
                {
                    sErrorCode = "E0112402";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Arc.ArcConstRadius.CalcArcErrorCode_ArcConstRadius.DataUnderFlow))
                {
                    sErrorCode = "E0112403";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Circle.DataUnderFlow) || ex.ErrorCode.Equals(Calc2d.Calc.Common.MaxMinAve.CalcCommonErrorCode_MaxMinAverage.DataUnderFlow) || ex.ErrorCode.Equals(Calc2d.Calc.Common.StandardDeviation.CalcCommonErrorCode_StandardDeviation.DataUnderFlow))
                {
                    // Underflow from StandardDeviationErrorCode_Circle,
                    // CalcCommonErrorCode_MaxMinAverage and CalcCommonErrorCode_StandardDeviation
                    // all share a single message code.
                    sErrorCode = "E0112404";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Circle.DataOverFlow))
                {
                    sErrorCode = "E0112405";
                }

                // Every caught calculation error leaves as a TimsErrorException carrying the
                // mapped code, with the original exception as its inner exception.
                throw new SysCond.TimsExceptions.TimsErrorException(sErrorCode, ex);
            }
        }

        /// <summary>
        /// 処理概要を説明するリソースキーを取得します
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // Always the general input prompt, since no input has a special role here.
                return "Res_CalcPointInput";
            }
        }

        /// <summary>
        /// チェック処理を行う
        /// </summary>
        public override void CheckData()
        {
            // Base checks run first; the radius condition belongs to this class, so it is checked
            // here afterwards.
            base.CheckData();

            //半径指定円算出条件のチェック処理
            ConstRadiusCircleRadiusCond.CheckData();
        }

        /// <summary>
        /// コピー
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            //親クラスのコピー
            base.Copy(oBaseContAnaProcess);

            // Direct cast: a process of another type throws InvalidCastException here, after
            // base.Copy has already run.
            CalcConstRadiusCircle oView = (CalcConstRadiusCircle)oBaseContAnaProcess;

            // This instance keeps its own condition object and calls its Copy with the source's
            // condition.
            ConstRadiusCircleRadiusCond.Copy(oView.ConstRadiusCircleRadiusCond);
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public override void SaveDefault()
        {            
            // Base defaults are restored first, then the radius condition's own SaveDefault runs.
            base.SaveDefault();

            ConstRadiusCircleRadiusCond.SaveDefault();
        }

        #region シリアライズ対象プロパティ宣言
        /// <summary>
        /// 半径指定円算出条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ConstRadiusCircleRadiusCond")]
        public ContAnaCond.SingleItem.CircleRadius.CircleRadiusCond ConstRadiusCircleRadiusCond
        {
            get { return moConstRadiusCircleRadiusCond; }
            // The setter replaces the whole condition object, as XML deserialization does when it
            // reads the ConstRadiusCircleRadiusCond element.
            set { moConstRadiusCircleRadiusCond = value; }
        }

        /// <summary>
        /// 条件確認パネル取得
        /// </summary>
        protected override ContAnaFrame.Conditionview.CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is created on every access and initialized from the current radius
                // condition.
                var oCondPanel = new ContAnaCond.SingleItem.CircleRadius.CtlCircleRadiusCondview();
                oCondPanel.InitData(ConstRadiusCircleRadiusCond);
                return oCondPanel;
            }
        }
        #endregion

        /// <summary>
        /// (抽象)輪郭解析工程の情報ログメッセージの説明IDを取得する
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0112400"; }
        }

        /// <summary>
        /// プロセスフォーム固定
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// ヘルプのマップIDを返す
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607040200; }
        }
        #region FileVersion更新時の処理
        /// <summary>
        /// バージョンアップを行う
        /// </summary>
        /// <param name="oVersionInfo">バースション情報</param>
        public override void UpdateVersion(SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            // Base migration runs first; the profile-line changes apply only to documents older
            // than VERSION_172.
            base.UpdateVersion(oVersionInfo);
            if (oVersionInfo.IsOld(SysCond.FileVersion.E_DocumentVersion.VERSION_172))
            {
                // 投上投下線と寸法線を非表示にする
                ParameterList[E_ParameterType.ProfileLine].Visible = false;
                ParameterList[E_ParameterType.ProfileLine].DimensionLineVisibled = false;
                // The profile-line drawing info is overwritten from a new profile-line drawing
                // object built from Coord1Circle.
                ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw.DrawInfoCopy(new DimensionLineDrawing.DimensionLineDrawProfileLine(Coord1Circle));

                // ContAna_Ver1.70 ⇒ ContAna_Ver1.72 への後戻り時は算出済みフラグを反転させてセットする
                (ParameterList[E_ParameterType.ProfileLine].DimensionLineDraw as DimensionLineDrawing.DimensionLineDrawProfileLine).LinePosiCalcFlg = true;
            }
        }
        /// <summary>
        /// バージョンアップ(算出実施後)を行う
        /// </summary>
        /// <param name="oVersionInfo">バースション情報</param>
        public override void UpdateVersionAfterUpdateCalc(SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            // Runs after recalculation for the same pre-VERSION_172 documents, so the profile line
            // is computed again from the fitted circle.
            if (oVersionInfo.IsOld(SysCond.FileVersion.E_DocumentVersion.VERSION_172))
            {
                // 円C1の投上投下線を外周から円には含まれない位置に幾何交点で処理するように変更され,
                // SetProfileLineParameter() を呼出して再算出を実行させる。
                try
                {
                    // A TimsErrorException from this recalculation is caught and ignored, so the
                    // version update finishes and the hidden settings from UpdateVersion stay in
                    // place.
                    SetProfileLineParameter();
                }
                catch (SysCond.TimsExceptions.TimsErrorException)
                {
                    // 何もしない.
                }
            }
        }
        #endregion
    }
}
