/*
 * Performs a parallel move by a single point that the user picks with the mouse. AddCalcPoint
 * keeps at most one input result in CalcPointBuffer, skipping empty results and replacing any
 * earlier point. IsExecute becomes true only when exactly one point is buffered. Execute builds a
 * Point2d from that point and passes it to ParallelOriginTransfer. SaveExecuteInfo takes the
 * target form number from the same buffered entry, so both Execute and SaveExecuteInfo depend on
 * the buffer being filled first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools;
using Brasanor.Selrazo.Tims.SystemController;

using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseParallelMove;

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.MouseParallelMove
{
    /// <summary>
    /// マウス指定移動（実行）クラス
    /// </summary>
    [Serializable()]
    public class CalcMouseParallelMove : CoordinateControlElemnt
    {
        #region Static

        /// <summary>
        /// リソースアイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcMouseParallelMove), "CalcMouseParallelMove.ico");

        #endregion

        #region Constructors
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public CalcMouseParallelMove()
            :base(E_CoordinateControlParameterType.Parallel, true)
        {

        }
        #endregion

        #region Public Property
        /// <summary>
        /// プロセスタイプを取得する
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.MouseParallelMove; }
        }
        /// <summary>
        /// 解析処理名のリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_ParallelMoveMouse"; }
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
            // A new instance is returned rather than this one, so points buffered on this object
            // are not carried over.
            return new CalcMouseParallelMove();
        }

        /// <summary>
        /// 座標計算データ選択有効を取得する
        /// </summary>
        public override bool HasCalcPointInput
        {
            // True because the single move point arrives as mouse input of type MouseParallelMove.
            get { return true; }
        }

        /// <summary>
        /// 座標計算データ選択情報を取得する
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.MouseParallelMove, true, false); }
        }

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
            { return false; }
        }

        /// <summary>
        /// 座標計算データリストに座標計算データを追加する
        /// </summary>
        /// <param name="obj">座標計算データ</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // An empty result is ignored, so any point already buffered stays in place and
            // IsExecute is unchanged.
            if (InputMouseParallelMoveResult.Empty.Equals(obj))
            {
                // 結果が空だったら、何もしない
                return;
            }

            // At most one point is kept. A second pick removes the first before it is added, so
            // the buffer goes from [A] to [B] rather than [A, B].
            if (CalcPointBuffer.Count > 0)
            {
                // 要素クリア
                CalcPointBuffer.RemoveAt(0);
            }

            CalcPointBuffer.Add(obj);
        }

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
            get
            {
                // Exactly one buffered point is required. Starting from an empty or one-entry
                // buffer, AddCalcPoint never leaves more than one entry, so in practice this
                // distinguishes an empty buffer from a filled one.
                if (CalcPointBuffer.Count == 1)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region ContAnaProcess.Protected.Method

        /// <summary>
        /// 実行処理
        /// </summary>
        protected override void Execute()
        {
            // 計算点をバッファから取得
            Point2d oC1MovePoint = new Point2d(CalcPointBuffer.GetCalcPoint()[0]);

            // 平行移動実行
            ParallelOriginTransfer(oC1MovePoint);
        }

        #endregion

        #region ContAnaProcess.Protected.Property
        /// <summary>
        /// 説明文字列リソースキー
        /// </summary>
        public override string ExplanationResKey
        { get { return "Res_MouseParallelMoveInput"; } }

        /// <summary>
        /// インフォメーションログ番号
        /// </summary>
        public override string InfoLogId
        { get { return "I0116000"; } }

        /// <summary>
        /// 生成フォーム固定の有無
        /// </summary>
        public override bool ProcessFormFixed
        { get { return false; } }
        #endregion

        #region ContAnaProcess.Public.Property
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
                return 1607090600;
            }
        }
        /// <summary>
        /// 実行時の情報を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // Reads the first buffered entry, so it needs the point that IsExecute requires. The
            // form on which that point was picked becomes TargetFormNumber before the base call
            // runs.
            TargetFormNumber = CalcPointBuffer.CalcPointList[0].FormNumber;
            base.SaveExecuteInfo();
        }
        #endregion
    }
}
