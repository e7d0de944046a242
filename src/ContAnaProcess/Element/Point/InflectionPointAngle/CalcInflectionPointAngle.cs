/*
 * Implements the point-element process that computes a point with the 2D library's
 * InflectionPointAngle.Calc, using a pitch and an angle held in an InflectionPointAngleCond.
 * Inputs arrive through AddCalcPoint into the inherited CalcPointBuffer. Once the buffer holds two
 * entries, IsExecute turns true. Execute then copies the buffer twice, splits it into the first
 * entry (the standard input) and the remaining entries (the targets), passes both with the pitch
 * and angle to the calculation, and hands the resulting point to SetParameter. Calculation errors
 * are turned into message codes and rethrown as TimsErrorException, while CheckData, Copy and
 * SaveDefault extend the base behaviour to the condition object.
 */
using System;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Attributes;

using Brasanor.Selrazo.Tims.SystemController;

using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

using Brasanor.Selrazo.Tims.Drawing;

using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint;

using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Dtp;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointAngle
{
    #region 変曲点探索(角度指定)処理クラス
    /// <summary>
    /// 変曲点探索(角度指定)処理クラス
    /// </summary>
    [Serializable()]
    public class CalcInflectionPointAngle : PointElement
    {
        // -- 生成・破棄 -------------------------------------------
        #region 生成・破棄
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcInflectionPointAngle()
            : base(E_PointParameterType.Absoluteness)
        {
        }
        #endregion
        #endregion // 生成・破棄


        // -- プロパティ -------------------------------------------
        #region LabelType プロパティ
        /// <summary>
        /// ラベル種別
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get
            {
                return ElementLabelNameCond.E_Type.Point;
            }
        }
        #endregion
        #region ElementDisplayEnabled プロパティ
        /// <summary>
        /// 要素表示有効情報
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            get
            {
                // A new DisplayCondArray is built on every read with the same fixed flags, only
                // the fourth being off, so a caller that changes the returned array does not
                // affect later reads.
                return new DisplayCondArray(true, true, true, false, true);
            }
        }
        #endregion
        #region PointCalcCondPanel プロパティ
        /// <summary>
        /// 演算条件パネル
        /// </summary>
        protected override Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CreateCondPanel PointCalcCondPanel
        {
            get
            {
                //とりあえず該当が無いのでnullを返す
                return null;
            }
        }
        #endregion
        #region ProcessType プロパティ
        /// <summary>
        /// Loaded once from an embedded resource resolved against this type, when the type is first
        /// initialised, and shared by every instance through the Icon property.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcInflectionPointAngle), "CalcInflectionPointAngle.ico");

        /// <summary>
        /// 処理種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.InflectionPointAngle;
            }
        }
        #endregion
        #region ResKeyContAnaProcessName プロパティ
        /// <summary>
        /// リソースキー：連続要素処理名称
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_InflectionPointAngle";
            }
        }
        #endregion
        #region Icon プロパティ
        public override System.Drawing.Icon Icon
        {
            get
            {
                return CalcInflectionPointAngle.moIcon;
            }
        }
        #endregion
        #region CreateInstance
        /// <summary>
        /// 連続要素処理クラスインスタンス生成
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a fresh instance, not a copy of this one: its condition comes from
            // InflectionPointAngleCond.NewDefault, so it starts with the last saved default pitch
            // and angle rather than this instance's values.
            return new CalcInflectionPointAngle();
        }
        #endregion
        #region HasCalcPointInput プロパティ
        /// <summary>
        /// 演算点入力情報保持の有無
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region InputTypeInfo プロパティ
        /// <summary>
        /// 入力タイプ情報
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                return new InputTypeInfo(E_InputType.FormScope, false, true, false, false, false);
            }
        }
        #endregion
        #region IsFormAllSelect プロパティ
        /// <summary>
        /// フォーム全域指定有無
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region EnabledReentry プロパティ
        /// <summary>
        /// 再入力の有効設定
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                //演算実行に使われる図形要素を更に入力するので再入力不可
                return false;
            }
        }
        #endregion
        #region VisibleBeforeCalcResult プロパティ
        /// <summary>
        /// 演算実行前の演算結果可搬属性
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region VisibleOrigin プロパティ
        /// <summary>
        /// 原点可搬属性
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region AddCalcPoint
        /// <summary>
        /// 演算点探索（追加）
        /// </summary>
        /// <param name="obj"></param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Once two or more entries are held, Undo runs on the buffer before the new entry is
            // added. Only two entries are needed for IsExecute, so every input after the second
            // goes through this path. This check reads CalcPointList.Count while IsExecute reads
            // Count.
            if (this.CalcPointBuffer.CalcPointList.Count >= 2)
            {
                this.CalcPointBuffer.Undo();
            }
            this.CalcPointBuffer.Add(obj);
        }
        #endregion
        #region IsElementRecall
        /// <summary>
        /// 要素引用の可否
        /// </summary>
        /// <param name="obj">選択された連続要素処理</param>
        /// <returns>要素引用可：true，要素引用不可：false</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }
        #endregion
        #region IsExecute プロパティ
        /// <summary>
        /// 処理実行可否
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Two is the minimum Execute can split: one entry for the standard input and at
                // least one for the target. With a single entry the target copy in Execute would
                // be left empty.
                if (2 <= this.CalcPointBuffer.Count)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region Execute

        /// <summary>
        /// 演算実行関数
        /// </summary>
        protected override void Execute()
        {
            // Only TimsCalcException is caught below; any other exception from the copies or the
            // calculation propagates unchanged.
            try
            {
                // Two separate buffers are filled from the process's own buffer, so the removals
                // below never touch this.CalcPointBuffer, which keeps every entry.
                CalcPointBuffer oStndBuffer = new CalcPointBuffer(this);
                CalcPointBuffer oTargetBuffer = new CalcPointBuffer(this);
                oStndBuffer.Copy(this.CalcPointBuffer);
                oTargetBuffer.Copy(this.CalcPointBuffer);

                // Removes Count - 1 entries starting at index 1, leaving only entry 0 as the
                // standard input. With entries [A, B, C], Count - 1 = 2 and the standard copy
                // becomes [A].
                oStndBuffer.RemoveRange(1, this.CalcPointBuffer.Count - 1);
                // Removes the single entry at index 0, so the target copy holds everything after
                // it; with [A, B, C] it becomes [B, C]. Together the two copies split the input
                // with no overlap.
                oTargetBuffer.RemoveRange(0, 1);

                IRPointArray2d oStndPoints = oStndBuffer.GetCalcPoint();
                IRPointArray2d oTargetPoints = oTargetBuffer.GetCalcPoint();

                // Pitch and angle are read from the condition at execution time, so a change made
                // through the condition menu takes effect on the next run.
                Point2d oPoint2d = Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint.InflectionPointAngle.Calc(oStndPoints, oTargetPoints, InflectionPointAngleCond.PitchValue, InflectionPointAngleCond.AngleValue);
                // Reached only when Calc returns normally; if it throws, no parameter is set.
                this.SetParameter(oPoint2d);

            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException oErr)
            {
                // Each listed calculation error code maps to its own message code. A code not
                // listed leaves the string empty, and the wrapper exception is still thrown.
                string strErrCd = string.Empty;

                if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.BaseLineDataUnderFlow))
                {
                    strErrCd = "E0111405";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.BaseLineDataOverFlow))
                {
                    strErrCd = "E0111406";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointIntervalDataUnderFlow))
                {
                    strErrCd = "E0111407";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointIntervalDataOverFlow))
                {
                    strErrCd = "E0111408";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.ZeroPitch))
                {
                    strErrCd = "E0111402";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.WrongAngleValue))
                {
                    strErrCd = "E0111401";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PitchTooBig))
                {
                    strErrCd = "E0111400";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointNotFound))
                {
                    strErrCd = "E0111404";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PitchTooSmall))
                {
                    strErrCd = "E0111403";
                }

                // The message code is passed together with the caught exception, so the underlying
                // calculation error travels with the rethrown one.
                throw new TimsErrorException(strErrCd, oErr);
            }
        }
        #endregion
        #region ExplanationResKey プロパティ
        /// <summary>
        /// 解説リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // While CalcPointCount is zero, the prompt asks for the standard input; from the
                // first entry on, it asks for the inflection-point input. This matches Execute
                // treating entry 0 as the standard and the rest as targets.
                if (CalcPointBuffer.CalcPointCount == 0)
                {
                    return "Res_SetStandardLineCalcLength";
                }
                return "Res_SetInflectionPointCalcLength";
            }
        }
        #endregion
        #region ResultOutputType プロパティ
        /// <summary>
        /// 演算結果エリア出力タイプ
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return E_CalcResultAreaOutputType.RectPolar;
            }
        }
        #endregion
        #region IsChangeCalcCondMenu プロパティ
        /// <summary>
        /// 演算条件変更メニューの有無
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region IsDeleteCalcDataMenu プロパティ
        /// <summary>
        /// 演算データ削除メニューの有無
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region CheckData

        /// <summary>
        /// 入力値（演算条件）チェック
        /// </summary>
        /// <returns></returns>
        public override void CheckData()
        {
            // The base check runs first, so if it throws, the condition check is not reached.
            base.CheckData();
            InflectionPointAngleCond.CheckData();
        }
        #endregion


        #region Copy

        /// <summary>
        /// 演算条件設定等のコピー
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The argument must be a CalcInflectionPointAngle; any other process type makes this
            // cast throw InvalidCastException after base.Copy has already run.
            CalcInflectionPointAngle oCalcInflectionPointAngle = (CalcInflectionPointAngle)oBaseContAnaProcess;
            // Values are copied into this instance's existing condition object instead of sharing
            // the source's object, so later edits to either process stay separate.
            InflectionPointAngleCond.Copy(oCalcInflectionPointAngle.InflectionPointAngleCond);
        }
        #endregion
        #region SaveDefault
        /// <summary>
        /// 初期値を退避
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // Writes this instance's pitch and angle into the class-wide default, so every
            // instance created afterwards, including through CreateContAnaProcess, starts with
            // them.
            InflectionPointAngleCond.SaveDefault();
        }
        #endregion

        #region プロパティ

        #region InflectionPointAngleCond プロパティ
        /// <summary>
        /// The backing field is skipped by binary serialization, but XmlSerializer writes and reads
        /// the public property below under the InflectionPointAngleCond element. It is initialised
        /// from a clone of the shared default, never from the default object itself.
        /// </summary>
        [NonSerialized()]
        private InflectionPointAngleCond moInflectionPointAngleCond = InflectionPointAngleCond.NewDefault();

        /// <summary>変曲点探索(角度指定)条件</summary>
        [XmlElement("InflectionPointAngleCond")]
        public InflectionPointAngleCond InflectionPointAngleCond
        {
            get
            {
                return this.moInflectionPointAngleCond;
            }
            set
            {
                // Replaces the whole condition reference, which is how XmlSerializer restores it.
                // A null set here makes Execute, CheckData, Copy and SaveDefault throw when they
                // reach the condition.
                this.moInflectionPointAngleCond = value;
            }
        }
        #endregion
        #endregion

        #region ConditionviewPanel
        /// <summary>
        /// コンディションビューパネル
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new control is created and filled from the current condition on every read, so
                // it shows the values as they are at that moment.
                CtlInflectionPointAngleCondview ctl = new CtlInflectionPointAngleCondview();
                ctl.InitData(InflectionPointAngleCond);
                return ctl;
            }
        }
        #endregion

        #region InfoLogId プロパティ
        /// <summary>
        /// 処理情報ログID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0111400";
            }
        }
        #endregion

        #region ProcessFormFixed プロパティ
        /// <summary>
        /// 解析未選択時の演算点選択指定LEDの点灯状態
        /// </summary>
        public override bool ProcessFormFixed
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region HelpMapId プロパティ
        /// <summary>
        /// ヘルプマップID
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607021600;
            }
        }
        #endregion
    }
    #endregion
}
