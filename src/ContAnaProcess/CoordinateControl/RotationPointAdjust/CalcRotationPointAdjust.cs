/*
 * Collects three recalled inputs (a rotation center, a source and a destination) and then calls
 * RotateTransfer to apply a rotation correction. AddCalcPoint fills CalcPointBuffer in input order
 * and keeps it at no more than three entries. IsExecute turns true only at three entries, and
 * ExplanationResKey picks the prompt for the next input from the current count. Execute reads the
 * first item of each buffered input as a Point2d. SaveExecuteInfo takes the source input's form as
 * the target form and, in coordinate synchro mode, clears the destination form's entry when it
 * differs.
 */
using System;
using System.Linq;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.RotationPointAdjust
{
    /// <summary>
    /// 回転点補正演算クラス
    /// </summary>
    [Serializable]
    public class CalcRotationPointAdjust : CoordinateControlElemnt
    {
        #region メンバ変数

        /// <summary>
        /// Iconオブジェクト
        /// </summary>
        private static System.Drawing.Icon moIcon
            = new System.Drawing.Icon(typeof(CalcRotationPointAdjust), "CalcRotationPointAdjust.ico");

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcRotationPointAdjust()
            : base(E_CoordinateControlParameterType.Rotate, true)
        {
            // These four element types form the whole set that IsElementRecall accepts once the
            // base check passes.
            ElementList.Add(E_ElementRecallType.Point);
            ElementList.Add(E_ElementRecallType.Line);
            ElementList.Add(E_ElementRecallType.Circle);
            ElementList.Add(E_ElementRecallType.Ellipse);
        }

        #endregion

        #region 外部アクセス関数
        /// <summary>
        /// プロセスの種類を取得します。
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.RotationPointAdjust; }
        }

        /// <summary>
        /// 名称リソースキーを取得します。
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_RotationPointAdjust"; }
        }

        /// <summary>
        /// アイコンのイメージを取得します。
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            // The icon is one static instance loaded from the embedded resource
            // "CalcRotationPointAdjust.ico" beside this type, and every instance returns it.
            get { return moIcon; }
        }

        #endregion

        #region  メソッドのオーバーライド

        /// <summary>
        /// 対応する演算を生成して返します。
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new process whose element list holds the same four types; buffered points
            // are not carried over.
            return new CalcRotationPointAdjust();
        }

        /// <summary>
        /// 演算点入力処理の有無を取得します。
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 演算点入力結果の種類を取得します。
        /// </summary>
        public override CalcPointInput.InputTypeInfo InputTypeInfo
        {
            get
            {
                return new CalcPointInput.InputTypeInfo(
                    CalcPointInput.E_InputType.ElementRecall, true, false, false, true, true);
            }
        }

        /// <summary>
        /// 総当たり演算の対象条件フォームクリックを取得します。
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 再入可否を取得します。
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 演算処理実行前に処理結果を表示するかどうかを取得します。
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return true; }
        }

        /// <summary>
        /// 原点を表示するかどうかを取得します。
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return true; }
        }

        /// <summary>
        /// 演算処理に必要な要素を追加します。
        /// </summary>
        /// <param name="obj">演算点</param>        
        public override void AddCalcPoint(CalcPointInput.CalcPointInputTypeResult obj)
        {
            // 3点目の座標を再指定した場合は前の3点目を置き換える
            if (CalcPointBuffer.Count == 3)
            {
                // A fourth input replaces the destination rather than growing the buffer. For
                // example, with [center, source, dest] a new pick removes index 2 and appends,
                // giving [center, source, newDest], so the center and source stay at indices 0 and
                // 1.
                CalcPointBuffer.RemoveAt(2);
            }

            // When the count is 0 to 2 the input is simply appended, so the buffer order follows
            // the order of the user's picks.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// このコントロールに設定しているパラメータが選択した要素と一致しているのか
        /// </summary>
        /// <param name="obj">演算プロセス</param>
        /// <returns>一致しているフラグ</returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            if (!base.IsElementRecall(obj))
            {
                return false;
            }

            // The recalled process must first pass the base check; then its ElementRecallType must
            // be one of the four types registered in the constructor.
            return ElementList.Contains(obj.ElementRecallType);
        }

        /// <summary>
        /// 演算結果表示欄の結果出力テキストボックスの種類を取得します。
        /// </summary>
        public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                return ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar;
            }
        }

        /// <summary>
        /// 演算条件メニューを変更不可にしているかどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 演算データメニューを削除可能にしているかどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 演算を実行できるかどうかを取得します。
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                /* 3点が登録されているか */
                if (CalcPointBuffer.Count == 3)
                {
                    // Execution needs exactly three inputs. AddCalcPoint keeps the count from
                    // passing three, so this is true only once center, source and destination are
                    // all set.
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 演算処理を行います。
        /// </summary>
        protected override void Execute()
        {
            // Index 0 is the center, 1 the source and 2 the destination, matching the prompt order
            // in ExplanationResKey. Only the first item of each input is used, and the cast throws
            // InvalidCastException if that item is not a Point2d.
            Calc2d.Element.Point2d inCenter = (Calc2d.Element.Point2d)
                CalcPointBuffer.GetCalcPoint(0)[0];
            Calc2d.Element.Point2d inA1 = (Calc2d.Element.Point2d)
                CalcPointBuffer.GetCalcPoint(1)[0];
            Calc2d.Element.Point2d inA2 = (Calc2d.Element.Point2d)
                CalcPointBuffer.GetCalcPoint(2)[0];

            /* 回転補正を行う */
            this.RotateTransfer(inCenter, inA1, inA2);
        }
        #endregion

        #region setter/getter
        /// <summary>
        /// エリアの説明を取得する。
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                // 演算点入力処理に応じて、メッセージを表示する
                string strResKey = string.Empty;
                // Counts 0, 1, 2 and 3 map to the prompts for the center, source, destination and
                // execute. Any other count returns an empty string.
                switch (CalcPointBuffer.Count)
                {
                    case 0:
                        strResKey = "Res_SetRotationCenterPoint";
                        break;
                    case 1:
                        strResKey = "Res_MoveSource";
                        break;
                    case 2:
                        strResKey = "Res_MoveDestination";
                        break;
                    case 3:
                        strResKey = "Res_Execute";
                        break;
                    default:
                        break;
                }
                return strResKey;
            }
        }

        /// <summary>
        /// 演算処理のログIDを取得します
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0117000"; }
        }

        /// <summary>
        /// 演算プロセスを設定した条件フォームを移動不可するかどうか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        /// <summary>
        /// 予約済みの視点番号
        /// </summary>
        public override Calc2d.Element.IRPoint2d ReservedViewPoint
        {
            get { return null; }
        }
        #endregion

        #region 指定フォームを使った演算

        /// <summary>
        /// 演算点入力した後、条件フォームの番号を保存する
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // The source point's form becomes the target form, and it is assigned before
            // base.SaveExecuteInfo runs. This index needs at least two entries in CalcPointList.
            this.TargetFormNumber = CalcPointBuffer.CalcPointList[1].FormNumber;

            base.SaveExecuteInfo();
            // Because of short-circuit evaluation, index 2 is only read when CoordSynchroMode is
            // true.
            if (CoordSynchroMode
                && this.TargetFormNumber != CalcPointBuffer.CalcPointList[2].FormNumber)
            {
                // The destination picked on a different form than the source has its
                // ExecuteFormInfoList entry set to false. This overwrites any value left there by
                // base.SaveExecuteInfo.
                this.ExecuteFormInfoList[CalcPointBuffer.CalcPointList[2].FormNumber] = false;
            }
        }
        #endregion

        #region 画面ヘルプ定義

        /// <summary>
        /// 画面ヘルプ定義を取得します。
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607091500; }
        }

        #endregion
    }
}
