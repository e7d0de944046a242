/*
 * Replaces one parameter value with its absolute value. AddCalcPoint keeps a single input, and
 * IsExecute needs at least one. Execute reads that input as an IParameterResult and takes
 * Math.Abs. It rejects infinity, NaN and out-of-range results, then stores the value with
 * SetParameter. Documents older than Ver_5_16 get their parameter indices reset during version
 * update.
 */
using System;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.StatisticOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Sys = Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.AbsOperation
{
    [Serializable]
    public class CalcAbsOperation : OperationElement
    {
        public CalcAbsOperation()
            : base(E_OperationParameterType.Standard)
        {
        }

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.AbsOperation; }
        }

        public override string ResKeyContAnaProcessName
        {
            get { return "Res_AbsOperation"; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcAbsOperation();
        }

        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcAbsOperation), "CalcAbsOperation.ico");

        /// <summary>
        /// 計算ポイントを追加します。
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // A held input is cleared before the new one is added, so selecting A then B leaves
            // only B.
            if (CalcPointBuffer.Count == 1)
            {
                //追加したら削除する。
                CalcPointBuffer.Clear();
            }

            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 計算を実行できるかを返します。trueのとき、実行可能です。
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // At least one input is needed. More are not rejected here, but Execute reads only
                // the first.
                if (this.CalcPointBuffer.Count >= 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 計算を実行します。
        /// </summary>
        protected override void Execute()
        {
            //パラメータを計算
            var obj = (IParameterResult)CalcPointBuffer[0];

            // The buffered input must implement IParameterResult, or the cast above throws
            // InvalidCastException. For example, -2.5 becomes 2.5, and Math.Abs of either infinity
            // gives positive infinity, which is caught next.
            double value = System.Math.Abs(obj.ParameterResult);

            // Infinity and NaN get distinct codes, E0115000 and E0115001. NaN needs its own test
            // because it compares unequal to every value.
            if (Double.IsInfinity(value))
            {
                throw new TimsErrorException("E0115000");
            }
            if (Double.IsNaN(value))
            {
                throw new TimsErrorException("E0115001");
            }

            // A finite value outside the allowed range reports the same E0115000 as infinity.
            ValueRangeCheck("E0115000", value);
            this.SetParameter(value);
        }

        #region ログ出力情報

        /// <summary>
        /// ログ出力メッセージの Id を取得します。
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0115000";
            }
        }

        /// <summary>
        /// マニュアルのマップ ID を取得または設定します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return (int)E_HelpMapId.AbsOperation;
            }
        }

        #endregion //ログ出力情報

        #region バージョン管理

        /// <summary>
        /// 後続バージョンへの情報更新処理
        /// </summary>
        /// <param name="oVersionInfo">後続バージョンの情報</param>
        public override void UpdateVersion(Sys.FileVersion.VersionInfo oVersionInfo)
        {
            base.UpdateVersion(oVersionInfo);

            // Runs after the base update. Only documents saved before Ver_5_16 reset their
            // parameter indices.
            if (oVersionInfo.IsOld(Sys.FileVersion.E_DocumentVersion.Ver_5_16))
            {
                this.ReSetParamIndexUpdateVer();
            }
        }
        #endregion バージョン管理
    }
}
