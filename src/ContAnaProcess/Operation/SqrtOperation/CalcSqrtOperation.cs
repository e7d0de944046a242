/*
 * Takes the square root of a single buffered input point's value and returns it as this
 * operation's output. AddCalcPoint holds at most one point, replacing the previous one. IsExecute
 * turns true once that point exists. Execute rejects a negative input before calling Math.Sqrt,
 * then rejects an infinite, NaN or out-of-range result, and finally stores the value with
 * SetParameter. UpdateVersion resets parameter indexes for documents older than a named version.
 */
using System;
using System.Drawing;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using CalcInputParameter = Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.SqrtOperation
{
    /// <summary>
    /// 計算演算項目
    /// </summary>
    [Serializable]
    //平方根演算処理
    public class CalcSqrtOperation : OperationElement
    {
        #region フィールドデータ

        /// <summary>コンポーネントアイコン</summary>
        static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcSqrtOperation), "CalcSqrtOperation.ico");

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcSqrtOperation()
            : base(E_OperationParameterType.Standard)
        {
        }

        #endregion

        #region プロパティ

        /// <summary>解析処理タイプ</summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.SqrtOperation;
            }
        }

        /// <summary>解析処理名称の言語リソースキー</summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_SqrtOperation";
            }
        }

        /// <summary>解析処理アイコン</summary>
        public override Icon Icon
        {
            // Returns the static icon that is loaded once from the embedded resource and shared by
            // every instance.
            get { return moIcon; }
        }

        #endregion

        #region 解析処理登録用計算結果取得処理

        /// <summary>
        /// 解析処理登録用計算点を生成する
        /// </summary>
        /// <returns>解析処理クラスインスタンス</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new instance instead of this one, so the registered process starts from
            // its own constructor state.
            return new CalcSqrtOperation();
        }

        /// <summary>
        /// 計算バッファへ点を追加する
        /// </summary>
        /// <param name="obj">計算点</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // This operation uses only one operand, so a point already held is cleared and each
            // new point replaces it. Adding A and then B leaves [B].
            if (CalcPointBuffer.Count == 1)
                CalcPointBuffer.Clear();

            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 計算を行うかを調べる
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // A single point is enough, because Execute reads only index 0.
                if (CalcPointBuffer.Count >= 1)
                    return true;
                else
                    return false;
            }
        }
        #endregion

        #region 演算の実行

        /// <summary>
        /// 出力データを算出する
        /// </summary>
        protected override void Execute()
        {

            //バッファの最初の点を取得し、解析対象結果取得インタフェースに変換する
            CalcInputParameter.IParameterResult target = (CalcInputParameter.IParameterResult)CalcPointBuffer[0];

            //マイナスは計算不可
            if (JudgeConstant.IsLessThanZero(target.ParameterResult) == true)
            {
                // Negative input is refused before Math.Sqrt runs, which would otherwise return
                // NaN. Whether a value counts as below zero is decided by
                // JudgeConstant.IsLessThanZero.
                throw new TimsErrorException("E0115100");
            }

            //演算結果を結果バッファに入れる
            double returnValue;
            // The root of the one operand is taken, so 6.25 gives 2.5. The cast above throws
            // InvalidCastException if the point is not an IParameterResult.
            returnValue = (double)(Math.Sqrt(target.ParameterResult));


            // 結果チェック
            if (double.IsInfinity(returnValue) == true)
            {
                // For a finite input Math.Sqrt always returns a finite value, so only a
                // positive-infinity input reaches this branch.
                throw new TimsErrorException("E0115101");
            }
            else if (double.IsNaN(returnValue) == true)
            {
                // Math.Sqrt returns NaN for a NaN input and for any value below zero.
                throw new TimsErrorException("E0115102");
            }

            // A finite root is still checked against the allowed range, and the infinity error
            // code is reused for a value outside it.
            ValueRangeCheck("E0115101", returnValue);

            // 値を戻り値用にセット
            SetParameter(returnValue);

        }
        #endregion

        #region ログ情報

        /// <summary>
        /// ログ情報
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0115100"; }
        }

        #endregion

        #region ヘルプ
        /// <summary>
        /// CHM内のページ名を取得
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607080800;}
        }

        #endregion

        #region バージョン管理

        /// <summary>
        /// バージョン情報から処理を更新する
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            // The base update runs first. The parameter indexes are then reset only for documents
            // that IsOld reports as older than the named version.
            base.UpdateVersion(oVersionInfo);

            // パラメータが従来の動作("Result1"")に依存しているので、それを改める
            if (oVersionInfo.IsOld(E_DocumentVersion.ver_5_18_1_0))
            {
                ReSetParamIndexUpdateVer();  // #34630
            }
        }

        #endregion
    }
}
