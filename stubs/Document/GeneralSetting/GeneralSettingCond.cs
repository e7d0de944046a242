// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.Document.GeneralSetting
{
    /// <summary>
    /// General settings of the host
    /// </summary>
    public class GeneralSettingCond
    {
        /// <summary>Instance</summary>
        public static GeneralSettingCond GetInstance { get; } = new GeneralSettingCond();

        /// <summary>Display items of dual data</summary>
        public DualDisplayItemCond DualDisplayItemCond { get; } = new DualDisplayItemCond();
        /// <summary>Analysis data made from dual data</summary>
        public DualCreateAnaDataCond DualCreateAnaDataCond { get; } = new DualCreateAnaDataCond();
    }

    /// <summary>
    /// Display items of dual data
    /// </summary>
    public class DualDisplayItemCond
    {
        /// <summary>Whether the contour analysis runs by itself</summary>
        public CheckBool CheckIsAutoRunContAnalysis { get; } = new CheckBool(false);
        /// <summary>Whether the surface condition is shown by itself</summary>
        public CheckBool CheckIsAutoRunSurfCondDisp { get; } = new CheckBool(false);

        /// <summary>Whether the contour analysis runs by itself</summary>
        public bool IsAutoRunContAnalysis
        {
            get { return CheckIsAutoRunContAnalysis.Data; }
            set { CheckIsAutoRunContAnalysis.Data = value; }
        }
        /// <summary>Whether the surface condition is shown by itself</summary>
        public bool IsAutoRunSurfCondDisp
        {
            get { return CheckIsAutoRunSurfCondDisp.Data; }
            set { CheckIsAutoRunSurfCondDisp.Data = value; }
        }
    }

    /// <summary>
    /// Analysis data made from dual data
    /// </summary>
    public class DualCreateAnaDataCond
    {
        /// <summary>Whether contour data is made</summary>
        public CheckBool CheckIsCreateContData { get; } = new CheckBool(true);
        /// <summary>Whether surface data is made</summary>
        public CheckBool CheckIsCreateSurfData { get; } = new CheckBool(true);
        /// <summary>Whether surface data is made first</summary>
        public CheckBool CheckIsCreateSurfDataFirst { get; } = new CheckBool(false);

        /// <summary>Whether contour data is made</summary>
        public bool IsCreateContData
        {
            get { return CheckIsCreateContData.Data; }
            set { CheckIsCreateContData.Data = value; }
        }
        /// <summary>Whether surface data is made</summary>
        public bool IsCreateSurfData
        {
            get { return CheckIsCreateSurfData.Data; }
            set { CheckIsCreateSurfData.Data = value; }
        }
        /// <summary>Whether surface data is made first</summary>
        public bool IsCreateSurfDataFirst
        {
            get { return CheckIsCreateSurfDataFirst.Data; }
            set { CheckIsCreateSurfDataFirst.Data = value; }
        }
    }
}
