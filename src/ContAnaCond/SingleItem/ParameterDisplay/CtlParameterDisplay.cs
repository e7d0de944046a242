/*
 * Shows one parameter's display setting as a row with a symbol label and a visibility check box.
 * Two InitData overloads fill this row: both set the label's resource key, but the check box binds
 * to OutputCond.CheckDisplayFlag for a ParameterValue and to CheckVisible for a
 * ParameterCollationValue.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParameterDisplay
{
    /// <summary>
    /// パラメータ表示設定単一項目ユーザコントロールクラス
    /// </summary>
    public partial class CtlParameterDisplay : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlParameterDisplay()
        {
            // Creates the label and check box that both InitData overloads write to.
            InitializeComponent();
        }

        /// <summary>
        /// パラメータからコントロールへの初期化処理
        /// </summary>
        /// <param name="oParameter">パラメータ</param>
        public void InitData(ParameterValue oParameter)
        {
            lblSymbol.ResKey = oParameter.ResKey;
            // Reads through OutputCond, so a null OutputCond throws after the label key is already
            // set.
            chkParameterVisibled.InitData(oParameter.OutputCond.CheckDisplayFlag);
        }

        /// <summary>
        /// 照合パラメータからコントロールへの初期化処理
        /// </summary>
        /// <param name="oParameter">照合パラメータ</param>
        public void InitData(ParameterCollationValue oParameter)
        {
            lblSymbol.ResKey = oParameter.ResKey;
            chkParameterVisibled.InitData(oParameter.CheckVisible);
        }
    }
}
