/*
 * Implements the point analysis in polar form. Input calc points collect in CalcPointBuffer, and
 * Execute averages them into one point, derives a Z deviation, and registers both as the Average
 * polar-point parameter. The constructor limits recallable elements to points, and IsElementRecall
 * combines the base check with that list. IsExecute allows a run once at least one point has been
 * added. Calculation errors from the point and standard deviation routines are mapped to message
 * IDs and rethrown as TimsErrorException.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.PointAR
{
    using System;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
    using Brasanor.Selrazo.Calc2d.Element;
    using Brasanor.Selrazo.Calc2d.Calc.Point.Point;
    using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation;
    using Brasanor.Selrazo.Calc2d.Calc.StandardDeviation;
    using System.Drawing;
    using Brasanor.Selrazo.Tims.SerializationTools.Collections;

    /// <summary>
    /// 点極座標計算解析の計算点クラス
    /// </summary>
    [Serializable]
    public class CalcPointAR
        : PointARElement
    {
        #region タイプ

        /// <summary>
        /// ラベル名称用タイプ
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            // Reports the point type for element labels, matching the single recall element type
            // the constructor adds.
            get { return ElementLabelNameCond.E_Type.Point; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcPointAR()
            : base(E_PolarPointParameterType.Average)
        {
            // 呼び出し要素追加-点のみ
            {
                // ElementList is what IsElementRecall checks, so only processes whose
                // ElementRecallType is Point can be recalled into this analysis.
                this.ElementList.Add(E_ElementRecallType.Point);
            }
        }
        #endregion

        #region 既定値
        #region 表示条件

        /// <summary>
        /// 表示条件を取得する
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            // A new array is built on every read; its flag pattern, with only the fourth argument
            // false, is the same as the display flags PointARDefaultCond sets in its constructor.
            get
            {
                // 表示条件を作成する
                DisplayCondArray oEnableDisplayCondArray = new DisplayCondArray(true, true, true, false, true);

                return oEnableDisplayCondArray;
            }
        }
        #endregion
        #endregion

        #region 解析処理機能種別

        /// <summary>
        /// 解析処理機能種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.PointAR; }
        }

        /// <summary>
        /// 解析処理機能タイトルのResKey
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_Point"; }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            // All instances return the same static Icon, loaded once from the embedded resource
            // CalcPointAR.ico in this type's namespace.
            get { return CalcPointAR.moIcon; }
        }

        /// <summary>
        /// 解析処理を作成する
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a newly constructed instance, not a copy of this one.
            return new CalcPointAR();
        }

        /// <summary>
        /// 計算点情報有り
        /// </summary>
        public override bool HasCalcPointInput
        {
            // Being true pairs with AddCalcPoint below, which fills the buffer that IsExecute and
            // Execute read.
            get { return true; }
        }

        /// <summary>
        /// 入力条件
        /// </summary>
        public override CalcPointInput.InputTypeInfo InputTypeInfo
        {
            // A new InputTypeInfo is created on each read, so changing a returned object does not
            // affect later reads.
            get { return new CalcPointInput.InputTypeInfo(CalcPointInput.E_InputType.FormPoint, true, true, true, true, true, false, false, true); }
        }

        /// <summary>
        /// 座標系再計算／選択に必要な選択数が最大かどうか
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 再入力可能
        /// </summary>
        public override bool EnabledReentry
        {
            get { return true; }
        }

        /// <summary>
        /// 計算結果生成前でも表示可能
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 原点で表示可能か
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        #region 計算点情報追加

        /// <summary>
        /// 計算点情報を追加する
        /// </summary>
        /// <param name="obj">計算点情報</param>
        public override void AddCalcPoint(CalcPointInput.CalcPointInputTypeResult obj)
        {
            // Points are appended, so the buffer grows with each call; IsExecute and Execute read
            // all of them together.
            this.CalcPointBuffer.Add(obj);
        }
        #endregion

        #region 要素取得

        /// <summary>
        /// 呼び出し要素か
        /// </summary>
        /// <param name="obj">解析処理</param>
        /// <returns>呼び出し要素であればtrueを返す</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // 親で確認
            if (!base.IsElementRecall(obj))
            {
                // Already rejected by the base check, so the element type list is not consulted.
                return false;
            }

            // 呼び出し対象に自身の要素種別が含まれている
            return this.ElementList.Contains(obj.ElementRecallType);
        }
        #endregion

        #region 結果表示エリア

        /// <summary>
        /// 結果表示エリアの出力先
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }
        #endregion

        #region 解析条件メニュー変更

        /// <summary>
        /// 解析条件メニューを変更するかどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }
        #endregion

        #region 解析結果削除メニュー

        /// <summary>
        /// 解析結果削除メニューが使用可能か
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion

        #region 使用可能判定

        /// <summary>
        /// 使用可能か
        /// </summary>
        public override Boolean IsExecute
        {
            get
            {
                // 計算点情報を取得する
                IRPointArray2d oPointData = this.CalcPointBuffer.GetCalcPoint();
                // For example, with no points added Length() is 0 and the analysis cannot run; a
                // single point is enough.
                if (oPointData.Length() >= 1)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #endregion

        #region 計算部

        /// <summary>
        /// 解析処理
        /// </summary>
        protected override void Execute()
        {
            // Only TimsCalcException is caught; other exceptions from the buffer or the
            // calculations pass through unchanged.
            try
            {
                // 要素点の取得
                IRPointArray2d oPointData = this.CalcPointBuffer.GetCalcPoint();

                // 点計算(平均値)
                Point2d oPoint = Point_PointArray.Calc(oPointData);

                // 規格偏差計算(偏差データ計算)
                AxisDeviation oZAxis = null;
                // oZAxis stays null on the single point path; only oZDeviation is used after the
                // branch.
                Deviation oZDeviation = null;

                // A single point has no spread to compute, so the deviation is built directly from
                // 0.0 and that point's Z for both remaining arguments. For example, one point with
                // Z 2.5 gives Deviation(0.0, 2.5, 2.5), and StandardDeviationPoint.Calc is never
                // called.
                if (oPointData.Length() == 1)
                {
                    // 規格偏差用データ生成
                    oZDeviation = new Deviation(0.0, oPointData[0].Z, oPointData[0].Z);
                }
                else
                {
                    // 規格偏差計算
                    oZAxis = StandardDeviationPoint.Calc(oPointData);
                    // Only the Z part of the axis deviation result is kept; the registered point
                    // itself comes from the averaging step above.
                    oZDeviation = oZAxis.Z;
                }

                // ポーラ点登録
                SetParameter(oPoint, oZDeviation, E_PolarPointParameterType.Average);
            }
            catch (Calc2d.Exception.TimsCalcException ex)
            {
                // エラーIDを取得
                String sErrorId = String.Empty;
                // Codes are compared in order. A code matching none of the four leaves sErrorId as
                // String.Empty, and the original exception is still wrapped as the inner
                // exception.
                if (ex.ErrorCode.Equals(CalcPointErrorCode_Point.DataOverFlow))
                {
                    // 点 データ数が上限値を超えている
                    sErrorId = "E0119100";
                }
                else if (ex.ErrorCode.Equals(CalcPointErrorCode_Point.DataUnderFlow))
                {
                    // 点 データ数が不足している
                    sErrorId = "E0119101";
                }
                else if (ex.ErrorCode.Equals(StandardDeviationErrorCode_Point.DataOverFlow))
                {
                    // 点規格偏差 データ数が上限値を超えている
                    sErrorId = "E0119102";
                }
                else if (ex.ErrorCode.Equals(StandardDeviationErrorCode_Point.DataUnderFlow))
                {
                    // 点規格偏差 データ数が不足している
                    sErrorId = "E0119103";
                }

                // エラーを投げる
                throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException(sErrorId, ex);
            }
        }
        #endregion

        #region 説明文

        /// <summary>
        /// 説明文のResKey
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_CalcPointInput";
            }
        }
        #endregion

        #region ログ情報ID

        /// <summary>
        /// 情報ログID
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0119100"; }
        }
        #endregion

        #region プロセスリストの表示フラグ(所属のインスタンスの機能を制限する)

        /// <summary>
        /// プロセスリスト表示選択要求フラグ
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }
        #endregion

        #region ヘルプマップID

        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607020100; }
        }
        #endregion

        #region メンバ

        /// <summary>
        /// アイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcPointAR), "CalcPointAR.ico");
        #endregion
    }
}
