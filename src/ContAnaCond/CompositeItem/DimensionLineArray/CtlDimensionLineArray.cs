/*
 * Lists one dimension-line row for each parameter that has a dimension-line condition, under a
 * fixed header of symbol and front and back addition marks. Rows are stacked by setting each row's
 * Top by hand rather than by docking. Unlike the collation list, the dictionary is not kept.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLine;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DimensionLineArray
{
    /// <summary>
    /// CtlDimensionLineArray
    /// </summary>
    public partial class CtlDimensionLineArray : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// CtlDimensionLineArray
        /// </summary>
        public CtlDimensionLineArray()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">パラメータ</param>
        public void InitData( Dictionary<E_ParameterType, ParameterValue> obj )
        {
            this.Visible = false;
            pnlDimensionLineCondArray.Controls.Clear();

            // This is a running Y offset where each row starts where the previous one ended; for
            // example, rows 30 px tall get tops of 0, 30 and 60.
            int iTop = 0;
            foreach ( KeyValuePair<E_ParameterType, ParameterValue> item in obj )
            {
                // Entries without a dimension-line condition are skipped and leave no gap.
                if ( item.Value.DimensionLineCond != null )
                {
                    CtlDimensionLineCond oCond = new CtlDimensionLineCond();
                    oCond.Top = iTop;
                    iTop += oCond.Height;
                    oCond.InitData( item.Value );
                    pnlDimensionLineCondArray.Controls.Add( oCond );
                }
            }

            this.Visible = true;
        }

        #endregion
    }
}
