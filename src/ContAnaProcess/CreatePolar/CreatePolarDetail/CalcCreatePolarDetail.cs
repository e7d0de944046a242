/*
 * Builds polar coordinate detail data for a form from two inputs held in the inherited
 * CalcPointBuffer. The first input is a center, given as a point or as a recalled point, circle or
 * ellipse. The second is a form scope. The input type, prompt and display properties all switch on
 * whether the center has been set yet. IsExecute allows a run only once the scope holds at least
 * three points. Execute then calls CalcExecute, which splits the buffer, may apply a lambda-s
 * filter to the scope, converts the scope around the center and records the origin and
 * discontinuities; Execute may then smooth the converted points. Calculation errors from filtering
 * and smoothing are rethrown as TimsErrorException carrying message resource keys.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Smoothing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcProcess.LSFilter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Resource;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using LambdaSFilterType = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LambdaSFilterType;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarDetail
{
    /// <summary>
    /// 円柱座標詳細データ作成クラス
    /// </summary>
    [Serializable]
    public class CalcCreatePolarDetail : CreatePolarElement
    {
        #region フィールド
        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcCreatePolarDetail), "CalcCreatePolarDetail.ico");

        #endregion

        #region プロパティ

        /// <summary>
        /// ラベルの名前の取得
        /// </summary>
        public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get { return ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.PolarData; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// Registers the element kinds that IsElementRecall accepts as the center: point, circle
        /// and ellipse.
        /// </summary>
        public CalcCreatePolarDetail()
        {
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }
        #endregion

        /// <summary>
        /// プロセスの実行判定
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // The process is available only while the selected form number is non-zero.
                if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// コンテ解析のプロセス種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.CreatePolarDetail; }
        }

        /// <summary>
        /// ツリーに表示するプロセスの名前
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return Res_Selrazo_Tims_ContAna.Res_FormDataDetail; }
        }

        /// <summary>
        /// アイコンの取得
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// コンテ解析プロセスの生成
        /// </summary>
        /// <returns>シェイプ生成クラス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a newly constructed instance rather than a copy of this one.
            return new CalcCreatePolarDetail();
        }

        /// <summary>
        /// 作成に利用する子要素の基準点入力の実装判定
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 作成に利用する子要素の取得
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                //中心点を設定していない場合
                if (CalcPointBuffer.CalcPointCount < 1)
                {
                    // First input stage: with no center point yet, the user gives the center as a
                    // point on a form, a typed point or a recalled element.
                    return new InputTypeInfo(
                        E_InputType.ArbitraryPoint,
                        true,
                        false, false,
                        true,
                        true);
                }

                // Second input stage: once the center exists, the user selects a profile range on a
                // form.
                return new InputTypeInfo(
                    E_InputType.FormScope,
                    false,
                    true, false,
                    false,
                    false);
            }
        }

        /// <summary>
        /// フォームをまるまる選択されているかを取得する
        /// </summary>
        /// <returns>メニュー表示情報</returns>
        public override bool IsFormAllSelect
        {
            get
            {
                //中心点を設定
                if (CalcPointBuffer.CalcPointCount < 1)
                {
                    // Before the center is set, the whole-form choice is reported as not selected;
                    // after that it is reported as selected.
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 再入力の可能不可
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計算条件の要素リストの表示を前景化させる判定
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                if (CalcPointBuffer.CalcPointCount < 1)
                {
                    // Until the center is set, the element list stays in front so that a point,
                    // circle or ellipse can be recalled as the center.
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 原点の表示
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        #region メソッド

        /// <summary>
        ///  基準点リストへ入力オブジェクトを追加する
        /// </summary>
        /// <param name="obj">新規入力オブジェクト</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Once two or more entries are held, the buffer's Undo runs before the new input is
            // added; with fewer entries the input is simply appended.
            if (CalcPointBuffer.CalcPointList.Count >= 2)
            {
                CalcPointBuffer.Undo();
                CalcPointBuffer.AddAllSelectNoCheck(obj);
            }
            else
            {
                CalcPointBuffer.AddAllSelectNoCheck(obj);
            }
        }

        /// <summary>
        /// 要素を呼び出して、基準点リストに登録可能かどうか
        /// </summary>
        /// <param name="obj">要素</param>
        /// <returns>判定結果</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Recall is allowed only as the first input, which is the center: the buffer must be
            // empty and the element's kind must be one of the three registered in the constructor.
            return CalcPointBuffer.Count == 0 && ElementList.Contains(obj.ElementRecallType);
        }
        #endregion

        #region 計算結果に関するプロパティ

        /// <summary>
        /// 項目の結果出力部の表示区画を指定する
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        /// <summary>
        /// 計算条件変更メニューの実装判定
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 計算データを削除メニュー
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 実行可能かどうかの判定
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Both the center and a scope are needed, and the scope entry at index 1 must
                // carry at least three points; for example, a scope of two points keeps the
                // calculation disabled.
                if (CalcPointBuffer.Count >= 2)
                {
                    int index = CalcPointBuffer.CalcPointList[1].CalcPointCount();

                    if (index >= 3) { return true; }
                    return false;
                }

                return false;
            }
        }

        /// <summary>
        /// 計算を実行するメソッド
        /// </summary>
        private PointArray2d CalcExecute()
        {
            // 基準点リストを生成する
            try
            {
                // Two copies of the buffer split it. With Count 2, firstBuffer drops the one entry
                // from index 1 and keeps only the center, while structOriginalBuffer drops index 0
                // and keeps only the scope. The live buffer itself is not trimmed.
                CalcPointBuffer firstBuffer = new CalcPointBuffer(this);
                CalcPointBuffer structOriginalBuffer = new CalcPointBuffer(this);

                firstBuffer.Copy(CalcPointBuffer);
                structOriginalBuffer.Copy(CalcPointBuffer);
                firstBuffer.RemoveRange(1, CalcPointBuffer.Count - 1);
                structOriginalBuffer.RemoveRange(0, 1);

                // The center is the first point of the single remaining entry; structOriginal
                // collects the points of the scope entries.
                IRPoint2d originalPoint = firstBuffer.GetCalcPoint()[0];
                IRPointArray2d structOriginal = structOriginalBuffer.GetCalcPoint();

                // Only the lambda-s filter is handled here, and it acts on the scope points before
                // conversion; any other filter type leaves them unchanged at this step.
                switch (CreatePolarCond.FilterType)
                {
                    case CreatePolarCond.E_FilterType.LambdaSfilter:
                        // RSpline uses the robust spline with the cutoff, bend and robust
                        // coefficients; every other lambda-s type uses the plain spline with the
                        // cutoff and bend coefficient only.
                        if (CreatePolarCond.LambdaSFilterCond.TypeCond.Type == LambdaSFilterType.LambdaSFilterTypeCond.E_LambdaSFilterType.RSpline)
                        {
                            structOriginal = LSFilter_PointArray.CalcLSFilterRobust(
                                        CreatePolarCond.LambdaSFilterCond.CutOffCond.CutOffValue,
                                        CreatePolarCond.LambdaSFilterCond.RobustSplineCond.BendCoef,
                                        CreatePolarCond.LambdaSFilterCond.RobustSplineCond.RobustCoef,
                                        structOriginal);
                        }
                        else
                        {
                            structOriginal = LSFilter_PointArray.CalcLSFilterSpline(
                                        CreatePolarCond.LambdaSFilterCond.CutOffCond.CutOffValue,
                                        CreatePolarCond.LambdaSFilterCond.RobustSplineCond.BendCoef,
                                        structOriginal);
                        }
                        break;
                }
                // 円柱座標成分を計算する
                PointArray2dMaker MakerNo = CalcARData(originalPoint, structOriginal);

                // Discontinuities are read from the scope entry in the live buffer, not from the
                // filtered points, and are stored next to the origin in ResultPolarCoordinateInfo;
                // Execute stores the points later.
                ResultPolarCoordinateInfo.DiscontinuityPointData.Copy(CalcPointBuffer.CalcPointList[1].MakeDiscontinuityList());
                ResultPolarCoordinateInfo.OriginPoint.Copy(originalPoint);

                PointArray2d retPointArray = MakerNo.PointsArray();
                return retPointArray;
            }
            catch (TimsCalcException exp)
            {
                // Known filter error codes are mapped to message keys and the original exception
                // is wrapped; any other code still throws TimsErrorException, with no key chosen.
                string resKey = string.Empty;
                if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.StartEndOverData))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0118100;
                }
                else if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.LSFilterError))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0118101;
                }
                else if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error1Dto2D))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0118102;
                }
                else if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_LSFilter.Error2Dto1D))
                {
                    resKey = Tims.Res_Selrazo_Tims_ContAna.E0118103;
                }
                throw new TimsErrorException(resKey, exp);
            }
        }

        /// <summary>
        /// 解析を実行するメソッド
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // CalcExecute already wraps its own errors as TimsErrorException, and the first
                // catch rethrows those unchanged, so they are not wrapped a second time.
                IRPointArray2d MakerNo = CalcExecute();

                // フィルタ処理
                switch (CreatePolarCond.FilterType)
                {
                    // Smoothing runs on the converted points after CalcExecute, while the lambda-s
                    // filter runs on the scope before conversion.
                    case CreatePolarCond.E_FilterType.Smoothing:
                        MakerNo = ContAnaFormData.ProcessFormData.CalcSmoothing.Smoothing(CreatePolarCond.SmoothingPolarCond, MakerNo);
                        break;
                }

                // The cast expects the result of CalcExecute or of smoothing to be a PointArray2d.
                ResultPolarCoordinateInfo.Points = (PointArray2d)MakerNo;
            }
            catch (TimsErrorException) { throw; }
            catch (TimsCalcException exp)
            {
                string resKey = string.Empty;
                if (exp.ErrorCode.Equals(CalcPointArrayErrorCode_Smoothing.ParameterError))
                {
                    resKey = Res_Selrazo_Tims_ContAna.E0118104;
                }
                throw new TimsErrorException(resKey, exp);
            }
        }

        /// <summary>
        /// 説明文
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                //中心点を設定
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    // Chooses the prompt: set the center while no point is held, then select the
                    // scope.
                    return Res_Selrazo_Tims_ContAna.Res_SetCenterPoint;
                }

                return Res_Selrazo_Tims_ContAna.Res_SelectCreateScope;
            }
        }

        /// <summary>
        /// 計算前の事前チェック
        /// </summary>
        protected override void PreCalcOriginal()
        {
            // Runs the inherited polar-creation check against FormNumber, which is the scope's
            // form once both inputs are held.
            CheckEnableCreatePolar(FormNumber);
        }

        /// <summary>
        /// 実行終了ログ（情報ログ）ID
        /// </summary>
        public override string InfoLogId => Res_Selrazo_Tims_ContAna.I0118100;

        /// <summary>
        /// 計算ボタンの作成フォームの固定判定
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// Formナンバー
        /// </summary>
        public override int FormNumber
        {
            get
            {
                //フォーム範囲が選択された時
                if (CalcPointBuffer.CalcPointList.Count == 2)
                {
                    // With exactly the center and one scope held, the form is the one the scope
                    // was taken from; in any other state the base value is used.
                    return CalcPointBuffer.CalcPointList[1].FormNumber;
                }

                return base.FormNumber;
            }
        }

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId => 1607110200;

        /// <summary>
        /// ドキュメント削除時の入力参照ミスを防ぐ為の事前依存チェック
        /// </summary>
        public override bool DependenceCheck(System.Collections.Generic.List<BaseContAnaProcess> oProcessList, ContAnaFormData.ContAnaData.RemoveFormInfo oRemoveFormInfo, ContAnaFormData.ContAnaData.RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // The base result decides first whether this process depends on what is being removed.
            bool contains = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);

            // A process not already caught by the base check becomes dependent when its form is
            // flagged in PolarList for removal; it is then added to the list.
            if (contains == false && oRemoveFormInfo.PolarList[this.FormNumber])
            {
                oProcessList.Add(this);
                contains = true;
            }

            if (oProcessList.Contains(this))
            {
                // Marks this process's form in PolarList, the same flag read above, so processes
                // checked later on that form are also caught.
                oRemoveFormInfo.PolarList[this.FormNumber] = true;
            }

            return contains;
        }

        /// <summary>
        /// データからの適用前処理チェック
        /// </summary>
        internal override void CheckApplyContAna(Document.Elements.IFormData oSelectFormData)
        {
            // Refuses to apply when the selected form already has polar coordinate info.
            if (ContAnaFormData.ContAnaData.ContAnaManager.HasPolarCoordInfo(oSelectFormData))
            {
                throw new TimsErrorException("E0125407");
            }
        }
    }
}
