/*
 * Computes statistics over two or more parameter values. AddCalcPoint appends every input, and
 * IsExecute needs at least two. Execute makes two passes over the buffer. The first feeds
 * MaxMinAverage, whose sum is checked for infinity, NaN and range; the second feeds
 * CalcStandardDeviation, started with that average. The maximum and minimum are range-checked
 * before both results go to SetParameter, and calculation underflow is reported as E0115500.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using Brasanor.Selrazo.Calc2d.Calc.Common.StandardDeviation;
using Brasanor.Selrazo.Calc2d.Common;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.AbsOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Sys = Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.StatisticOperation
{
    [Serializable]
    public class CalcStatisticOperation : OperationElement
    {
        public override bool IsDetail
        {
            get
            {
                return true;
            }
        }

        public override bool DetailOnOff
        {
            get
            {
                return true;
            }
        }

        public CalcStatisticOperation()
            : base(E_OperationParameterType.Statistics)
        {
        }

        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.StatOperation; }
        }

        public override string ResKeyContAnaProcessName
        {
            get { return "Res_StatOperation"; }
        }

        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcStatisticOperation();
        }

        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcStatisticOperation), "CalcStatisticOperation.ico");

        /// <summary>
        /// 計算ポイントを追加します。
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // No input is removed here, unlike the absolute-value operation, so each selection
            // adds to the set being analysed.
            this.CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 計算を実行できるかを返します。trueのとき、実行可能です。
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Two values are the minimum; a single selected value cannot run.
                if (this.CalcPointBuffer.Count >= 2)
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

            try
            {
                var maxmin = new MaxMinAverage();
                //最大値・最小値計算
                foreach (var item in base.CalcPointBuffer.CalcPointList)
                {
                    var obj = (IParameterResult)item;
                    // Each input must implement IParameterResult, or the cast throws
                    // InvalidCastException, which the catch below does not handle.
                    maxmin.SetData(obj.ParameterResult);
                }

                // The value Sum returns is checked, not each input, so inputs that are each finite
                // are still rejected with E0115501 when that sum is infinite.
                if (Double.IsInfinity(maxmin.Sum()))
                {
                    throw new TimsErrorException("E0115501");
                }
                if (Double.IsNaN(maxmin.Sum()))
                {
                    throw new TimsErrorException("E0115502");
                }

                ValueRangeCheck("E0115501", maxmin.Sum());


                //標準偏差
                var std = new CalcStandardDeviation();
                // The deviation needs the mean up front. It is started with the average from the
                // first pass and then fed the same values again, in the same order.
                std.CalcStart(maxmin.Average());
                foreach (var item in base.CalcPointBuffer.CalcPointList)
                {
                    var obj = (IParameterResult)item;
                    std.SetData(obj.ParameterResult);
                }

                // The extremes are checked only after the deviation pass, with the same E0115501
                // code as the sum.
                ValueRangeCheck("E0115501", maxmin.Max());
                ValueRangeCheck("E0115501", maxmin.Min());

                this.SetParameter(maxmin, std);


            }
            catch (TimsCalcException te)
            {
                string temp = string.Empty;
                // Only the underflow codes of the two calculators map to E0115500. The calculation
                // exception is kept as the inner exception in every case.
                if (te.ErrorCode.Equals(CalcCommonErrorCode_StandardDeviation.DataUnderFlow) || te.ErrorCode.Equals(CalcCommonErrorCode_MaxMinAverage.DataUnderFlow))
                {
                    temp = "E0115500";
                }

                throw new TimsErrorException(temp, te);
            }

        }

        #region ログ出力情報

        /// <summary>
        /// ログ出力メッセージの Id を取得します。
        /// </summary>
        public override string InfoLogId
        {
            get
            {
                return "I0115500";
            }
        }

        /// <summary>
        /// マニュアルのマップ ID を取得または設定します。
        /// </summary>
        public override int HelpMapId
        {
            get
            {
                return (int)E_HelpMapId.StatOperation;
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

            // After the base update, documents older than Ver_5_16 reset their parameter indices.
            if (oVersionInfo.IsOld(Sys.FileVersion.E_DocumentVersion.Ver_5_16))
            {
                this.ReSetParamIndexUpdateVer();
            }
        }
        #endregion バージョン管理
    }
}
