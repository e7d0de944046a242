// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Combo box choosing an enum setting among a limited list of values
    /// </summary>
    public class MLangEnumComboBoxDisplayLimitation : ComboBox
    {
        /// <summary>Setting edited</summary>
        private ICheckEnum moCheck;

        /// <summary>Shows the values and selects the setting's</summary>
        public void InitData(ICheckEnum oCheck, List<object> oValues)
        {
            moCheck = null;
            Items.Clear();
            foreach (object oValue in oValues) Items.Add(oValue);
            SelectedItem = oCheck.DataObject;
            moCheck = oCheck;
        }

        /// <summary>Writes the selected value into the setting</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (moCheck != null && SelectedItem != null) moCheck.DataObject = SelectedItem;
            base.OnSelectedIndexChanged(e);
        }
    }
}
