/*
 * Builds a scrolling list of collation rows under a fixed column header. InitData keeps the
 * parameter dictionary and creates one row control for each entry that has a collation condition.
 * DisplayValue and BeforeREDisplay pass the call on to every row. BeforeREDisplay first rebuilds
 * the rows from the kept dictionary, so InitData must run before it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CalcCollationArray
{
    public partial class CtlCalcCollationArray : UserControl
    {
        /// <summary>
        /// Kept so BeforeREDisplay can rebuild the rows; it stays null until InitData runs.
        /// </summary>
        private Dictionary<E_ParameterType, ParameterValue> moParameterList;

        public CtlCalcCollationArray()
        {
            InitializeComponent();
        }

        public void InitData(Dictionary<E_ParameterType, ParameterValue> obj)
        {
            moParameterList = obj;
            // The control is hidden while the rows are rebuilt and shown again at the end, so a
            // half-built list is never displayed.
            this.Visible = false;

            // Disposing a control removes it from its parent, so old rows are disposed from the
            // last index down to keep the remaining indexes valid.
            for ( int i = pnlDataArray.Controls.Count - 1; 0 <= i; i-- )
            {
                pnlDataArray.Controls[ i ].Dispose();
            }
            pnlDataArray.Controls.Clear();
            List<Control> oList = new List<Control>();

            int iTabIndex = 0;
            foreach ( KeyValuePair<E_ParameterType, ParameterValue> item in moParameterList )
            {
                // Entries without a collation condition get no row.
                if ( item.Value.CalcCollationCond != null )
                {
                    // The factory picks the row's control type from the parameter value.
                    CtlCalcCollationBase oCalcCollationBase = CtlCalcCollationBase.DataControl( item.Value );
                    oCalcCollationBase.Dock = DockStyle.Top;
                    oCalcCollationBase.TabStop = true;
                    oCalcCollationBase.TabIndex = iTabIndex;
                    iTabIndex++;
                    oCalcCollationBase.InitData( item.Value );
                    oList.Add( oCalcCollationBase );
                }
            }

            // WinForms lays out later-added top-docked controls first, so adding in reverse puts
            // the first dictionary entry at the top and keeps the visual order matching the tab
            // order.
            for ( int i = oList.Count - 1; 0 <= i; i-- )
            {
                pnlDataArray.Controls.Add( oList[ i ] );
            }

            oList.Clear();

            this.Visible = true;
        }
        
        public void DisplayValue()
        {
            // InitData adds only CtlCalcCollationBase rows to this panel, so the cast holds for
            // every child.
            for ( int i = 0; i < pnlDataArray.Controls.Count; i++ )
            {
                ( pnlDataArray.Controls[ i ] as CtlCalcCollationBase ).DisplayValue();
            }
        }

        public void BeforeREDisplay()
        {
            this.InitData( moParameterList );

            for ( int i = 0; i < pnlDataArray.Controls.Count; i++ )
            {
                ( pnlDataArray.Controls[ i ] as CtlCalcCollationBase ).BeforeREDisplay();
            }
        }

        private void CtlCalcCollationArray_Resize(object sender, System.EventArgs e)
        {
            // When the panel shows a vertical scroll bar, the header gets 17 px of right padding
            // so its columns narrow along with the rows; otherwise the padding is removed.
            if ( !pnlDataArray.VerticalScroll.Visible )
            {
                tlpDataHeader.Padding = new Padding( 0, 0, 0, 0 );
            }
            else
            {
                tlpDataHeader.Padding = new Padding( 0, 0, 17, 0 );
            }
        }
    }
}
