/*
 * Builds the process list for the form-evaluation page in rectangular coordinates. The constructor
 * passes CollationDraw to the base page and then registers six processes: drawing overlay,
 * collation scope, best fit, aspheric best fit, measured-to-nominal conversion and profile line.
 * Each process is created once, wrapped in a ProcessListItem and keyed by the ProcessType that the
 * instance itself reports. The two property overrides supply the page title resource key and the
 * FunctionProcessType that identify this page.
 */
using System;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.ProfileLine;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord.FormCollation
{
    /// <summary>
    /// 図面との比較計算画面（形態評価）RectProcessList
    /// 作用：図面との比較計算画面（形態評価）RectProcessList
    /// </summary>
    [Serializable]
    public class RectFormCollationProcessList : ContAnaProcessPage
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RectFormCollationProcessList()
            : base(E_ContAnaProcessType.CollationDraw)
        {
            //-----------------------
            // 図面重ね合わせ
            //-----------------------
            BaseContAnaProcess oBaseContAnaProcess = new CalcCollationDraw();
            // One local variable is reused for every process. Each key is read from the instance
            // being added, so an entry's key always matches the type that its process reports.
            List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));

            //-----------------------
            // 照合範囲
            //-----------------------
            oBaseContAnaProcess = new CalcCollationScope();
            List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));

            //-----------------------
            // ベストフィット
            //-----------------------
            oBaseContAnaProcess = new CalcBestFit();
            List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));


            //-----------------------
            // ベストフィット（非球面）
            //-----------------------
            oBaseContAnaProcess = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.AsphereBestFit.CalcAsphereBestFit();
             // The full namespace is written out because only the plain BestFit namespace is
             // imported, not the AsphereBestFit one.
             List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));

            //-----------------------
            // 測定データから標準データへの変換処理
            //-----------------------
            oBaseContAnaProcess = new ConvertMeasDataToNomData();
            List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));

            //-----------------------
            // プロファイルライン作成
            //-----------------------
            oBaseContAnaProcess = new CalcProfileLine();
             List.Add(oBaseContAnaProcess.ProcessType, new ProcessListItem(oBaseContAnaProcess));
        }
        #endregion Constructor

        #region IElementProcesses メンバ

        /// <summary>
        /// 処理画面のタイトルを返却
        /// </summary>
        public override string ProcessTitle
        {
            // This returns a resource key, not the literal title text.
            get { return "Res_FormEvaluation"; }
        }

        /// <summary>
        /// FunctionProcesseNoを取得
        /// </summary>
        public override E_FunctionProcessType FunctionProcessType
        {
            // This ties the page to the form-collation function, while the base constructor call
            // names CollationDraw as its process type.
            get { return E_FunctionProcessType.FormCollation; }
        }
        #endregion IElementProcesses メンバ
    }
}
