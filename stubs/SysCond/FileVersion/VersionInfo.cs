// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond.FileVersion
{
    /// <summary>
    /// A data version "major.minor[.build]". E_DocumentVersion value n stands for version 3.(n+1), after every version named as text (up to 2.x).
    /// </summary>
    [Serializable]
    public class VersionInfo
    {
        #region Field
        private readonly Version moVersion;
        #endregion

        #region Constructor
        /// <summary>The version sVersion ("1.100.0").</summary>
        public VersionInfo(string sVersion)
            : this(Version.Parse(sVersion))
        {
        }

        /// <summary>The version oVersion.</summary>
        public VersionInfo(Version oVersion)
        {
            moVersion = oVersion;
        }
        #endregion

        #region Method
        /// <summary>True when this version is older than the change eVersion.</summary>
        public bool IsOld(E_DocumentVersion eVersion)
        {
            return moVersion < Of(eVersion);
        }

        /// <summary>True when this version is older than sVersion.</summary>
        public bool IsOld(string sVersion)
        {
            return moVersion < Version.Parse(sVersion);
        }

        /// <summary>True when this version is sVersion.</summary>
        public bool IsEqual(string sVersion)
        {
            return moVersion == Version.Parse(sVersion);
        }

        /// <summary>A copy.</summary>
        public VersionInfo Clone()
        {
            return new VersionInfo(moVersion);
        }

        /// <summary>"major.minor[.build]".</summary>
        public override string ToString()
        {
            return moVersion.ToString();
        }

        /// <summary>The version that brought the change eVersion.</summary>
        internal static Version Of(E_DocumentVersion eVersion)
        {
            return new Version(3, (int)eVersion + 1);
        }
        #endregion
    }
}
