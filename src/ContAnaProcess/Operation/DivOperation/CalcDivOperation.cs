/*
 * Divides the first buffered calculation-point value by the second and stores the quotient as this
 * item's OperationResult. AddCalcPoint keeps at most two points, and IsExecute allows execution
 * once both exist. Execute, which OperationElement.PreCalc calls, casts each point to
 * IParameterResult and reads its ParameterResult. A divisor that JudgeConstant.IsZero treats as
 * zero, a quotient that overflows to infinity (1e308 / 1e-10) or a NaN quotient raises
 * TimsErrorException before SetParameter, so the previous result stays. A quotient outside ±100000
 * fails ValueRangeCheck under the same ID as infinity; 10 / 4 stores 2.5, while 500000 / 2 is
 * rejected.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.DivOperation
{
    using System.Drawing;
    using Brasanor.Selrazo.Calc2d.Element;
    using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
    using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;
    using Brasanor.Selrazo.Tims.SysCond.FileVersion;
    using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

    /// <summary>
    /// 除法演算クラス
    /// </summary>
    [System.Serializable]
    public class CalcDivOperation : OperationElement
    {
        #region フィールド

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcDivOperation), "CalcDivOperation.ico");
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalcDivOperation()
            : base(E_OperationParameterType.Standard)
        {
        }

        /// <summary>
        /// 解析項目種別取得
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.DivOperation;
            }
        }

        /// <summary>
        /// 解析名称リソースキー取得
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_DivOperation";
            }
        }

        /// <summary>
        /// アイコン取得
        /// </summary>
        public override Icon Icon
        {
            get
            {
                // The static field loads the embedded icon once, when the type is first used, and
                // every division item returns that same instance.
                return moIcon;
            }
        }

        /// <summary>
        /// クラスの作成
        /// </summary>
        /// <returns>クラスの作成</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // Returns a new item built by the constructor with default conditions and one
            // OperationResult parameter, not a copy of this item's points or results.
            return new CalcDivOperation();
        }
        
        /// <summary>
        /// 算出ポイントを追加
        /// </summary>
        /// <param name="obj">算出ポイント情報</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // When two points are already held, the second is dropped so the new point replaces it
            // while the first stays fixed; [A, B] plus C gives [A, C].
            if (CalcPointBuffer.Count == 2)
            {
                CalcPointBuffer.RemoveAt(1);
            }

            // With zero or one point held, the point is appended, so the first point chosen
            // becomes the dividend and the next one the divisor.
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 実行可能か否かを返します。
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Execute reads indexes 0 and 1 of the buffer, so this gate must be true before it
                // runs.
                if (2 <= CalcPointBuffer.Count)
                {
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
            ///算出ポイント情報から先頭のデータ取得
            IParameterResult JagEdge = (IParameterResult)CalcPointBuffer[0];

            ///算出ポイント情報から終点のデータ取得
            IParameterResult SecondResult = (IParameterResult)CalcPointBuffer[1];

            ///終点がゼロの場合
            if (JudgeConstant.IsZero(SecondResult.ParameterResult))
            {
                ///除法エラーメッセージ
                throw new TimsErrorException("E0114700");
            }

            ///一つ目から二つ目算出値を除算
            double dValue = JagEdge.ParameterResult / SecondResult.ParameterResult;

            ///算出した値がInfinity
            if (double.IsInfinity(dValue))
            {
                ///無限エラーメッセージ
                throw new TimsErrorException("E0114701");
            }
            else if(double.IsNaN(dValue)) ///算出値がNaNの場合
            {
                ///無効エラーメッセージ
                throw new TimsErrorException("E0114702");
            }
            else
            {
                ///算出値の範囲チェック
                ValueRangeCheck("E0114701", dValue);

                ///各パラメータに値を設定
                SetParameter(dValue);
            }
        }

        /// <summary>
        /// 情報ログリソースキー取得
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0114700";
            }
        }

        /// <summary>
        /// ヘルプマップID取得
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return 1607080400;
            }
        }

        /// <summary>
        /// バージョンアップ処理
        /// </summary>
        /// <param name="oVersionInfo">バージョン情報</param>
        public override void UpdateVersion(VersionInfo oVersionInfo)
        {
            // The base migration runs first; documents older than the checked version then have
            // their stored calculation-point indexes shifted by ReSetParamIndexUpdateVer.
            base.UpdateVersion(oVersionInfo);

            ///前バージョン（V3.1.0.5未満）かどうか
            if (oVersionInfo.IsOld(E_DocumentVersion.V31005))
            {
                ///算出ポイントのIndexのバージョンアップ処理
                ReSetParamIndexUpdateVer();
            }
        }


    }
}
