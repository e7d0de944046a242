// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.SysCond.IniFileVersion
{
    /// <summary>
    /// What a settings file was written with: the version-up functions already in it and the measuring options then on.
    /// </summary>
    [Serializable]
    public class IniFileVersionCond
    {
        /// <summary>Version-up functions the file already has.</summary>
        public List<E_VersionUpFunction> Functions { get; set; } = new List<E_VersionUpFunction>();

        /// <summary>Measuring options on when the file was written.</summary>
        public List<E_Option_Measure> MeasureOptions { get; set; } = new List<E_Option_Measure>();

        /// <summary>True when the file predates eFunction and needs its update.</summary>
        public bool IsUpdate(E_VersionUpFunction eFunction)
        {
            return !Functions.Contains(eFunction);
        }

        /// <summary>True when the option eOption is on now but was not then, or the other way round.</summary>
        public bool IsOptionChange(E_Option_Measure eOption)
        {
            return OptionManager.IsMeasure(eOption) != MeasureOptions.Contains(eOption);
        }

        /// <summary>What this program writes: every function, the options on now.</summary>
        internal static IniFileVersionCond Current()
        {
            IniFileVersionCond oCond = new IniFileVersionCond();
            oCond.Functions.AddRange((E_VersionUpFunction[])Enum.GetValues(typeof(E_VersionUpFunction)));
            oCond.MeasureOptions.AddRange(Array.FindAll((E_Option_Measure[])Enum.GetValues(typeof(E_Option_Measure)), OptionManager.IsMeasure));
            return oCond;
        }
    }
}
