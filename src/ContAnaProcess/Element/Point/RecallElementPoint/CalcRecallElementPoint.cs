/*
 * Recalls the point of one picked element and transforms its X and Z coordinates separately under
 * RecallElementPointCond: adding an offset, negating, or leaving each as is. AddCalcPoint keeps
 * only the latest pick, and IsExecute needs one input. Execute reads that input's point, runs
 * Calc_RecallElement once per axis, checks the result with CheckCalcResult, and passes it to
 * SetParameter. An out-of-range result throws TimsErrorException with a localized message naming
 * the axis and the allowed range. The condition is copied and saved as default alongside the base
 * state, and shown through a condition view.
 */
using Mzi = Brasanor.Selrazo;
using System;

using System.Text;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint
{
    /// <summary>
    /// 要素ポイント呼出処理クラス
    /// </summary>
    [Serializable]
    public class CalcRecallElementPoint : PointElement
    {
        /// <summary>
        /// 計算処理最大値
        /// </summary>
        private const double CALC_MAX_VALUE = 9.9999999999E+06;

        /// <summary>
        /// 計算処理最小値
        /// </summary>
        private const double CALC_MIN_VALUE = -9.9999999999E+06;

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcRecallElementPoint), "CalcRecallElementPoint.ico");

        /// <summary>
        /// ラベルタイプ
        /// </summary>
        public override ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type LabelType
        {
            get { return Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond.E_Type.Point; }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            // The icon is loaded once per type from the embedded resource
            // CalcRecallElementPoint.ico.
            get { return moIcon; }
        }

        /// <summary>
        /// 情報ログＩＤ
        /// </summary>
        public override string InfoLogId
        {
            // Shares the information log ID used by CalcPoint.
            get { return "I0110000"; }
        }

        #region 処理条件

        /// <summary>
        /// 処理条件（シリアライズ対象外の設定）
        /// 【備考】
        /// 　　内部状態で管理する為、Deserialize処理でのSetterが呼ばれた際に破壊されないように、
        /// 　　シリアライズ対象外として処理条件に「非シリアライズ」を付与した。
        /// 　
        /// </summary>
        [NonSerialized]
        private RecallElementPointCond moRecallElementPointCond = RecallElementPointCond.NewDefault();

        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CalcRecallElementPoint()
            : base(E_PointParameterType.Absoluteness)
        {
        }

        /// <summary>
        /// 解析結果の描画オン／オフ状態
        /// </summary>
        /// <value></value>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get { return new DisplayCondArray(true, true, true, false, true); }
        }

        /// <summary>
        /// 解析処理タイプ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.RecallElementPoint; }
        }

        /// <summary>
        /// 解析処理名のリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RecallElementPoint"; }
        }

        /// <summary>
        /// 詳細ボタン表示の有無取得
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 解析処理設条セットを作成します。
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcRecallElementPoint();
        }

        #region ICalcPointInput メンバ

        /// <summary>
        /// 点群入力を有効とするか取得します
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 解析が実行可能か
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                Brasanor.Selrazo.Calc2d.Element.IRPointArray2d cPointArray = CalcPointBuffer.GetCalcPoint();

                // One buffered input suffices; Execute reads only the first.
                if (cPointArray.Length() >= 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 解析処理
        /// </summary>
        protected override void Execute()
        {
            // AddCalcPoint keeps at most one entry, so index 0 is the most recent pick.
            IRPoint2d cPoint = CalcPointBuffer[0].ElementPoint;
            // A new point is filled in axis by axis, each transformed independently under its own
            // setting, then range-checked before it is stored; the source point is left as it was.
            Point2d cPointValue = new Point2d();

            //要素取得方向処理
            cPointValue.X = this.Calc_RecallElement(cPoint.X, E_RecallElementPointAxisType.AxisX);

            //要素取得方向処理
            cPointValue.Z = this.Calc_RecallElement(cPoint.Z, E_RecallElementPointAxisType.AxisZ);

            //計算処理結果値検出値
            this.CheckCalcResult(cPointValue);

            //計算パラメータ設定
            SetParameter(cPointValue);
        }

        /// <summary>
        /// 要素取得方向処理
        /// </summary>
        /// <param name="dCoordinate"></param>
        /// <param name="eAxisType"></param>
        /// <returns></returns>
        private double Calc_RecallElement(double dCoordinate, E_RecallElementPointAxisType eAxisType)
        {
            // Each axis has its own entry in RecallElementPointList, keyed by the axis type, which
            // holds the mode and, for Offset, the amount to add.
            E_RecallElementPointType eRecallElementPointType = RecallElementPointCond.RecallElementPointList[eAxisType].RecallElementPointType;
            switch (eRecallElementPointType)
            {
                // Offset adds the configured value; for example, 12.5 with an offset of -2.5 gives
                // 10.0.
                case E_RecallElementPointType.Offset:
                    dCoordinate = dCoordinate + RecallElementPointCond.RecallElementPointList[eAxisType].OffsetValue;
                    break;
                // Reverse mirrors the coordinate through zero, so 12.5 becomes -12.5.
                case E_RecallElementPointType.Reverse:
                    dCoordinate = dCoordinate * -1;
                    break;
                case E_RecallElementPointType.Nothing:
                    break;
                // Any mode outside the three handled ones is rejected with ArgumentException
                // rather than passed through unchanged.
                default:
                    throw new ArgumentException("E_RecallElementPointType is illegal.");
            }
            return dCoordinate;
        }

        /// <summary>
        /// 計算処理結果値検出値
        /// </summary>
        /// <param name="oPointCalcResult"></param>
        private void CheckCalcResult(Point2d oPointCalcResult)
        {
            // The bounds are CALC_MIN_VALUE and CALC_MAX_VALUE, -9.9999999999E+06 and
            // 9.9999999999E+06, symmetric about zero and shared by both axes; the same constants
            // are printed in the message.
            Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager.E_ValueType eValueType;
            string strUnitName;
            // Tests run in a fixed order (X low, X high, Z low, Z high), and the first hit picks
            // the unit type and axis label: X reports as Distance, Z as DetectorDistance. If both
            // axes are out of range, only X is reported; for X = 1.2E+07 the second test matches.
            // In range, the method returns without effect.
            if (Brasanor.Selrazo.Calc2d.Element.JudgeConstant.IsLessThan(oPointCalcResult.X, CALC_MIN_VALUE))
            {
                eValueType = Tims.SysCond.UnitChange.UnitManager.E_ValueType.Distance;
                strUnitName = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString("Res_AxisXShortName");
            }
            else if (Brasanor.Selrazo.Calc2d.Element.JudgeConstant.IsGreaterThan(oPointCalcResult.X, CALC_MAX_VALUE))
            {
                eValueType = Tims.SysCond.UnitChange.UnitManager.E_ValueType.Distance;
                strUnitName = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString("Res_AxisXShortName");
            }
            else if (Brasanor.Selrazo.Calc2d.Element.JudgeConstant.IsLessThan(oPointCalcResult.Z, CALC_MIN_VALUE))
            {
                eValueType = Tims.SysCond.UnitChange.UnitManager.E_ValueType.DetectorDistance;
                strUnitName = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString("Res_DetectorShortName");
            }
            else if (Brasanor.Selrazo.Calc2d.Element.JudgeConstant.IsGreaterThan(oPointCalcResult.Z, CALC_MAX_VALUE))
            {
                eValueType = Tims.SysCond.UnitChange.UnitManager.E_ValueType.DetectorDistance;
                strUnitName = Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString("Res_DetectorShortName");
            }
            else
            {
                return;
            }

            // The message gives a prompt line, a blank line, then the allowed range written as
            // min, less-than-or-equal sign, axis label, sign, max. Both bounds are formatted in
            // the chosen unit type, and the message is thrown under key E0111200.
            StringBuilder sbCondMessage = new StringBuilder();
            sbCondMessage.AppendLine(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString("Res_InputFulfillCond"));
            sbCondMessage.AppendLine("");
            sbCondMessage.Append(Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager.UnitChange(eValueType).ToSystemStringNonZero(CALC_MIN_VALUE));
            sbCondMessage.Append("  ");
            sbCondMessage.Append(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString("Res_LessThanEqualSign"));
            sbCondMessage.Append("  ");
            sbCondMessage.Append(strUnitName.ToString());
            sbCondMessage.Append("  ");
            sbCondMessage.Append(Brasanor.Selrazo.Tims.SysCond.MultiLanguage.ResManager.GetString("Res_LessThanEqualSign"));
            sbCondMessage.Append(Brasanor.Selrazo.Tims.SysCond.UnitChange.UnitManager.UnitChange(eValueType).ToSystemStringNonZero(CALC_MAX_VALUE));
            throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0111200", sbCondMessage.ToString());
        }

        /// <summary>
        /// 処理条件プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName =   "RecallElementPointCond" )]
        public RecallElementPointCond RecallElementPointCond
        {
            // The backing field starts from RecallElementPointCond.NewDefault and is excluded from
            // binary serialization. XML serialization reads and writes the condition through this
            // property under the element name RecallElementPointCond.
            get { return moRecallElementPointCond; }
            set { moRecallElementPointCond = value; }
        }

        /// <summary>
        /// 処理条件を表示するパネルのプロパティ
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            // Each read creates a new view loaded with the current condition.
            get { var ctl = new CtlRecallElementPointCondView(); ctl.InitData(this.RecallElementPointCond); return ctl; }
        }

        /// <summary>
        /// 処理条件をコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー先処理</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Base state is handled first. The cast throws InvalidCastException if the other
            // process is not a CalcRecallElementPoint, and the per-axis settings are then handed
            // to the condition's own Copy.
            base.Copy(oBaseContAnaProcess);
            CalcRecallElementPoint oRecallCenterPoint = (CalcRecallElementPoint)oBaseContAnaProcess;
            this.RecallElementPointCond.Copy(oRecallCenterPoint.RecallElementPointCond);
        }

        /// <summary>
        /// 処理条件のDefault登録します。
        /// </summary>
        public override void SaveDefault()
        {
            // Saves the base defaults, then the per-axis condition, so both parts of the setting
            // are stored.
            base.SaveDefault();
            this.RecallElementPointCond.SaveDefault();
        }

        #endregion
        #region 未使用
        /// <summary>
        /// 説明文リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            // Asks for an element, fitting the single input this process uses.
            get { return "Res_SelectElement"; }
        }

        /// <summary>
        /// 解析処理フォームの固定の有無
        /// </summary>
        /// <value></value>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }
        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607030800; }
        }

        /// <summary>
        /// 解析結果表示対象か
        /// </summary>
        public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get { return Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// コンテキストメニューからの解析条件メニュー使用可否（制約を変更できるか）
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// コンテキストメニューからの解析結果を削除可否（解析結果を消せるか）
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }
        #endregion

        #region 未使用
        
        /// <summary>
        /// 再入力が有効か
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 単発用原点入力利用可否
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果描画前に[...]を表示するかの取得フラグ
        /// </summary>
        /// <value></value>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 点群入力条件を取得します。
        /// </summary>
        /// <value></value>
        public override CalcPointInput.InputTypeInfo InputTypeInfo
        {
            // Same ElementRecall input settings as the perpendicular-foot process.
            get { return new InputTypeInfo(E_InputType.ElementRecall, false, false, false, false, true); }
        }

        /// <summary>
        /// 点群全点使用の有無
        /// </summary>
        /// <value></value>
        /// <returns>全点使用有り / 全点使用無し</returns>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 算出データを追加する
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInput.CalcPointInputTypeResult obj)
        {
            // Removing the earlier entry first keeps one input at most: picking element A then
            // element B leaves only B, which Execute then reads at index 0.
            if (CalcPointBuffer.Count > 0)
            {
                CalcPointBuffer.RemoveAt(0);
            }

            CalcPointBuffer.Add(obj);
        }
        #endregion
    }
}
