/*
 * Result that refers to a parameter of another calculation process instead of holding a value
 * itself. The process and parameter are kept as object references that XML serialization skips.
 * SerializePreProcess turns them into a process index string and a list position, and
 * SerializeAfterProcess looks them up again after loading. ParameterResult and CalcPointInfo read
 * through those references. DependenceCheck reports a dependency when the base check finds one or
 * the referenced process is in the given list. It adds no points and draws nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter
{
    /// <summary>
    /// ポイント算出入力タイプ:[Parameter]の結果情報クラス
    /// </summary>
    [Serializable]
    public class InputParameterResult
        : CalcPointInputTypeResult, IParameterResult
    {
        /// <summary>
        /// 算出結果情報パラメータ
        /// </summary>
        private BaseContAnaProcess moSelectProcess;
        /// <summary>
        /// 算出結果情報パラメータ
        /// </summary>
        [XmlIgnore]
        public BaseContAnaProcess SelectProcess { get { return moSelectProcess; } set { moSelectProcess = value; } }

        /// <summary>
        /// シリアライズ用算出結果情報パラメータ
        /// </summary>
        private string msSerializeContAnaProcessIndex;
        /// <summary>
        /// シリアライズ用算出結果情報パラメータ
        /// </summary>
        [XmlElement(ElementName = "SerializeContAnaProcessIndex")]
        public string SerializeContAnaProcessIndex { get { return msSerializeContAnaProcessIndex; } set { msSerializeContAnaProcessIndex = value; } }

        /// <summary>
        /// 算出結果情報のパラメータ
        /// </summary>
        private ParameterValue moSelectParameter;
        /// <summary>
        /// 算出結果情報のパラメータ
        /// </summary>
        [XmlIgnore]
        public ParameterValue SelectParameter { get { return moSelectParameter; } set { moSelectParameter = value; } }

        /// <summary>
        /// シリアライズ用算出結果情報のパラメータ
        /// </summary>
        private int miSerializeParameterIndex;
        /// <summary>
        /// シリアライズ用算出結果情報のパラメータ
        /// </summary>
        [XmlElement(ElementName = "SerializeParameterIndex")]
        public int SerializeParameterIndex { get { return miSerializeParameterIndex; } set { miSerializeParameterIndex = value; } }

        #region - [コンストラクタ] -
        /// <summary>
        /// ポイント算出入力タイプ:[Parameter]の結果情報クラスの新しいインスタンスを初期化します
        /// </summary>
        public InputParameterResult()
        {
        }

        /// <summary>
        /// ポイント算出入力タイプ:[Parameter]の結果情報クラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="oFrameContAna">コンタクトメイン画面クラス</param>
        /// <param name="oBaseContAnaProcess">算出結果情報パラメータ</param>
        /// <param name="oParameterValue">算出結果情報のパラメータ</param>
        public InputParameterResult(FrameContAna oFrameContAna, BaseContAnaProcess oBaseContAnaProcess, ParameterValue oParameterValue)
            : base(oFrameContAna.ContAnaManager, oBaseContAnaProcess.FormNumber)
        {
            // The base constructor has already read FormNumber from the process, so a null process
            // fails before these lines run; both references are stored as given.
            SelectProcess = oBaseContAnaProcess;
            SelectParameter = oParameterValue;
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

            // The cast throws InvalidCastException for other result types; the process and
            // parameter are taken over by plain assignment.
            InputParameterResult moResultData = (InputParameterResult)obj;
            SelectProcess = moResultData.SelectProcess;
            SelectParameter = moResultData.SelectParameter;
        }

        /// <summary>
        /// データ検査
        /// </summary>
        public override void CheckData()
        {
            // Only the base check runs; the references get no separate check here.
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

        #region - シリアライズ前後 -

        /// <summary>
        /// シリアライズ直前処理
        /// </summary>
        public override void SerializePreProcess()
        {
            // SelectProcess must be set, since it is dereferenced here. IndexOf gives the
            // parameter's position in ResultParameterList, or -1 when the parameter is not in that
            // list. Example: a parameter at position 2 is saved as 2 and later read back as
            // ResultParameterList[2].
            SerializeContAnaProcessIndex = ContAnaManager.GetContAnaProcessResultIndex(SelectProcess);
            SerializeParameterIndex = SelectProcess.ResultParameterList.IndexOf(SelectParameter);
        }

        /// <summary>
        /// シリアライズ直後処理
        /// </summary>
        /// <param name="oContAnaManager">コンタクトアナライズマネージャー</param>
        /// <param name="oContAnaProcess">コンタクトアナライズプロセス</param>
        public override void SerializeAfterProcess(ContAnaManager oContAnaManager, BaseContAnaProcess oContAnaProcess)
        {
            // Base processing runs first. The process is then found again from the saved index
            // string through ContAnaManager, and the parameter by its position in that process's
            // current list, so the list order must match the order at save time. A saved -1 gives
            // a null parameter.
            base.SerializeAfterProcess(oContAnaManager, oContAnaProcess);
            SelectProcess = ContAnaManager.GetContAnaProcessResult(SerializeContAnaProcessIndex);
            SelectParameter = SerializeParameterIndex >= 0
                ? (ParameterValue)SelectProcess.ResultParameterList[SerializeParameterIndex]
                : null;
        }
        #endregion

        #region - パラメータ情報 -

        public double ParameterResult
        {
            get
            {
                // The parameter is cast to IOperationData; a parameter type that does not
                // implement it throws InvalidCastException.
                return ((IOperationData)SelectParameter).OperationData;
            }
        }

        /// <summary>
        /// Not serialized; the text is built from the live references on each read, so both
        /// references must be set.
        /// </summary>
        [XmlIgnore]
        internal override string CalcPointInfo
        {
            get
            {
                // The text is the process label, the parameter symbol and the parameter's
                // formatted value, separated by single spaces.
                return string.Format("{0} {1} {2}",
                        SelectProcess.Label,
                        SelectParameter.Symbol,
                        SelectParameter.ToStringOperationData);
            }
        }

        /// <summary>
        /// 情報に設定されている算出器の算出結果ID依存確認
        /// </summary>
        /// <param name="oProcessList">算出器リスト</param>
        /// <param name="oRemoveFormInfo">削除用フォーム情報</param>
        /// <returns>
        /// true:存在する
        /// false：存在しない
        /// </returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo)
        {
            // Returns true when the base check finds a dependency, or otherwise when SelectProcess
            // is in oProcessList; it returns false only when neither holds. Example: a base result
            // of false with the list containing SelectProcess gives true.
            bool bResult = base.DependenceCheck(oProcessList, oRemoveFormInfo);
            if (bResult || !oProcessList.Contains(SelectProcess))
            {
                return bResult;
            }
            return true;
        }
        #endregion
    }
}
