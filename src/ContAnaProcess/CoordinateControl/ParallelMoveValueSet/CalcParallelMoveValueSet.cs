/*
 * Performs a parallel move by X and Z amounts held in a ParallelMoveValueSetCond, rather than by
 * picked points. ConditionviewPanel builds a panel bound to that condition. CheckData, Copy and
 * SaveDefault each run the base step first and then forward to the condition object. Execute
 * rejects a move that is zero on both axes with an error, negates both amounts and passes the
 * result to ParallelOriginTransfer. SaveExecuteInfo captures the selected form as
 * TargetFormNumber, which FormNumber reports afterwards.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet
{
    /// <summary>
    /// 指定値平行移動（実行）クラス
    /// </summary>
    [Serializable()]
    public class CalcParallelMoveValueSet : CoordinateControlElemnt
    {
        #region Static

        /// <summary>
        /// リソースアイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcParallelMoveValueSet), "CalcParallelMoveValueSet.ico");

        #endregion

        #region Fields
        /// <summary>
        /// 指定値平行移動条件情報
        /// </summary>
        [NonSerialized()]
        private ParallelMoveValueSetCond moParallelMoveValueSetCond = ParallelMoveValueSetCond.NewDefault();
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcParallelMoveValueSet()
            : base(E_CoordinateControlParameterType.Parallel, true)
        { }
        #endregion

        #region Public Property
        /// <summary>
        /// プロセスタイプを取得する
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.ParallelMoveValueSet; }
        }
        /// <summary>
        /// 解析処理名のリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_ParallelMoveValueSet"; }
        }
        /// <summary>
        /// 解析画面用アイコンを取得する
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        #endregion

        #region Public Method
        /// <summary>
        /// 解析処理インターフェース生成処理
        /// </summary>
        /// <returns>解析処理インターフェース</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance gets its own condition from ParallelMoveValueSetCond.NewDefault
            // through the field initializer, not the values held here; Copy is what transfers
            // those values.
            return new CalcParallelMoveValueSet();
        }

        /// <summary>
        /// 座標計算データ選択有効を取得する
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 座標計算データ選択情報を取得する
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        { get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); } }

        /// <summary>
        /// 全選択ボタンの有効無効を取得する
        /// </summary>
        public override bool IsFormAllSelect
        { get { return false; } }

        /// <summary>
        /// 再入力有効を取得する
        /// </summary>
        public override bool EnabledReentry
        { get { return false; } }

        /// <summary>
        /// 計算前結果パネルの可視状態を取得する
        /// </summary>
        public override bool VisibleBeforeCalcResult
        { get { return false; } }

        /// <summary>
        /// 原点座標の可視状態を取得する
        /// </summary>
        public override bool VisibleOrigin
        { get { return false; } }

        /// <summary>
        /// 座標計算データリストに座標計算データを追加する
        /// </summary>
        /// <param name="obj">座標計算データ</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {}

        /// <summary>
        /// 要素引き抜き対象かチェック
        /// </summary>
        /// <param name="obj">チェック対象プロセス</param>
        /// <returns>
        /// true  : 判定対象
        /// false : 判定対象外
        /// </returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // The argument is not examined, so no process is ever offered for element recall here.
            return false;
        }

        #endregion

        #region ContAnaProcess.Protected.Property

        /// <summary>
        /// 計算値出力形式種別を取得する
        /// </summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        { get { return E_CalcResultAreaOutputType.RectPolar; } }

        /// <summary>
        /// 計算条件メニュー使用有無を返します。
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get
            { return true; }
        }
        /// <summary>
        /// 計算値クリアの可否を返します。
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get
            { return true; }
        }
        /// <summary>
        /// 計算実行可能かを判定します。
        /// </summary>
        public override bool IsExecute
        {
            // Always true, because the zero-input check is deferred to Execute, which throws
            // instead of this property returning false.
            get
            { return true; }
        }
        #endregion

        #region ContAnaProcess.Protected.Method
        /// <summary>
        /// 実行処理
        /// </summary>
        protected override void Execute()
        {
            // Only the case where both amounts are zero by JudgeConstant.IsZero is rejected. A
            // move along one axis, such as X = 5 and Z = 0, passes.
            if (JudgeConstant.IsZero(ParallelMoveValueSetCond.XValue) && JudgeConstant.IsZero(ParallelMoveValueSetCond.ZValue))
            {
                // Throwing here stops the run before ParallelOriginTransfer, so no move is applied
                // for a zero input.
                throw new TimsErrorException("E0116400");    //入力値がゼロの場合、例外発生  
            }

            // 指定値（X,Z）
            double dXZ = -1.0d;
            // Both amounts are multiplied by -1. For example, a condition of X = 5 and Z = -2
            // produces a move point of (-5, 2).
            Point2d oC1MovePoint = new Point2d(dXZ * ParallelMoveValueSetCond.XValue,
                                               dXZ * ParallelMoveValueSetCond.ZValue);

            // 平行移動実行
            ParallelOriginTransfer(oC1MovePoint);
        }
        #endregion

        #region ContAnaProcess.Protected.Property
        /// <summary>
        /// 説明文字列リソースキー
        /// </summary>
        public override string ExplanationResKey
        { get { return "Res_MoveValueInput"; } }

        /// <summary>
        /// インフォメーションログ番号
        /// </summary>
        public override string InfoLogId
        { get { return "I0116400"; } }

        /// <summary>
        /// 生成フォーム固定の有無
        /// </summary>
        public override bool ProcessFormFixed
        { get { return false; } }
        #endregion

        #region ContAnaProcess.Public.Method
        /// <summary>
        /// 指定値をチェックする
        /// </summary>
        public override void CheckData()
        {
            // Base validation runs first, and then the condition validates its own values.
            base.CheckData();
            ParallelMoveValueSetCond.CheckData();
        }

        /// <summary>
        /// 解析条件情報をメンバー変数の値にコピーする
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元の解析条件情報</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            
            // The cast throws InvalidCastException when the source is another process type, so
            // Copy is only usable between instances of this class.
            CalcParallelMoveValueSet oParallelMoveValueSet=(CalcParallelMoveValueSet)oBaseContAnaProcess;
            // Copies into this instance's existing condition object rather than assigning the
            // source's object to it.
            ParallelMoveValueSetCond.Copy(oParallelMoveValueSet.ParallelMoveValueSetCond);
        }

        /// <summary>
        /// インスタンスの条件情報をこのクラスのデフォルト値として保存する
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // After the base step, the condition saves its own values through its SaveDefault.
            ParallelMoveValueSetCond.SaveDefault();
        }
        #endregion

        #region ContAnaProcess.Public.Property
        /// <summary>
        /// 指定値平行移動条件情報を取得、設定する
        /// </summary>
        [XmlElement(ElementName = "ParallelMoveValueSetCond")]
        public ParallelMoveValueSetCond ParallelMoveValueSetCond
        {
            // The backing field is NonSerialized, so this XmlElement property is how the condition
            // is written to and read from XML. Assigning a value replaces the object that Execute
            // and any newly built panel use.
            set { moParallelMoveValueSetCond = value; }
            get { return moParallelMoveValueSetCond; }
        }

        /// <summary>
        /// 条件表示パネルを取得する
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new panel is created on every read and initialized from the current condition
                // object; no panel instance is cached here.
                Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet.CtlParallelMoveValueSetCondview panel = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMoveValueSet.CtlParallelMoveValueSetCondview();
                panel.InitData(ParallelMoveValueSetCond);
                return panel;
            }
        }
        /// <summary>
        /// フォーム番号
        /// </summary>
        public override int FormNumber
        {
            // Returns the form captured by SaveExecuteInfo rather than the current selection.
            get
            { return TargetFormNumber; }
        }
        /// <summary>
        /// 詳細設定の使用有無を取得する
        /// </summary>
        public override bool IsDetail
        {
            get
            { return false; }
        }
        /// <summary>
        /// 詳細設定の初期表示状態を取得する
        /// </summary>
        public override bool DetailOnOff
        {
            get
            { return true; }
        }
        /// <summary>
        /// 予約視点座標
        /// </summary>
        public override IRPoint2d ReservedViewPoint
        {
            get
            {
                // Returns null because this process supplies no reserved view position.
                return null;
            }
        }
        /// <summary>
        /// ヘルプマップID
        /// </summary>
        /// <returns>マップID</returns>
        public override int HelpMapId
        {
            get
            {
                return 1607090400;
            }
        }
        /// <summary>
        /// 実行時の情報を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // The selected form is captured before base.SaveExecuteInfo runs, and FormNumber
            // reports this value from then on.
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
            base.SaveExecuteInfo();
        }
        #endregion

    }
}
