// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Statistics.QDas
{
    /// <summary>
    /// Standard export part of composite data
    /// </summary>
    public class CompositeDataStandard
    {
        /// <summary>Whether exported</summary>
        public bool IsOutputStandard { get; set; }
        /// <summary>Row type</summary>
        public E_StandardType StandardType { get; set; }
        /// <summary>Analysis data name</summary>
        public string AnaData { get; set; } = "";
        /// <summary>Element</summary>
        public string Element { get; set; } = "";
        /// <summary>Judgement</summary>
        public string JudgeResult { get; set; } = "";
        /// <summary>Symbol</summary>
        public string Symbol { get; set; } = "";
        /// <summary>Actual value</summary>
        public string Actual { get; set; } = "";
        /// <summary>Nominal value</summary>
        public string Nominal { get; set; } = "";
        /// <summary>Deviation</summary>
        public string Deviation { get; set; } = "";
        /// <summary>Lower tolerance</summary>
        public string Lower { get; set; } = "";
        /// <summary>Upper tolerance</summary>
        public string Upper { get; set; } = "";
        /// <summary>Excess</summary>
        public string Over { get; set; } = "";
    }
}
