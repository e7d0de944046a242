/*
 * Implements the point-element process that computes a point with the 2D library's
 * InflectionPointDistance.Calc, using a single distance held in an InflectionPointDistanceCond.
 * AddCalcPoint collects inputs in the inherited CalcPointBuffer, and IsExecute allows execution
 * once two entries are held. Execute splits a copy of the buffer into entry 0 (the standard input)
 * and the remaining entries (the targets), runs the calculation with the distance, and passes the
 * resulting point to SetParameter. Known calculation error codes are translated into message codes
 * and rethrown as TimsErrorException, while CheckData, Copy and SaveDefault add the condition
 * object to the base behaviour.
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

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.InflectionPointDistance
{
    #region 変曲点探索(距離指定)処理クラス
    /// <summary>
    /// 変曲点探索(距離指定)処理クラス
    /// </summary>
    [Serializable()]
    public class CalcInflectionPointDistance : PointElement
    {
        // -- 生成・破棄 -------------------------------------------
        #region 生成・破棄
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcInflectionPointDistance()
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
                // Each read builds a new DisplayCondArray with the same fixed flags, only the
                // fourth being false, so changing a returned array has no effect on later reads.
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
        /// Loaded once from an embedded resource resolved against this type when the type is
        /// initialised, then shared by all instances through Icon.
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcInflectionPointDistance), "CalcInflectionPointDistance.ico");

        /// <summary>
        /// 処理種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.InflectionPointDistance;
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
                return "Res_InflectionPointDistance";
            }
        }
        #endregion
        #region Icon プロパティ
        public override System.Drawing.Icon Icon
        {
            get
            {
                return CalcInflectionPointDistance.moIcon;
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
            // Creates a new instance instead of copying this one, so its distance comes from
            // InflectionPointDistanceCond.NewDefault, meaning the last saved default.
            return new CalcInflectionPointDistance();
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
            // With two or more entries already held, Undo is applied to the buffer before the new
            // entry is added, so inputs past the second always go through this path. The limit is
            // checked on CalcPointList.Count, whereas IsExecute checks Count.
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
                // Execute needs one entry for the standard input and at least one for the target,
                // so fewer than two entries keep execution disabled.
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
            // Only TimsCalcException is translated below; any other exception passes through
            // unchanged.
            try
            {
                // Both working buffers are filled from the process's own buffer, so the removals
                // that follow leave this.CalcPointBuffer with all its entries.
                CalcPointBuffer oStndBuffer = new CalcPointBuffer(this);
                CalcPointBuffer oTargetBuffer = new CalcPointBuffer(this);
                oStndBuffer.Copy(this.CalcPointBuffer);
                oTargetBuffer.Copy(this.CalcPointBuffer);

                // Keeps only entry 0 by removing Count - 1 entries from index 1. For two entries
                // [A, B], one entry is removed and the standard copy is [A].
                oStndBuffer.RemoveRange(1, this.CalcPointBuffer.Count - 1);
                // Removes entry 0 from the target copy; for [A, B] it becomes [B], so no entry is
                // used as both standard and target.
                oTargetBuffer.RemoveRange(0, 1);

                IRPointArray2d oStndPoints = oStndBuffer.GetCalcPoint();
                IRPointArray2d oTargetPoints = oTargetBuffer.GetCalcPoint();

                // The distance is read from the condition when Execute runs, so a value changed
                // through the condition menu is used on the next run.
                Point2d oPoint2d = Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint.InflectionPointDistance.Calc(oStndPoints, oTargetPoints, InflectionPointDistanceCond.DistanceValue);
                // Runs only if Calc returns normally; on a calculation error no parameter is set.
                this.SetParameter(oPoint2d);

            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException oErr)
            {
                // Each recognised error code gets its own message code. An unrecognised code
                // leaves the string empty, and the wrapper is thrown regardless.
                string strErrCd = string.Empty;

                if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.BaseLineDataUnderFlow))
                {
                    strErrCd = "E0111302";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.BaseLineDataOverFlow))
                {
                    strErrCd = "E0111303";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointIntervalDataUnderFlow))
                {
                    strErrCd = "E0111304";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointIntervalDataOverFlow))
                {
                    strErrCd = "E0111305";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.ZeroDistance))
                {
                    strErrCd = "E0111300";
                }
                else if (oErr.ErrorCode.Equals(CalcPointErrorCode_InflectionPoint.PointNotFound))
                {
                    strErrCd = "E0111301";
                }

                // The caught exception is passed along with the message code, so the calculation
                // error stays attached to the rethrown exception.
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
                // When CalcPointCount is zero, the prompt asks for the standard input; after that,
                // it asks for the inflection-point input, in line with the split in Execute.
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
            // The base check runs first; if it throws, the distance condition is not checked.
            base.CheckData();
            InflectionPointDistanceCond.CheckData();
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
            // The argument must be a CalcInflectionPointDistance; any other process type throws
            // InvalidCastException here, after base.Copy has already run.
            CalcInflectionPointDistance oCalcInflectionPointDistance = (CalcInflectionPointDistance)oBaseContAnaProcess;
            // The distance is copied into this instance's own condition object, so the two
            // processes do not share one condition afterwards.
            InflectionPointDistanceCond.Copy(oCalcInflectionPointDistance.InflectionPointDistanceCond);
        }
        #endregion
        #region SaveDefault
        /// <summary>
        /// 初期値を退避
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // Stores this instance's distance as the class-wide default, so instances created
            // afterwards, for example through CreateContAnaProcess, start with it.
            InflectionPointDistanceCond.SaveDefault();
        }
        #endregion

        #region プロパティ

        #region InflectionPointDistanceCond プロパティ
        /// <summary>
        /// Binary serialization skips this field, while XmlSerializer handles the condition through
        /// the public property under the InflectionPointDistanceCond element. The field starts as a
        /// clone of the shared default.
        /// </summary>
        [NonSerialized()]
        private InflectionPointDistanceCond moInflectionPointDistanceCond = InflectionPointDistanceCond.NewDefault();

        /// <summary>変曲点探索(距離指定)条件</summary>
        [XmlElement("InflectionPointDistanceCond")]
        public InflectionPointDistanceCond InflectionPointDistanceCond
        {
            get
            {
                return this.moInflectionPointDistanceCond;
            }
            set
            {
                // Replaces the condition reference, which is the path XmlSerializer uses when
                // loading. A null value would make Execute, CheckData, Copy and SaveDefault throw
                // once they reach it.
                this.moInflectionPointDistanceCond = value;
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
                // Every read builds a new control initialised from the current condition, so it
                // reflects the distance at that moment.
                CtlInflectionPointDistanceCondview ctl = new CtlInflectionPointDistanceCondview();
                ctl.InitData(InflectionPointDistanceCond);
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
                return "I0111300";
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
                return 1607021500;
            }
        }
        #endregion
    }
    #endregion
}
