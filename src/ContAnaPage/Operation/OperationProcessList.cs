/*
 * Builds the list of processes offered on the operation selection page. The constructor creates
 * one instance of each of nine calculation processes, wraps each in a ProcessListItem and adds it
 * to the inherited List under that instance's own ProcessType. The base page is created with
 * E_ContAnaProcessType.AddOperation. ProcessTitle supplies a resource key for the page title, and
 * FunctionProcessType marks the page as an operation page.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.PlusOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.MinusOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.MulOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.DivOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.PowOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.ModOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.AbsOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.SqrtOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.StatisticOperation;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.Operation
{
  /// <summary>
  /// 演算工程の選択
  /// </summary>
  [Serializable]
  public class OperationProcessList : ContAnaProcessPage
  {
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public OperationProcessList() : base(E_ContAnaProcessType.AddOperation)
    {
      // Each instance here only supplies its ProcessType key and the object that the
      // ProcessListItem wraps; the entries are added in the order these statements appear.
      BaseContAnaProcess plusOperation = 
        new CalcPlusOperation();
      this.List.Add(plusOperation.ProcessType,
        new ProcessListItem(plusOperation));

      BaseContAnaProcess minusOperation = new CalcMinusOperation();

      this.List.Add(minusOperation.ProcessType,
        new ProcessListItem(minusOperation));

      BaseContAnaProcess mulOperation = new CalcMulOperation();

      this.List.Add(mulOperation.ProcessType,
        new ProcessListItem(mulOperation));

      BaseContAnaProcess div = new CalcDivOperation();

      this.List.Add(div.ProcessType,
        new ProcessListItem(div));

      BaseContAnaProcess pow = new CalcPowOperation();

      this.List.Add(pow.ProcessType,
        new ProcessListItem(pow));

      BaseContAnaProcess mod = new CalcModOperation();

      this.List.Add(mod.ProcessType,
        new ProcessListItem(mod));

      BaseContAnaProcess abs = new CalcAbsOperation();

      this.List.Add(abs.ProcessType,
        new ProcessListItem(abs));

      BaseContAnaProcess sqrt = new CalcSqrtOperation();

      this.List.Add(sqrt.ProcessType,
        new ProcessListItem(sqrt));
      
      // The statistic operation is registered last, after the eight arithmetic and function
      // operations.
      BaseContAnaProcess statistic = new CalcStatisticOperation();

      this.List.Add(statistic.ProcessType,
        new ProcessListItem(statistic));
    }
    #endregion

    #region 抽象プロパティの実装
    #region ProcessTitle
    /// <summary>
    /// このページのタイトルのリソースキー。
    /// </summary>
    public override string ProcessTitle
    {
      get
      {
        // This is a resource key that is looked up for the display text, not the text itself;
        // OperationDefaultCond uses the same key for its group name.
        return "Res_OperationElement";
      }
    }
    #endregion
    #region FunctionProcessType
    /// <summary>
    /// このページに属する工程の機能。
    /// </summary>
    public override E_FunctionProcessType FunctionProcessType
    {
      get
      {
        // Groups every process listed on this page under the Operation function.
        return E_FunctionProcessType.Operation;
      }
    }
    #endregion
    #endregion
  }
}
