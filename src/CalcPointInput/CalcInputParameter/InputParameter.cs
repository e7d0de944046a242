/*
 * Point input that takes its value either from a parameter clicked in the result list or from the
 * calculator dialog. The two paths share one flag, mtCalculatorMode. ResultParamAreaClick stores
 * the clicked process and parameter and clears the flag, while Calculator sets it and stores the
 * dialog's number. Each path ends with OnCalcPointAdd, and CreateResult picks
 * InputCalculatorResult or InputParameterResult from the flag. The calculator is enabled, while
 * move, undo, cursor lines and click drawing are all disabled.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter
{
    /// <summary>
    /// ポイント算出入力タイプ:[Parameter]クラス
    /// </summary>
    public class InputParameter
        : CalcPointInputType
    {
        /// <summary>
        /// 算出器クラス
        /// </summary>
        private BaseContAnaProcess moBaseContAnaProcess;
        /// <summary>
        /// 座標格納クラス
        /// </summary>
        private ParameterValue moParameterValue;
        /// <summary>
        /// 計算機入力モードの有無
        /// </summary>
        private bool mtCalculatorMode;
        /// <summary>
        /// 計算機設定用クラス
        /// </summary>
        private readonly CheckDoubleOperationFull moCheckCalculatorValue = new CheckDoubleOperationFull(0);
        /// <summary>
        /// 計算機設定用クラスのプロパティ
        /// </summary>
        public CheckDoubleOperationFull CheckCalculatorValue { get { return moCheckCalculatorValue; } }
        /// <summary>
        /// 算出結果値
        /// </summary>
        public double CalculatorValue { get { return moCheckCalculatorValue.Data; } set { moCheckCalculatorValue.Data = value; } }

        #region - [コンストラクタ] -
        /// <summary>
        /// ポイント算出入力タイプ:[Parameter]の新しいインスタンスを初期化します
        /// </summary>
        /// <param name="oFrameContAna">ContAnaFrame.FrameContAnaオブジェクト</param>
        public InputParameter(FrameContAna oFrameContAna)
            : base(oFrameContAna)
        {
        }
        #endregion

        #region - プロパティ -

        /// <summary>
        /// マウスポインタの形状
        /// </summary>
        /// <returns>マウスポインタの形状</returns>
        public override E_CursorType MousePointerType
        {
            get
            {
                return E_CursorType.Arrow;
            }
        }

        /// <summary>
        /// 計算機可能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCalculator { get { return true; } }

        /// <summary>
        /// カーソル縦横線機能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCursorVerticalHorizontal { get { return false; } }

        /// <summary>
        /// カーソル：規定外カーソルの位置へ移動の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsCursorStandardLimitless { get { return false; } }


        /// <summary>
        /// 移動可否
        /// </summary>
        /// <returns>trueの場合移動可能</returns>
        public override bool IsMove { get { return false; } }

        /// <summary>
        /// 一つ前に戻る可否
        /// </summary>
        /// <returns>trueの場合一つ前に戻れる</returns>
        public override bool IsUndo { get { return false; } }
        #endregion

        #region - メソッド -

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">対象レイヤー</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// クリック時に描画するかどうかの可否
        /// </summary>
        /// <returns>trueの場合描画する</returns>
        public override bool IsDraw { get { return false; } }

        /// <summary>
        /// 説明文リソースキー
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_SelectCalcResultElement"; }
        }

        /// <summary>
        /// 算出結果情報に設定する算出結果オブジェクト作成
        /// </summary>
        /// <returns>算出結果オブジェクト</returns>
        public override CalcPointInputTypeResult CreateResult()
        {
            // The flag follows the last path taken, so a ResultParamAreaClick after a calculator
            // entry switches back to the parameter result.
            if (mtCalculatorMode)
            {
                return new InputCalculatorResult(FrameContAna, CalculatorValue); ;
            }
            else
            {
                // InputParameterResult reads FormNumber from moBaseContAnaProcess in its
                // constructor, so this branch needs a process already stored by
                // ResultParamAreaClick.
                return new InputParameterResult(FrameContAna, moBaseContAnaProcess, moParameterValue);
            }
        }
        #endregion

        #region - イベント -

        #region - 計算機 -

        /// <summary>
        /// 計算機動作
        /// </summary>
        public override void Calculator()
        {
            mtCalculatorMode = true;
            // The dialog gets a fresh holder starting at 0, so CalculatorValue changes only once
            // the dialog returns OK.
            CheckDoubleOperationFull oOperationData = new CheckDoubleOperationFull(0);
            CheckDoubleCalculator oCalculator = new CheckDoubleCalculator();
            oCalculator.InitData(oOperationData, "Res_CalcPointInput");
            DialogResult oDr = oCalculator.DisplayCalculator();
            // Any dialog result other than OK ends here without adding a point.
            if (oDr != DialogResult.OK)
            {
                return;
            }
            CalculatorValue = oOperationData.Data;
            OnCalcPointAdd();
        }
        #endregion

        #region - 結果一覧 -

        /// <summary>
        /// 結果情報一覧のパラメータエリアクリック動作
        /// </summary>
        /// <param name="oBaseContAnaProcess">クリックした結果情報の情報パラメータ</param>
        /// <param name="oParameterValue">クリックした結果情報のパラメータ</param>
        public override void ResultParamAreaClick(BaseContAnaProcess oBaseContAnaProcess, ParameterValue oParameterValue)
        {
            // Only CalcParameterElement processes are checked; other process types are accepted as
            // they are. A CalcParameterElement whose IsInputParameter is false shows error
            // E0130002 and returns, leaving the stored process, parameter and mode unchanged.
            if (oBaseContAnaProcess is CalcParameterElement)
            {
                CalcParameterElement oCalcOp = (CalcParameterElement)oBaseContAnaProcess;
                if (!oCalcOp.IsInputParameter)
                {
                    TimsErrorException oError = new TimsErrorException("E0130002");
                    oError.ShowMessage();
                    return;
                }
            }

            // The clicked process and parameter are kept for CreateResult, and the flag is cleared
            // so the next result is built from this parameter.
            this.moBaseContAnaProcess = oBaseContAnaProcess;
            this.moParameterValue = oParameterValue;
            mtCalculatorMode = false;

            OnCalcPointAdd();
        }
        #endregion
        #endregion
    }
}
