// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna;

namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// Angles: stored in radian, shown in degree (or degree, minute, second).
    /// </summary>
    public class UnitChangeContAngle : UnitChangeScale
    {
        private readonly bool mbDms;

        /// <summary>An angle unit change; bDms shows degree, minute, second.</summary>
        public UnitChangeContAngle(bool bDms)
            : base(UnitChangeFunction.RadianToDegree(1.0), UnitStringDefine.Degree83, 0)
        {
            mbDms = bDms;
        }

        /// <summary>True when shown as degree, minute, second.</summary>
        public override bool IsDms
        {
            get { return mbDms; }
        }

        /// <summary>The range setting of the shown angles.</summary>
        public AngleRangeVariable AngleRangeVariable { get; } = new AngleRangeVariable();
    }
}
