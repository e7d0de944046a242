// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.ResourceKeyConst
{
    /// <summary>
    /// Resource keys of common texts; each key is its own name.
    /// </summary>
    public static class ResourceKeys
    {
        /// <summary>Resource key Res_Angle.</summary>
        public static string Res_Angle => nameof(Res_Angle);

        /// <summary>Resource key Res_Interpolation.</summary>
        public static string Res_Interpolation => nameof(Res_Interpolation);

        /// <summary>Resource key Res_Rectangle.</summary>
        public static string Res_Rectangle => nameof(Res_Rectangle);

        /// <summary>Resource key Res_ThinOut.</summary>
        public static string Res_ThinOut => nameof(Res_ThinOut);

        /// <summary>Resource key Res_X.</summary>
        public static string Res_X => nameof(Res_X);

        /// <summary>Resource key Res_XZType.</summary>
        public static string Res_XZType => nameof(Res_XZType);

        /// <summary>Resource key Res_Z.</summary>
        public static string Res_Z => nameof(Res_Z);
    }
}
