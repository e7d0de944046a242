/*
 * Applies a coordinate transform to the selected form using an offset and a rotation that both
 * come from the form's own current coordinate information. The offset is the origin point
 * converted through CalcCreateC1toC2, and the rotation is the negated angle of the form's vector.
 * The process takes no point input: HasCalcPointInput is false, InputTypeInfo requests
 * E_InputType.None, AddCalcPoint ignores its argument and IsExecute is true from the start, so it
 * can run as soon as it is chosen. SaveExecuteInfo records the form selected at run time in
 * TargetFormNumber, which FormNumber reports afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.Dtp;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ClearCoordinateTransform
{
    /// <summary>
    /// 座標クリア(実行)クラス
    /// </summary>
    [Serializable()]
    public class CalcClearCoordinateTransform : CoordinateControlElemnt
    {
        #region Static
        /// <summary>
        /// リソースアイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcClearCoordinateTransform), "ClearCoordinateTransform.ico");
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcClearCoordinateTransform()
            :base(E_CoordinateControlParameterType.CoordinateTransform, false)
        {

        }
        #endregion

        #region Public Property
        /// <summary>
        /// プロセスタイプを取得する
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.ClearCoordinateTransform; }
        }
        /// <summary>
        /// 解析処理名のリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_ClearCoordinateTransform"; }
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
            // A new instance is returned rather than this one, so state held on this object, such
            // as TargetFormNumber, is not carried into it.
            return new CalcClearCoordinateTransform();
        }

        /// <summary>
        /// 座標計算データ選択有効を取得する
        /// </summary>
        public override bool HasCalcPointInput
        {
            // False because the process needs no picked points; with the None input type and the
            // empty AddCalcPoint, nothing is ever buffered for it.
            get { return false; }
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
            // The argument is not examined, so this process never offers any other process as a
            // source for element recall.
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
            // Always executable, because Execute reads only the form's coordinate information and
            // has no input to wait for.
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
            // The origin point is passed through CalcCreateC1toC2 together with the form's current
            // coordinate information, and the result is the offset handed to CoordinateTransform.
            // BelongFormCoordinateInfo is dereferenced here and on the next line, so it must be
            // set before Execute runs.
            Point2d oOffsetPoint = Calc2d.Calc.PointArrayData.PointArrayData.PointArray.CalcCreateC1toC2(BelongFormCoordinateInfo, (Calc2d.Element.IRPoint2d)SerializablePoint2d.OriginPoint());
            // The rotation has the opposite sign to the form's current vector angle. For example,
            // a vector at 0.5 rad gives an Angle2d of -0.5 rad.
            Angle2d oAngle = new Angle2d(-1.0 * BelongFormCoordinateInfo.Vector.Angle());

            // Offset and angle are applied together in one call, and both were derived from the
            // same BelongFormCoordinateInfo read above.
            this.CoordinateTransform(oOffsetPoint, oAngle);
        }
        #endregion

        #region ContAnaProcess.Protected.Property
        /// <summary>
        /// 説明文字列リソースキー
        /// </summary>
        public override string ExplanationResKey
        { get { return ""; } }

        /// <summary>
        /// インフォメーションログ番号
        /// </summary>
        public override string InfoLogId
        { get { return "I0117500"; } }

        /// <summary>
        /// 生成フォーム固定の有無
        /// </summary>
        public override bool ProcessFormFixed
        { get { return false; } }
        #endregion

        #region ContAnaProcess.Protected.Method
        /// <summary>
        /// [再計算]ツリービュー再構成
        /// </summary>
        /// <param name="uRootNode">ツリービューのルートノード</param>
        /// <remarks>
        ///     [使用禁止]
        ///     本メソッドは再計算コマンドの場合のみ使用する。
        /// </remarks>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {

        }

        /// <summary>
        /// [再計算]マニュアル入力情報の有無を判定する
        /// </summary>
        /// <remarks>
        ///     [使用禁止]
        ///     本プロパティは再計算コマンドの場合のみ使用する。
        /// </remarks>
        internal override bool IsRecalcManualInputAvailable
        {
            // Reports no manual input for recalculation, which matches a process that collects no
            // points.
            get { return false; }
        }
        #endregion

        #region ContAnaProcess.Public.Property
        /// <summary>
        /// 予約視点座標
        /// </summary>
        public override IRPoint2d ReservedViewPoint
        {
            get
            {
                // Returns null because this process has no picked point to offer as a view
                // position.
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
                return 1607091700;
            }
        }
        /// <summary>
        /// フォーム番号
        /// </summary>
        public override int FormNumber
        {
            get 
            {
                // Reports the form captured by SaveExecuteInfo rather than the current selection,
                // so the value stays fixed if the user later selects another form.
                return TargetFormNumber;
            }
        }

        /// <summary>
        /// 実行時の情報を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // Assigned before base.SaveExecuteInfo is called, so TargetFormNumber already holds
            // this run's form while the base implementation executes.
            TargetFormNumber = this.ContAnaManager.FormDataManager.SelectFormNumber;
            base.SaveExecuteInfo();
        }
        #endregion
    }
}
