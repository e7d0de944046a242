// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.GeneralSetting
{
    /// <summary>
    /// Conditions handed to the general settings
    /// </summary>
    public static class GeneralSettingManager
    {
        /// <summary>Display items of dual contour data</summary>
        public static DisplayItemsGeneralInfo DualContDisplayCond { get; private set; }

        /// <summary>Keeps the display items of dual contour data</summary>
        public static void SetDualContDisplayCond(DisplayItemsGeneralInfo oInfo)
        {
            DualContDisplayCond = oInfo;
        }
    }
}
