/*
 * Lets the user pick a custom tolerance table from a dropdown and shows its name. The chosen index
 * is kept in the shared system condition. InitData restores it, and each later choice stores it,
 * refreshes the name and raises OnTableChanged. InitData must run before SelectedTable is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor.Common.TableSelector
{
    public partial class CtlCustom : UserControl
    {
        [Category("TimsEvent"), Description("本コントロールの普通公差テーブル選択が変更されたときに発生するイベントです。")]
        public event EventHandler OnTableChanged;

        private List<ToleranceTable> moTableList;

        internal ToleranceTable SelectedTable
        {
            get
            {
                // No selection (-1) and index 0 both give the first table in the list.
                if (this.cboIndex.SelectedIndex > 0)
                {
                    return (ToleranceTable)this.cboIndex.SelectedItem;
                }

                return moTableList[0];
            }
        }

        /// <summary>コンボボックスの初期化</summary>
        private bool mtComboBoxInitialized = false;

        public CtlCustom()
        {
            InitializeComponent();
        }

        internal void InitData(List<ToleranceTable> oTableList)
        {
            this.moTableList = oTableList;

            ListControlItemCollection oList = new ListControlItemCollection();
            foreach (var item in moTableList)
            {
                oList.Add(item);
            }

            this.cboIndex.ResKeyList(oList);
            // Set while the flag is still false on the first call, so the handler neither stores
            // the index back nor raises the event; on later calls the flag is already true.
            this.cboIndex.SelectedIndex = ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.CustomToleranceTableIndex;
            this.mtComboBoxInitialized = true;

            InitData();
        }

        private void InitData()
        {
            this.txtName.InitData(this.SelectedTable.CheckStringToleranceTableName);
        }

        /// <summary>
        /// 「公差テーブル」の入力欄の選択値が変更したときに発生するイベントです。
        /// </summary>
        private void cboIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.mtComboBoxInitialized == false) { return; }
            // Stored and refreshed before subscribers are told, so they read the new
            // SelectedTable.
            ContAnaSystemCond.GetInstance.ContAnaOptionSystemCond.CustomToleranceTableIndex = this.cboIndex.SelectedIndex;
            InitData();
            if (this.OnTableChanged != null) { OnTableChanged(sender, e); }
        }
    }
}
