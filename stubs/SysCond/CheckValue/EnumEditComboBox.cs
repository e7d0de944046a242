// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// A combo box listing the values of an enum setting, with their resource texts; a choice is written to the setting.
    /// </summary>
    public class EnumEditComboBox : ComboBox
    {
        private ICheckEnum moCheck;

        /// <summary>Raised after a choice was written to the setting.</summary>
        public event EventHandler ValueChanged;

        /// <summary>Lists the values of oCheck's enum and selects its value.</summary>
        public void InitData(ICheckEnum oCheck)
        {
            moCheck = null;
            Items.Clear();
            foreach (object oValue in Enum.GetValues(oCheck.DataObject.GetType()))
            {
                EnumResKeyAttribute oAttribute = EnumResKeyAttribute.GetResKeyAttribute(oValue);
                Items.Add(new Item(oValue, oAttribute == null ? oValue.ToString() : ResManager.GetString(oAttribute.ResKey)));
            }
            SelectedIndex = Array.IndexOf(Enum.GetValues(oCheck.DataObject.GetType()), oCheck.DataObject);
            moCheck = oCheck;
        }

        /// <summary>Writes the chosen value to the setting.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (moCheck != null && SelectedItem != null)
            {
                moCheck.DataObject = ((Item)SelectedItem).Value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private sealed class Item
        {
            private readonly string msText;

            public Item(object oValue, string sText)
            {
                Value = oValue;
                msText = sText;
            }

            public object Value { get; }

            public override string ToString()
            {
                return msText;
            }
        }
    }
}
