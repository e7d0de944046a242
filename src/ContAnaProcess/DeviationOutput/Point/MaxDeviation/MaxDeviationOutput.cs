/*
 * Picks one deviation point index for the analysis: the Max of a comparison result built either
 * over a user-chosen form range or over the whole form. The latest calc-point input is held in
 * CalcPointBuffer. IsExecute allows the calculation only when exactly one input is held. Execute
 * turns that input into DeviationPointIndex, hands it to SetParameter and then runs the
 * default-label step. Documents older than ContAna_3_12_2_0 are migrated in two steps:
 * UpdateVersion resets display flags and seeds the index, and UpdateVersionAfterUpdateCalc later
 * adds a whole-form input to the buffer and refreshes it.
 */
using System;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Calc2d.PFEval.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point.MaxDeviation
{
    /// <summary>
    /// MaxDeviation算出要素生成
    /// </summary>
    [Serializable]
    public class MaxDeviationOutput
        : DeviationPointElement
    {

        #region 静的メンバ

        /// <summary>
        /// Loaded once for the type and shared by every instance through Icon; the Icon(Type,
        /// string) constructor reads an embedded resource of the type's assembly, so a missing
        /// resource fails during type initialization.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(MaxDeviationOutput), "MaxDeviationOutput.ico");
        #endregion 静的メンバ

        #region コンストラクタ

        public MaxDeviationOutput()
        {
        }
        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// 工程種類を取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.MaxDeviationOutput; }
        }

        /// <summary>
        /// 工程名リソースキーを取得
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_MaxDeviationOutput"; }
        }

        /// <summary>
        /// アイコン 
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        #endregion プロパティ

        #region
        
        /// <summary>
        /// 分析用要素を生成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Produces a fresh instance from the parameterless constructor; this instance's buffer
            // and index are not copied across.
            return new MaxDeviationOutput();
        }

        #endregion
      
        #region CalcPointInput関連
    
        /// <summary>
        /// 算出点の入力を行う要素か？
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 算出点入力タイプ情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get 
            { 
                // A new object is built on every read; it asks for form-scope input with only the
                // second flag set among the eight that follow.
                return new InputTypeInfo(E_InputType.FormScope, false, 
                    true, false, false, false, false, false, false); 
            }
        }
      
        /// <summary>
        /// フォーム全体選択有り
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                // Allows whole-form selection, which is the input that reaches the else branch of
                // Execute and uses the form-wide Max.
                return true;
            }
        }

        #endregion
        #region Reentry

        public override bool EnabledReentry
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 算出前から使用するかの判定
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 要素の原点アイコンを表示するか
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        #region 算出点の入力

        public override void AddCalcPoint(CalcPointInput.CalcPointInputTypeResult obj)
        {
            // Clearing before adding keeps only the latest input, so CalcPointBuffer[0] in Execute
            // is always the most recent selection.
            this.CalcPointBuffer.Clear();
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 要素を再算出処理の対象要素にするか
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // This element is never made a target of the recalculation process.
            return false;
        }

        /// <summary>
        /// 計算を実行できるか？
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Exactly one input is required; an empty buffer, or one holding more than one
                // entry, blocks Execute, which reads index 0 without checking.
                if (CalcPointBuffer.Count == 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void Execute()
        {
            //取得した算出点本体（フォーム範囲）
            InputFormScopeCollationResult eRS =
                CalcPointBuffer[0] as InputFormScopeCollationResult;
            // A form-scope range narrows the search; the +1 turns the inclusive MaxIndex into an
            // end one past it, so selecting indices 10 to 20 passes 10 and 21.
            if (eRS != null)
            {
                // The comparison is rebuilt from the form's PointReturnDataList for just that
                // range and held only locally; the form's stored result is not changed.
                ComparisonResult oTempCR = DesignedDataComparison.MakeComparisonResult
                      (eRS.MinIndex, eRS.MaxIndex + 1,
                       ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList);

                DeviationPointIndex = oTempCR.Max;

            }
            else
            {
                // Any other input type, such as a whole-form selection, takes the Max of the
                // form's full comparison result.
                DeviationPointIndex = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.Max;
            }
            // Both branches meet here, so SetParameter receives the index whichever input type was
            // given, and the label step runs after it.
            this.SetParameter(DeviationPointIndex);

            // Labelが未設定ならばGetDefaultLabelを動作
            GetDefaultLabel();
        }

        #endregion

        #region Explanation Function
        /// <summary>
        /// 説明フォームに表示するメッセージ
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_CalcPointInput";
            }
        }

        /// <summary>
        /// 再算出で使用するかを調べる
        /// </summary>
        /// <param name="obj">判定対象の工程</param>
        /// <returns>再算出で使用するか</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            return base.RecalcCondCheck(obj);
        }
        #endregion Explanation Function

        #region Operation log

        /// <summary>
        /// 算出完了時のLog出力用定型文ID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                // Differs from the Min counterpart's ID, while the help map ID below is the same
                // for both.
                return "I0120200";
            }
        }

        /// <summary>
        /// フォーム指定が「固定」か？
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// 再算出発生条件のコンボボックスを表示するか
        /// </summary>
        protected override bool IsRecalcCondVisible
        {
            get { return true; }
        }

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1611060200; }
        }
        #endregion Operation log

        /// <summary>
        /// バージョンアップ後の更新処理
        /// </summary>
        /// <param name="oVersionInfo">現在のバージョン</param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            // Base migration runs first; the block below only adds to it.
            base.UpdateVersion(oVersionInfo);

            // Only documents saved before ContAna_3_12_2_0 are touched; newer ones keep their
            // stored flags and index.
            if (oVersionInfo.IsOld(E_DocumentVersion.ContAna_3_12_2_0))
            {
                // Matches ElementDisplayEnabled except that the fifth flag starts off.
                this.DisplayCondArray.Copy(new DisplayCondArray(true, false, true, false, false));
                // Without a comparison result the index falls back to 0; otherwise it takes the
                // same form-wide Max that Execute uses for a whole-form input.
                if (this.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult == null)
                {
                    this.DeviationPointIndex = 0;
                }
                else
                {
                    this.DeviationPointIndex = this.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.Max;
                }
            }
        }

        /// <summary>
        /// バージョンアップ後の算出処理が終了した後の更新処理
        /// </summary>
        /// <param name="oVersionInfo">現在のバージョン</param>
        public override void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        {
            // Runs after the post-upgrade recalculation, as the second half of the migration that
            // UpdateVersion began.
            base.UpdateVersionAfterUpdateCalc(oVersionInfo);

            if (oVersionInfo.IsOld(E_DocumentVersion.ContAna_3_12_2_0))
            {
                ComparisonResult oResult = this.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult;
                // Gives old documents a whole-form input bound to this manager and the element's
                // target form; it is added straight to CalcPointList instead of through
                // AddCalcPoint, so nothing is cleared first.
                InputFormAllSelectLineDrawResult oLineDrawResult = new InputFormAllSelectLineDrawResult();
                oLineDrawResult.ContAnaManager = this.ContAnaManager;
                oLineDrawResult.FormNumber = this.TargetFormNumber;
                this.CalcPointBuffer.CalcPointList.Add(oLineDrawResult);
                // With no comparison result the added input stays in the list, but UpdateCalcPoint
                // is skipped.
                if (oResult == null)
                {
                    return;
                }
                this.CalcPointBuffer.UpdateCalcPoint();
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eLayer"></param>
        /// <param name="oCalcElementDisplayCond"></param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
        {
            // The base drawing comes first; the calc-point drawing is added only when the
            // CalcPoint display flag is on, in the style's calc-point colour.
            base.Draw(obj, eLayer, oCalcElementDisplayCond);

            if (this.DisplayCondArray.CalcPoint.DisplayFlag)
            {
                CalcPointBuffer.Draw(obj, eLayer, oCalcElementDisplayCond.ElementStyleCond.CalcPointColor);
            }
        }

        #region ElementDisplayCondでのDisplayCondArrayの有効設定
        /// <summary>
        /// 要素表示設定画面でのDisplayCondArrayの有効設定を取得
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // A new array on every read; the fifth flag is enabled here even though the
                // upgrade default turns it off.
                return new DisplayCondArray(true, false, true, false, true);
            }
        }
        #endregion
    }
}
