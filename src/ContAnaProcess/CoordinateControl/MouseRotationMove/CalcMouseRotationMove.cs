/*
 * Defines a coordinate-control process that rotates by mouse input; the constructor registers it
 * with the base as a Rotate type, and most overrides return fixed flags, resource keys and IDs for
 * the process framework to read. Point input arrives through AddCalcPoint, which keeps at most one
 * result in the inherited CalcPointBuffer, and IsExecute allows confirmation only when exactly one
 * is held. Execute then takes three points from that result and hands them to RotateTransfer.
 * SaveExecuteInfo copies the form number of the first buffered point into TargetFormNumber before
 * the base save, so it also needs a non-empty buffer.
 */
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseRotationMove;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.MouseRotationMove
{
    /// <summary>
    /// マウス回転移動計算クラス
    /// </summary>
    [System.Serializable]
    public class CalcMouseRotationMove : CoordinateControlElemnt
    {
        /// <summary>
        /// アイコンを作ります
        /// </summary>
        private static System.Drawing.Icon moIcon
            = new System.Drawing.Icon(typeof(CalcMouseRotationMove),
                "CalcMouseRotationMove.ico");


        /// <summary>
        /// デフォルトコンストラクタを作ります
        /// </summary>
        public CalcMouseRotationMove()
            : base(E_CoordinateControlParameterType.Rotate, true)
        {

        }


        /// <summary>
        /// 処理を実行する演算タイプを取得します。
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.MouseRotationMove;
            }
        }

        /// <summary>
        /// 演算処理に関する処理名の文字列リソースキーを取得します。
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_RotationMoveMouse";
            }
        }

        /// <summary>
        /// 演算処理に設定するアイコンを取得します。
        /// </summary>
        public override Icon Icon
        {
            get
            {
                // Every instance returns the same static Icon, loaded once from the embedded
                // resource "CalcMouseRotationMove.ico" found through this type.
                return moIcon;
            }
        }

        /// <summary>
        /// 演算処理を行うクラスのインスタンスを生成して返します。
        /// </summary>
        /// <returns>演算処理クラスのインスタンス。</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Builds a new object through the default constructor, so nothing in this instance's
            // CalcPointBuffer is carried over.
            return new CalcMouseRotationMove();
        }

        #region 計算点座標リストを入力する計算点座標入力を利用できるかどうか

        /// <summary>
        /// 計算点座標リストを入力する計算点座標入力を利用できる場合、真。
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 計算点座標リストの引渡し型情報。
        /// </summary>
        public override CalcPointInput.InputTypeInfo InputTypeInfo
        {
            get
            {
                // A new InputTypeInfo is built on each read, asking the point-input side for
                // MouseRotationMove input.
                return new CalcPointInput.InputTypeInfo(CalcPointInput.E_InputType.MouseRotationMove, false, true);
            }
        }

        /// <summary>
        /// 演算処理を切り替えたとき、
        /// 対象図形群を指す、図形群リストがすべて選択リストかどうないを表す真偽値。
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 演算処理をやり直すことができない場合には偽。
        /// </summary>
        public override bool EnabledReentry
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算点座標表示確認ダイアログを表示する場合、真。
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 再配置点列指定ビューの「原点を使用する」チェックボックスを表示する場合、真。
        /// </summary>
        public override bool VisibleOrigin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 詳細ボタンを利用できる場合、真。
        /// </summary>
        public override bool IsDetail
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 「詳細」ボタンで詳細化された状態なら真。
        /// </summary>
        public override bool DetailOnOff
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 計算点座標を追加登録します。
        /// 空の入力結果が渡された場合は計算点座標をクリアし、
        /// それ以外は既存の計算点座標をクリアしてから追加します。
        /// </summary>
        /// <param name="obj">計算点座標入力の引数型情報のインスタンス</param>
        public override void AddCalcPoint(Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcPointInputTypeResult obj)
        {
            // An Empty result empties the buffer, so IsExecute turns false until another result is
            // added.
            if (InputMouseRotationMoveResult.Empty.Equals(obj))
            {
                CalcPointBuffer.Clear();
                return;
            }

            // Clearing before the add keeps the buffer at one entry at most; two successive inputs
            // leave Count at 1, holding only the second.
            if (this.CalcPointBuffer.Count > 0)
            {
                CalcPointBuffer.Clear();
            }

            this.CalcPointBuffer.Add(obj);
        }
        #endregion

        /// <summary>
        /// 要素の再呼び出しができる場合、真。この演算では常に偽。
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // This process is never offered for element recall, whatever object is passed.
            return false;
        }

        #region 演算の結果を返す

        /// <summary>
        /// 演算結果エリアに結果出力を行う際に、
        /// 標準値出力であるか、直交変換及び極座標変換出力であるかの演算結果出力簿形式
        /// </summary>
        public override ContAnaResultPanel.E_CalcResultAreaOutputType ResultOutputType
        {
            get
            {
                // Results go to the result area as rectangular and polar conversion output rather
                // than standard values.
                return ContAnaResultPanel.E_CalcResultAreaOutputType.RectPolar;
            }
        }

        #endregion

        /// <summary>
        /// 演算結果を確定する前に条件変更のチェック対象となるかどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            // Included in the check for changed conditions before a result is confirmed.
            get { return true; }
        }

        /// <summary>
        /// 演算データ削除メニューの対象となるかどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            // Included in the delete-calculation-data menu.
            get { return true; }
        }


        /// <summary>
        /// 現在の計算用座標を確定に使用できる状態の場合は真。
        /// CalcPointBuffer.Countが1の時のみ真を返します。
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Zero means nothing to confirm, such as after an Empty input; AddCalcPoint never
                // leaves more than one entry.
                if (CalcPointBuffer.Count == 1)
                {
                    return true;
                }

                return false;
            }
        }


        /// <summary>
        /// 演算処理を確定して、結果を演算基準点マネージャに通知します。
        /// </summary>
        protected override void Execute()
        {
            // Entry 0 is the single result AddCalcPoint keeps; the array must hold at least three
            // points, each a Point2d, or the indexing or casts below throw.
            Calc2d.Element.IRPointArray2d aoPoint = this.CalcPointBuffer.GetCalcPoint(0);
            Calc2d.Element.Point2d oFirst = (Calc2d.Element.Point2d)aoPoint[0];
            Calc2d.Element.Point2d oSecond = (Calc2d.Element.Point2d)aoPoint[1];
            Calc2d.Element.Point2d oThird = (Calc2d.Element.Point2d)aoPoint[2];
            // The three points go to RotateTransfer in the order they were entered.
            RotateTransfer(oFirst, oSecond, oThird);
        }

        #region 説明テキスト

        /// <summary>
        /// [説明]ボタンで表示する説明ダイアログの説明テンス文のリソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_MouseRotationMoveInput";
            }
        }
        #endregion

        #region 情報ログ出力用の演算操作のログID

        /// <summary>
        /// 情報ログ出力時に使用する、演算操作のログID
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0116010";
            }
        }
        #endregion

        #region プロセス処理設定値

        /// <summary>
        /// プロセス処理コマンド画面表示時に、
        /// プロセス処理に設定されたパラメータで固定するかどうかを示す真偽値
        /// </summary>
        /// <value>プロセス処理コマンド画面表示時に、
        /// プロセス処理に設定されたパラメータで固定する場合、真。そうでない場合は、偽。</value>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }

        #endregion




        #region 拡大画面の拡大率

        /// <summary>
        /// 拡大画面に表示するときの原点を取得します。
        /// </summary>
        public override Calc2d.Element.IRPoint2d ReservedViewPoint
        {
            // Null: this process supplies no origin for the magnified view.
            get { return null; }
        }
        #endregion


        #region ヘルプ

        /// <summary>
        /// このクラスに関連するUI部ボタンのヘルプタグマップIDを保持します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607091600;
            }
        }
        #endregion

        /// <summary>
        /// 実行情報の保存
        /// <para>対象図形番号を計算点座標から設定します</para>
        /// </summary>
        public override void SaveExecuteInfo()
        {
            // 追加処理
            this.TargetFormNumber = this.CalcPointBuffer.CalcPointList[0].FormNumber;

            // 基本の保存処理
            base.SaveExecuteInfo();
        }
    }
}
