/*
 * Defines a circle process whose center comes from the first input entry and whose radius is
 * fitted to the remaining points. Input arrives through AddCalcPoint into the shared
 * CalcPointBuffer. InputTypeInfo, IsFormAllSelect and ExplanationResKey change once the first
 * entry exists, so that entry becomes the center source. Execute takes deep copies of the buffer
 * and splits them into the first entry and the rest. It computes the center point, fits the
 * circle, derives its deviation and hands both to SetParameter, mapping calculation error codes to
 * message codes. UpdateVersion and UpdateVersionAfterUpdateCalc adjust profile-line settings for
 * documents older than VERSION_172, before and after recalculation.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.ConstCenterCircle
{
    /// <summary>
    /// 中心指定円算出
    /// </summary>
    [Serializable]
    public class CalcConstCenterCircle : CircleElement
    {
        /// <summary>
        /// Loaded once from the embedded resource found through this type and shared by every
        /// instance, so the Icon getter never reloads the file.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcConstCenterCircle), "CalcConstCenterCircle.ico");

        public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Circle;
            }
        }

        /// <summary>
        /// 中心指定円算出クラスのコンストラクタです
        /// </summary>
        public CalcConstCenterCircle() : base(E_CircleParameterType.Average)
        {
            // IsElementRecall accepts only the recall types listed in ElementList, so point, line,
            // circle and ellipse elements can all be pulled in as input.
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
            // Returns a factory rather than a panel: the control is built and initialized with
            // CircleCalcCond only when the delegate is invoked, so each invocation gets a fresh
            // control reading the condition as it is at that moment.
            get { return new SysCond.MultiLanguage.Component.CondForm.CreateCondPanel(() => 
                { var oCtlCond = new CtlConstCircleCalcCond(); oCtlCond.InitData(CircleCalcCond); return oCtlCond; }); }
        }

        /// <summary>
        /// 輪郭解析工程の種類を取得します
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.ConstCenterCircle; }
        }

        /// <summary>
        /// 輪郭解析工程の名称リソースキーを取得します
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_ConstCenterCircle"; }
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
            // Builds a new instance with the default constructor; nothing from this instance is
            // passed to it.
            return new CalcConstCenterCircle();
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
            // Switches on CalcPointBuffer.Count, the number of stored entries. With an empty
            // buffer the second and third flags are false; after any entry all flags are true, in
            // step with IsFormAllSelect.
            get
            {
                //1点目は 全て選択 不可(円の中心点)
                if (CalcPointBuffer.Count < 1)
                    return new InputTypeInfo(E_InputType.FormPoint, true, false, false, true, true);
                else
                    return new InputTypeInfo(E_InputType.FormPoint, true, true, true, true, true);
            }
        }

        /// <summary>
        /// フォーム時 全て選択を選ぶかの有無
        /// </summary>
        public override bool IsFormAllSelect
        {
            // Uses the same Count < 1 test as InputTypeInfo, so both properties change together
            // after the first entry.
            get
            {
                //1点目を入力済みであれば全て選択を選ぶ
                if (CalcPointBuffer.Count < 1)
                    return false;
                else
                    return true;
            }
        }
        #endregion

        #region 格納バッファー用の処理定義
        /// <summary>
        /// 実行後変更可能か
        /// </summary>
        public override bool EnabledReentry
        {
            // The radius variant returns true here, so only this variant forbids re-entry after
            // execution.
            get { return false; } // 変更不可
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
            // Entries go in through AddAllSelectNoCheck, not Add as in the radius variant; the
            // first entry added is the one Execute isolates at index 0 as the center source.
            CalcPointBuffer.AddAllSelectNoCheck(obj);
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
        /// 処理概要を説明するリソースキーを取得します
        /// </summary>
        public override string ExplanationResKey
        {
            get { 
                // Tests CalcPointCount rather than Count, so the center-point prompt shows until
                // the buffer holds a point, then the general input prompt takes over.
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SetCenterPoint"; 
                }
                return "Res_CalcPointInput";
            }
        }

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
                // Counts the points flattened from all entries, not the entries themselves;
                // execution is enabled once at least two exist, for example one center point plus
                // one circle point.
                Calc2d.Element.IRPointArray2d oCalcIRPointArray2d = CalcPointBuffer.GetCalcPoint();

                if (oCalcIRPointArray2d.Length() >= 2)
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
                //一時格納バッファのディープコピ-
                CalcPointInput.CalcPointBuffer oCalcPointBufferCenterCircle = new CalcPointInput.CalcPointBuffer(this);
                // Both copies come from the same untouched CalcPointBuffer because each is trimmed
                // differently below, and the stored input must stay intact.
                CalcPointInput.CalcPointBuffer oCalcPointBufferConstCenter = new CalcPointInput.CalcPointBuffer(this);
                oCalcPointBufferCenterCircle.Copy(CalcPointBuffer);
                // Example with four entries: the center copy removes indices 1 to 3 and keeps
                // entry 0, while the other copy removes entry 0 and keeps entries 1 to 3. With one
                // entry, the first RemoveRange removes nothing and the second leaves its copy
                // empty.
                oCalcPointBufferConstCenter.Copy(CalcPointBuffer);

                //円中心算出で使用する1個目以外を削除
                oCalcPointBufferCenterCircle.RemoveRange(1, CalcPointBuffer.Count - 1);

                //中心指定円算出で使用しない1個目を削除
                oCalcPointBufferConstCenter.RemoveRange(0, 1);

                Calc2d.Element.IRPointArray2d oCalcIRPointArray2d;

                //円中心算出
                oCalcIRPointArray2d = oCalcPointBufferCenterCircle.GetCalcPoint();
                // The center point is derived from the first entry's points alone; its overflow
                // and underflow codes are mapped in the catch block below.
                Calc2d.Element.IRPoint2d oCenterPoint = Calc2d.Calc.Point.Point.Point_PointArray.Calc(oCalcIRPointArray2d);

                //中心指定円算出（円のみ算出のため、Roundは無し）
                oCalcIRPointArray2d = oCalcPointBufferConstCenter.GetCalcPoint();
                // The circle is fitted around that fixed center using only the remaining points;
                // oCalcIRPointArray2d now holds those points, and the deviation step below reads
                // them too.
                Calc2d.Element.Circle2d cResult = Calc2d.Calc.Arc.ArcConstCenter.ArcConstCenter_PointArray.Calc(oCenterPoint, oCalcIRPointArray2d);

                Calc2d.Calc.StandardDeviation.Deviation dResult = null;
                
                //算出点が1点なら偏差を直接設定する
                if (oCalcIRPointArray2d.Length() == 1)
                {
                    // A single circle point gives no spread to measure, so the deviation is built
                    // directly from zero and the fitted radius passed for both remaining
                    // arguments.
                    dResult = new Calc2d.Calc.StandardDeviation.Deviation(0, cResult.Radius, cResult.Radius);
                }
                else
                {
                    // Deviation is measured about the fitted circle's own CenterPoint over the
                    // same remaining points used for the fit.
                    dResult = Calc2d.Calc.StandardDeviation.StandardDeviationCircle.Calc(oCalcIRPointArray2d, cResult.CenterPoint);
                }

                // Reached only when the center calculation, the circle fit and the deviation all
                // succeed.
                SetParameter(cResult, dResult);
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                // Starts empty; an error code matched by none of the branches below is rethrown
                // with this empty code, still wrapping the original exception.
                string sErrorCode = string.Empty;

                if (ex.ErrorCode.Equals(Calc2d.Calc.Arc.ArcConstCenter.CalcArcErrorCode_ArcConstCenter.NoEffectData))
                {
                    sErrorCode = "E0112500";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Arc.ArcConstCenter.CalcArcErrorCode_ArcConstCenter.DataOverFlow) || ex.ErrorCode.Equals(Calc2d.Calc.Point.Point.CalcPointErrorCode_Point.DataOverFlow))
                {
                    // Reached for overflow from either the circle fit or the center-point
                    // calculation, so both share one message code; underflow is paired the same
                    // way in the next branch.
                    sErrorCode = "E0112501";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Arc.ArcConstCenter.CalcArcErrorCode_ArcConstCenter.DataUnderFlow) || ex.ErrorCode.Equals(Calc2d.Calc.Point.Point.CalcPointErrorCode_Point.DataUnderFlow))
                {
                    sErrorCode = "E0112502";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Circle.DataUnderFlow))
                {
                    sErrorCode = "E0112503";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.StandardDeviation.StandardDeviationErrorCode_Circle.DataOverFlow))
                {
                    sErrorCode = "E0112504";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Common.MaxMinAve.CalcCommonErrorCode_MaxMinAverage.DataUnderFlow))
                {
                    sErrorCode = "E0112505";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Calc.Common.StandardDeviation.CalcCommonErrorCode_StandardDeviation.DataUnderFlow))
                {
                    sErrorCode = "E0112506";
                }
                else if (ex.ErrorCode.Equals(Calc2d.Element.Exception.CalcElementErrorCode.WrongRadiusValue))
                {
                    sErrorCode = "E0112507";
                }

                // Every caught calculation error leaves as a TimsErrorException carrying the
                // mapped code, with the original exception as its inner exception.
                throw new SysCond.TimsExceptions.TimsErrorException(sErrorCode, ex);
            }
        }

        /// <summary>
        /// (抽象)輪郭解析工程の情報ログメッセージの説明IDを取得する
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0112500"; }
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
            get { return 1607040300; }
        }
        #region FileVersion更新時の処理
        /// <summary>
        /// バージョンアップを行う
        /// </summary>
        /// <param name="oVersionInfo">バースション情報</param>
        public override void UpdateVersion(SysCond.FileVersion.VersionInfo oVersionInfo)
        {
            // Base migration runs first; this class's own step applies only to documents older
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
            // is computed again from the updated circle.
            if (oVersionInfo.IsOld(SysCond.FileVersion.E_DocumentVersion.VERSION_172))
            {
                // 円C1の投上投下線を外周から円には含まれない位置に幾何交点で処理するように変更され,
                // SetProfileLineParameter() を呼出して再算出を実行させる。
                try
                {
                    // A TimsErrorException from this recalculation is caught and ignored, so the
                    // version update finishes without the profile line, keeping the hidden
                    // settings applied in UpdateVersion.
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
