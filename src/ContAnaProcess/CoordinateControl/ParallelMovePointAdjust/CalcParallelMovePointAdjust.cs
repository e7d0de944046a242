/*
 * Performs a parallel move by the difference between two recalled element points, a source and a
 * destination. The constructor limits recall to point, line, circle and ellipse elements, and
 * IsElementRecall checks that list after the base test. AddCalcPoint keeps the first point fixed
 * as the source and lets later picks replace the second, and IsExecute needs exactly two points.
 * Execute subtracts the destination from the source and hands the difference to
 * ParallelOriginTransfer. ExplanationResKey picks the source or destination prompt by buffer
 * count, and SaveExecuteInfo records the forms the two points came from.
 */
using System;
using System.Drawing;
using System.Linq;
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

using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.ParallelMovePointAdjust
{
    /// <summary>
    /// 最適化平行移動（実行）クラス
    /// </summary>
    [Serializable()]
    public class CalcParallelMovePointAdjust : CoordinateControlElemnt
    {
        #region Static
        /// <summary>
        /// リソースアイコン
        /// </summary>
        private static Icon moIcon = new Icon(typeof(CalcParallelMovePointAdjust), "CalcParallelMovePointAdjust.ico");
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcParallelMovePointAdjust()
            :base(E_CoordinateControlParameterType.Parallel, true)
        {
            // These four kinds form the list that IsElementRecall tests against; a recall type not
            // added here is refused even when the base check passes.
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }
        #endregion

        #region Public Property
        /// <summary>
        /// プロセスタイプを取得する
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.ParallelMovePointAdjust; }
        }
        /// <summary>
        /// 解析処理名のリソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_ParallelMovePointAdjust"; }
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
            // A new instance is returned rather than this one, so the buffered source and
            // destination are not carried over.
            return new CalcParallelMovePointAdjust();
        }

        /// <summary>
        /// 座標計算データ選択が有効かを取得する
        /// </summary>
        public override bool HasCalcPointInput
        {
            // True because both the source and the destination are taken from recalled elements.
            get { return true; }
        }

        /// <summary>
        /// 座標計算データ選択情報を取得する
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        { get { return new InputTypeInfo(E_InputType.ElementRecall, true, false, false, true, true); } }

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
        {
            get
            { return true; }
        }

        /// <summary>
        /// 原点座標の可視状態を取得する
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            { return true; }
        }

        /// <summary>
        /// 座標計算データリストに座標計算データを追加する
        /// </summary>
        /// <param name="obj">座標計算データ</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Index 0 holds the source and is never replaced here. With two entries the
            // destination at index 1 is dropped first, so [S, D] plus a new pick E becomes [S, E].
            if (CalcPointBuffer.Count > 1)
            {
                // 要素クリア
                CalcPointBuffer.RemoveAt(1);
            }
            // With zero or one entries the pick is simply appended, becoming the source or the
            // destination in that order.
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
            // The base check runs first, so an element must pass it and also have a type listed in
            // ElementList.
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            //点要素、線要素、円要素、楕円要素だけ引き抜く。
            if (this.ElementList.Contains(obj.ElementRecallType))
            {
                return true;
            }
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
                // Both source and destination must be buffered; AddCalcPoint never grows the
                // buffer past two entries.
                if (CalcPointBuffer.Count == 2)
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
            // 座標変更用点（１）をバッファから取得
            Point2d oSourcePoint = (Point2d)CalcPointBuffer.GetCalcPoint(0)[0];
            // 座標変更用点（２）をバッファから取得
            Point2d oDestinationPoint = (Point2d)CalcPointBuffer.GetCalcPoint(1)[0];

            // 座標計算点[X] ＝ 座標変更用点（１）[X] － 座標変更用点（２）[X]
            double dx = oSourcePoint.X - oDestinationPoint.X;
            // 座標計算点[Z] ＝ 座標変更用点（１）[Z] － 座標変更用点（２）[Z]
            double dz = oSourcePoint.Z - oDestinationPoint.Z;
            // The move is source minus destination on the X and Z axes. For example, a source at
            // (10, 5) and a destination at (3, 1) give (7, 4).
            Point2d oC1MovePoint = new Point2d(dx, dz);

            // 平行移動実行
            ParallelOriginTransfer(oC1MovePoint);
        }
        #endregion

        #region ContAnaProcess.Protected.Property
        /// <summary>
        /// 説明文字列リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // While no point exists the prompt asks for the source. Once one point is buffered
                // it switches to the destination and stays there, even after both points are set.
                if (CalcPointBuffer.Count == 0)
                {
                    return "Res_MoveSource";
                }
                else
                {
                    return "Res_MoveDestination";
                }
            }
        }

        /// <summary>
        /// インフォメーションログ番号
        /// </summary>
        public override string InfoLogId
        { get { return "I0116500"; } }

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
                return 1607090500;
            }
        }

        /// <summary>
        /// 実行時の情報を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // The source point's form becomes TargetFormNumber; this reads entry 0, so the buffer
            // must already hold the source.
            TargetFormNumber = CalcPointBuffer.CalcPointList[0].FormNumber;
            base.SaveExecuteInfo();

            // In coordinate synchronization mode, when the source and destination were picked on
            // different forms, the destination form's entry in ExecuteFormInfoList is set to
            // false.
            if (CoordSynchroMode)
            {
                // 座標同期モードの場合、実行フォームを未実行にする
                if (CalcPointBuffer.CalcPointList[0].FormNumber != CalcPointBuffer.CalcPointList[1].FormNumber)
                {
                    // This is written after base.SaveExecuteInfo, so false replaces whatever value
                    // that entry held after the base call.
                    ExecuteFormInfoList[CalcPointBuffer.CalcPointList[1].FormNumber] = false;
                }
            }
        }
        #endregion
    }
}
