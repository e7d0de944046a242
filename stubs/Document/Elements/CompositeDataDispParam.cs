// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Statistics.QDas;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// One row of composite data shown in the result list, with its export parts
    /// </summary>
    public class CompositeDataDispParam
    {
        /// <summary>Analysis data name</summary>
        public string AnaData { get; set; } = "";
        /// <summary>Judgement shown</summary>
        public E_DtpResult DtpResult { get; set; }
        /// <summary>Judgement text</summary>
        public string JudgeResult { get; set; } = "";
        /// <summary>Symbol</summary>
        public string Symbol { get; set; } = "";
        /// <summary>Actual value</summary>
        public string Actual { get; set; } = "";
        /// <summary>Unit</summary>
        public string Unit { get; set; } = "";
        /// <summary>Unit of the deviation</summary>
        public string UnitDeviation { get; set; } = "";
        /// <summary>Nominal value</summary>
        public string Nominal { get; set; } = "";
        /// <summary>Deviation</summary>
        public string Deviation { get; set; } = "";
        /// <summary>Upper tolerance</summary>
        public string Upper { get; set; } = "";
        /// <summary>Lower tolerance</summary>
        public string Lower { get; set; } = "";
        /// <summary>Excess</summary>
        public string Over { get; set; } = "";
        /// <summary>Deviation value</summary>
        public double DeviationValue { get; set; }
        /// <summary>Upper tolerance value</summary>
        public double UpperValue { get; set; }
        /// <summary>Lower tolerance value</summary>
        public double LowerValue { get; set; }
        /// <summary>Whether the values are judged</summary>
        public bool JudgeEnable { get; set; }
        /// <summary>Drawing setting of the row</summary>
        public CompositeDrawDataListSetting CompositeDrawDataListSetting { get; } = new CompositeDrawDataListSetting();
        /// <summary>Standard export part</summary>
        public CompositeDataStandard CompositeDataStandard { get; } = new CompositeDataStandard();
        /// <summary>Q-DAS export part</summary>
        public CompositeDataQDas CompositeDataQDas { get; } = new CompositeDataQDas();
        /// <summary>Partner tool export part</summary>
        public CompositeDataTorlalor CompositeDataTorlalor { get; private set; } = new CompositeDataTorlalor();
        /// <summary>Partner tool export part</summary>
        public CompositeDataFenvilinTool CompositeDataFenvilinTool { get; private set; } = new CompositeDataFenvilinTool();

        /// <summary>Resets the partner tool export part</summary>
        public void SetDefaultCompositeDataTorlalor()
        {
            CompositeDataTorlalor = new CompositeDataTorlalor();
        }

        /// <summary>Resets the partner tool export part</summary>
        public void SetDefaultCompositeDataFenvilinTool()
        {
            CompositeDataFenvilinTool = new CompositeDataFenvilinTool();
        }
    }

    /// <summary>
    /// Drawing setting of a composite data row
    /// </summary>
    public class CompositeDrawDataListSetting
    {
        /// <summary>Whether the analysis colour is used</summary>
        public bool IsReferContAnaSetting { get; set; }
        /// <summary>Analysis colour</summary>
        public System.Drawing.Color ContAnaDispColor { get; set; }
    }
}
