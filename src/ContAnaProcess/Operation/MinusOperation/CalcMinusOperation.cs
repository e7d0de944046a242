/*
 * Subtracts the second buffered input point's value from the first point's value and returns the
 * difference as this operation's output. AddCalcPoint feeds the buffer and always keeps the first
 * point as the minuend. IsExecute reports readiness once two points are held. Execute then reads
 * both points as IParameterResult, rejects infinite, NaN or out-of-range differences, and stores
 * the result with SetParameter. UpdateVersion resets parameter indexes when an older document is
 * loaded.
 */
using System;
using System.Drawing;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using CalcInputParameter = Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.MinusOperation
{
    /// <summary>
    /// 計算演算項目
    /// </summary>
    [Serializable]
    //減算演算処理
    public class CalcMinusOperation : OperationElement
    {
        #region フィールドデータ

        /// <summary>コンポーネントアイコン</summary>
        static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcMinusOperation), "CalcMinusOperation.ico");

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcMinusOperation()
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
                return E_ContAnaProcessType.SubOperation;
            }
        }

        /// <summary>解析処理名称の言語リソースキー</summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_SubOperation";
            }
        }

        /// <summary>解析処理アイコン</summary>
        public override Icon Icon
        {
            // The icon comes from a static field, so it is loaded once from the embedded resource
            // and shared by every instance.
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
            // Returns a new, separately constructed instance instead of this one, so the
            // registered process starts from its own constructor state.
            return new CalcMinusOperation();
        }

        /// <summary>
        /// 計算バッファへ点を追加する
        /// </summary>
        /// <param name="obj">計算点</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // With two points already held, the second is dropped and the new point takes its
            // place while the first stays. Adding A, B, then C leaves [A, C], and this method
            // never replaces the first point.
            if (CalcPointBuffer.Count == 2)
                CalcPointBuffer.RemoveAt(1);

            // With zero or one point held, the point is simply appended, so it becomes the left
            // and then the right operand in turn.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 計算を行うかを調べる
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Execute reads positions 0 and 1, so it needs at least two points before it can
                // run.
                if (CalcPointBuffer.Count >= 2)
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
            CalcInputParameter.IParameterResult left = (CalcInputParameter.IParameterResult)CalcPointBuffer[0];

            //バッファの次の点を取得し、解析対象結果取得インタフェースに変換する
            CalcInputParameter.IParameterResult right = (CalcInputParameter.IParameterResult)CalcPointBuffer[1];

            // Index 0 is the left operand and index 1 the right one, so 7.5 then 2 gives 7.5 - 2 =
            // 5.5. Either cast throws InvalidCastException if a buffered object does not implement
            // IParameterResult.
            double calcValue;
            //演算結果を結果バッファに入れる
            calcValue = (double)(left.ParameterResult - right.ParameterResult);

            // 結果チェック
            if (double.IsInfinity(calcValue) == true)
            {
                // An overflow such as 1e308 - (-1e308) exceeds the double range, becomes positive
                // infinity and ends here.
                throw new TimsErrorException("E0114500");
            }
            else if (double.IsNaN(calcValue) == true)
            {
                // NaN arises, for example, when an operand is itself NaN, or from infinity minus
                // infinity.
                throw new TimsErrorException("E0114501");
            }

            // Finite results still pass through the base range check, which reuses the infinity
            // error code for out-of-range values.
            ValueRangeCheck("E0114500", calcValue);

            // 値を戻り値用にセット
            SetParameter(calcValue);

        }
        #endregion

        #region ログ情報

        /// <summary>
        /// ログ情報
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0114500"; }
        }

        #endregion

        #region ヘルプ

        /// <summary>
        /// CHM内のページ名を取得
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607080200; }
        }

        #endregion

        #region バージョン管理

        /// <summary>
        /// バージョン情報から処理を更新する
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            // The base update runs first. The indexes are then reset only for documents that IsOld
            // reports as older than the named version.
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
