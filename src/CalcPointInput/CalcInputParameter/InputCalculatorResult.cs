/*
 * Result of a point input that comes from a typed calculator value rather than a picked parameter.
 * The value lives in a CheckDoubleOperationFull that starts at 0. CalculatorValue reads and writes
 * its Data and is the form written as XML, while NonSerialized keeps the holder itself out of
 * binary serialization. ParameterResult hands the number to IParameterResult callers, and
 * CalcPointInfo builds its display text. It adds no calculation points, draws nothing, and its
 * outlier, range and update overrides do nothing.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter
{
    /// <summary>
    /// ポイント算出入力タイプ:[Parameter]の結果情報クラス
    /// </summary>
    [Serializable]
    public class InputCalculatorResult
        : CalcPointInputTypeResult, IParameterResult
    {
        /// <summary>
        /// 計算機設定用クラス
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleOperationFull moCheckCalculatorValue = new CheckDoubleOperationFull(0);
        /// <summary>
        /// 計算機設定用クラスのプロパティ
        /// </summary>
        public CheckDoubleOperationFull CheckCalculatorValue { get { return moCheckCalculatorValue; } }
        /// <summary>
        /// 算出結果値
        /// </summary>
        [XmlElement(ElementName = "CalculatorValue")]
        public double CalculatorValue { get { return moCheckCalculatorValue.Data; } set { moCheckCalculatorValue.Data = value; } }

        #region - [コンストラクタ] -
        /// <summary>
        /// ポイント算出入力タイプ:[Parameter]の結果情報クラスの新しいインスタンスを初期化します
        /// </summary>
        public InputCalculatorResult()
        {
        }

        /// <summary>
        /// ポイント算出入力タイプ:[Parameter]の結果情報クラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="oFrameContAna">コンタクトメイン画面クラス</param>
        /// <param name="dValue">算出値</param>
        public InputCalculatorResult(FrameContAna oFrameContAna, double dValue)
            : base(oFrameContAna)
        {
            // The value is set through the property so it lands in the CheckDoubleOperationFull
            // holder, which is the same place CheckCalculatorValue and CalcPointInfo read from.
            CalculatorValue = dValue;
        }
        #endregion

        #region - メソッド -

        /// <summary>
        /// コピー処理
        /// </summary>
        /// <param name="obj">コピーもとオブジェクト</param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);

            // The cast throws InvalidCastException for other result types. Only the number is
            // copied; the holder instance stays this result's own.
            InputCalculatorResult moResultData = (InputCalculatorResult)obj;
            CalculatorValue = moResultData.CalculatorValue;
        }

        /// <summary>
        /// データ検査
        /// </summary>
        public override void CheckData()
        {
            // Only the base check runs; the calculator value gets no separate check here.
            base.CheckData();
        }
        #endregion

        #region - プロパティ -
        /// <summary>
        /// 移動可否
        /// </summary>
        /// <returns>trueの場合移動可能</returns>
        public override bool IsMove { get { return false; } }
        #endregion

        #region - 描画 -
        /// <summary>
        /// 自動ポイント展開可能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsAutoExpand { get { return false; } }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">対象レイヤー</param>
        /// <param name="oColor">色指定</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
        }

        /// <summary>
        /// 選択表示描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">描画対象レイヤー</param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// アクティブ表示描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">描画対象レイヤー</param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
        }
        #endregion

        #region - ポイント情報 -

        /// <summary>
        /// ポイントの新規登録(ポイント情報)
        /// </summary>
        /// <param name="oObj">登録先オブジェクト</param>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// 異常値削除
        /// </summary>
        /// <param name="oSigmaObj">シグマ値</param>
        /// <param name="oObj">CalcPoint情報</param>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// ポイント範囲拡大
        /// </summary>
        /// <param name="oSigmaObj">シグマ値</param>
        /// <param name="oObj">CalcPoint情報</param>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// Calculation情報の更新
        /// </summary>
        public override void UpdateCalcPoint()
        {
        }

        /// <summary>
        /// 描画対象Calculation情報の更新
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
        }
        #endregion

        #region - パラメータ情報 -

        /// <summary>
        /// Returns the same number as CalculatorValue; nothing is recomputed.
        /// </summary>
        public double ParameterResult
        {
            get
            {
                return CalculatorValue;
            }
        }

        /// <summary>
        /// Kept out of XML output; the text is built again from the stored value on each read.
        /// </summary>
        [XmlIgnore]
        internal override string CalcPointInfo
        {
            get
            {
                // The text is the localized Res_CalcPointInput string, a space, and then the value
                // as ToSystemString formats it.
                return string.Format("{0} {1}",
                    ResManager.GetString("Res_CalcPointInput"),
                    CheckCalculatorValue.ToSystemString());
            }

        }
        #endregion
    }
}
