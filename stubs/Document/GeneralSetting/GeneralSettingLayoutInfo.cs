// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.LayoutReflection;

namespace Brasanor.Selrazo.Tims.Document.GeneralSetting
{
    /// <summary>
    /// Layout applied to new analysis data
    /// </summary>
    public class GeneralSettingLayoutInfo
    {
        /// <summary>Whether a layout is applied</summary>
        public bool IsSelectedLayout { get; set; }
        /// <summary>Layout file</summary>
        public LayoutItemCond DefaultLayoutItem { get; set; } = new LayoutItemCond();

        /// <summary>Copies another setting</summary>
        public void Copy(GeneralSettingLayoutInfo oSource)
        {
            IsSelectedLayout = oSource.IsSelectedLayout;
            DefaultLayoutItem.Copy(oSource.DefaultLayoutItem);
        }

        /// <summary>Copy</summary>
        public GeneralSettingLayoutInfo Clone()
        {
            GeneralSettingLayoutInfo oClone = new GeneralSettingLayoutInfo();
            oClone.Copy(this);
            return oClone;
        }
    }
}
