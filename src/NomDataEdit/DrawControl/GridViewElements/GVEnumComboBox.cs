/*
 * Edits an enumeration value in a DataGridView cell through a drop-down list combo box that fills
 * the control. InitData gives the value object to the combo box and keeps the same object, which
 * the grid later reads back as the formatted value. Each ValueChanged from the combo box marks the
 * grid's current cell dirty, so the grid must have set EditingControlDataGridView before the user
 * changes the selection.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements
{
    public class GVEnumComboBox : UserControl, IDataGridViewEditingControl
    {
        public GVEnumComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called on every selection change; moDgv stays null until the grid assigns
        /// EditingControlDataGridView.
        /// </summary>
        private void cboValue_ValueChanged(object sender, EventArgs e)
        {
            moDgv.NotifyCurrentCellDirty(true);
        }

        public void InitData(ICheckEnum eValue)
        {
            cboValue.InitData(eValue);
            // The same object given to cboValue is kept here and returned as the formatted value.
            this.meValue = eValue;
        }

        #region IDataGridViewEditingControl

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.cboValue.Font = dataGridViewCellStyle.Font;
            // Pins MinimumSize to the current size, so later layout cannot shrink the control
            // below the size it has when the style is applied.
            this.MinimumSize = this.Size;
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return moDgv;
            }
            set
            {
                moDgv = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // Returns the value object itself rather than a display string; values assigned
                // through the setter are ignored.
                return meValue;
            }
            set
            {
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return miRow;
            }
            set
            {
                miRow = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return mtValueChanged;
            }
            set
            {
                mtValueChanged = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops modifiers, so Shift+Down or Ctrl+Up is kept as well; Up
            // and Down stay with the combo box to move the selection, and every other key,
            // including Left, Right, Tab and Enter, goes to the grid.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Down:
                case Keys.Up:
                    return true;
                default:
                    return false;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return this.Cursor;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region プライベートメンバ変数
        private int miRow;
        private DataGridView moDgv;
        private bool mtValueChanged;
        
        private Brasanor.Selrazo.Tims.SysCond.CheckValue.ICheckEnum meValue;
        #endregion

        private System.ComponentModel.IContainer components;
        private EnumEditComboBox cboValue;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Makes cboValue a fill-docked drop-down list and wires its ValueChanged to
        /// cboValue_ValueChanged here, so the dirty notification depends on the constructor calling
        /// this.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboValue = new EnumEditComboBox();
            this.SuspendLayout();
            // 
            // cboValue
            // 
            this.cboValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new System.Drawing.Point(0, 0);
            this.cboValue.Margin = new System.Windows.Forms.Padding(1);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(107, 20);
            this.cboValue.TabIndex = 0;
            this.cboValue.ValueChanged += new System.EventHandler(this.cboValue_ValueChanged);
            // 
            // GVEnumComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cboValue);
            this.MinimumSize = new System.Drawing.Size(0, 20);
            this.Name = "GVEnumComboBox";
            this.Size = new System.Drawing.Size(107, 20);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
