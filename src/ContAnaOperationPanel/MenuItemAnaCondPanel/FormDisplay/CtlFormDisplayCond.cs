/*
 * Fills the display-condition grid by matching each row control in pnlFormDisplay to an index
 * through its Tag, then binding it to that index of the style condition list and of each per-row
 * flag list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay
{
    public partial class CtlFormDisplayCond : UserControl
    {
        public CtlFormDisplayCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 各データの表示条件を設定します。
        /// </summary>
        public void InitData(FormDisplayCond obj, List<CheckBool> oRectChecked, List<bool> oRectEnabled, List<CheckBool> oPolarChecked, List<bool> oPolarEnabled, List<bool> oRectVisible, List<bool> oPolarVisible)
        {
            int index;
            // Every child of pnlFormDisplay must be a CtlFormDataStyleCond, or the foreach cast
            // throws.
            foreach (CtlFormDataStyleCond ctl in pnlFormDisplay.Controls)
            {
                // Tags run from "0" to "10", so each list needs at least 11 entries; e.g. Tag "3"
                // reads FormDataStyleCondList[3] and oRectChecked[3].
                index = int.Parse(ctl.Tag.ToString());
                ctl.LabelResKey = FormDataResManager.GetFormDataResKey(index);
                ctl.InitData(((List<FormDataStyleCond>)obj.FormDataStyleCondList)[index], oRectChecked[index], oRectEnabled[index], oPolarChecked[index], oPolarEnabled[index], oRectVisible[index], oPolarVisible[index]);
            }
        }
    }
}
