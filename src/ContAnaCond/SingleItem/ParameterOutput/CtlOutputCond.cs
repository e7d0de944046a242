/*
 * Edits the output settings of one ParameterValue in a single table row: symbol, name, display
 * flag, collation type, dimension-line visibility and dimension-line type. InitData stores the
 * parameter, binds each input to its OutputCond, and hides the collation or dimension-line inputs
 * when the parameter lacks the matching condition. DisplayEnabled enables the dimension-line type
 * combo only while the visibility box is checked and the collation type is not None. It runs again
 * after either input changes. Clearing collation to None also resets the dimension-line type to
 * MeasureValue.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterOutput
{
    /// <summary>
    /// 出力条件用コントロール
    /// </summary>
    public partial class CtlOutputCond : UserControl
    {
        /// <summary>
        /// This stays null until InitData runs. The collation handler reads it unconditionally, so
        /// InitData must come first.
        /// </summary>
        private ParameterValue moParameter;     // パラメータ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlOutputCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="oParameter">パラメータ</param>
        public void InitData( ParameterValue oParameter )
        {
            this.moParameter = oParameter;

            // The symbol text comes from the parameter's resource key, not from the label's
            // designer text.
            lblSymbol.ResKey = oParameter.ResKey;
            txtParameterName.InitData( oParameter.OutputCond.CheckParameterName );
            chkDisplayFlag.InitData( oParameter.OutputCond.CheckDisplayFlag );

            // A hidden combo is not bound here. Only parameters that carry the matching condition
            // can edit that part of OutputCond.
            if ( oParameter.CalcCollationCond != null )
            {
                cboCollationType.InitData( oParameter.OutputCond.CheckCollationType );
            }
            else
            {
                cboCollationType.Visible = false;
            }
            if ( oParameter.DimensionLineCond != null )
            {
                chkDimensionLineVisibled.InitData( oParameter.OutputCond.CheckDimensionLineVisibled );
                cboDimensionLineType.InitData( oParameter.OutputCond.CheckDimensionLineType );
            }
            else
            {
                chkDimensionLineVisibled.Visible = false;
                cboDimensionLineType.Visible = false;
            }

            // This runs after all binding, so the combo's enabled state matches the loaded values
            // from the start.
            DisplayEnabled();
        }
        /// <summary>
        /// 寸法線コンボボックス活性制御
        /// </summary>
        private void DisplayEnabled()
        {
            // Checked and None gives disabled. Checked with any other collation type gives
            // enabled. Unchecked always gives disabled.
            if ( chkDimensionLineVisibled.Checked == true )
            {
                // The collation type is read from OutputCond, not from the combo, so the result
                // follows the combo only once its selection has reached the model.
                if ( E_CollationType.None == moParameter.OutputCond.CollationType )
                {
                    cboDimensionLineType.Enabled = false;
                }
                else
                {
                    cboDimensionLineType.Enabled = true;
                }
            }
            else
            {
                cboDimensionLineType.Enabled = false;
            }
        }

        /// <summary>
        /// 出力照合コンボボックスが変更されたら
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータを含む EventArgs</param>
        private void cboCollationType_SelectedIndexChanged( object sender, EventArgs e )
        {
            DisplayEnabled();

            // 照合タイプ：照合なしの場合、
            // 寸法線タイプ：寸法値とする
            if ( E_CollationType.None == moParameter.OutputCond.CollationType )
            {
                // The model is changed directly, so the combo is bound again to show MeasureValue.
                moParameter.OutputCond.DimensionLineType = E_DimensionLineType.MeasureValue;
                cboDimensionLineType.InitData( moParameter.OutputCond.CheckDimensionLineType );
            }
        }

        /// <summary>
        /// 寸法線表示チェックボックスCheckedChangedイベント
        /// </summary>
        private void chkDimensionLineVisibled_CheckedChanged( object sender, EventArgs e )
        {
            DisplayEnabled();
        }

    }
}
