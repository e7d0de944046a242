/*
 * Builds the process-page list for collation and deviation output: the constructor registers a
 * DeviationOutputList and a CollationCreateFileList, each keyed by the function type it reports,
 * and starts with DeviationOutput selected.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation
{
    using System;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation.DeviationOutput;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation.CreateFile;

    /// <summary>
    /// 照合・偏差出力処理機能のリスト
    /// </summary>
    [Serializable]
    public class CollationProcessList
        : ContAnaProcessPageList
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationProcessList()
            : base(E_FunctionProcessType.DeviationOutput)
        {
            // This public parameterless constructor is what ContAnaProcessPageList.Clone looks
            // for, so instances made by Clone get both pages before their contents are copied.
            ProcessPage oFunctionProcessList;

            {
                // Keying by the page's own FunctionProcessType keeps each key consistent with the
                // page stored under it.
                oFunctionProcessList = new DeviationOutputList();
                this.List.Add(oFunctionProcessList.FunctionProcessType, oFunctionProcessList);
            }

            {
                oFunctionProcessList = new CollationCreateFileList();
                this.List.Add(oFunctionProcessList.FunctionProcessType, oFunctionProcessList);
            }
        }
        #endregion

        #region 基幹処理
        #region チェックデータ

        /// <summary>
        /// チェックデータ
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
        }
        #endregion

        #region データ反映

        /// <summary>
        /// データ反映
        /// </summary>
        /// <param name="obj">コピー元データ</param>
        public override void Copy(ContAnaProcessPageList obj)
        {
            base.Copy(obj);
        }
        #endregion
        #endregion
    }
}
