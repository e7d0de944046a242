/*
 * Shows one editable value, the settling-judge length of an AsphereParallelTransferCond, inside a
 * group box that fills the control.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereParallelTransfer
{
    /// <summary>
    /// 平行移動コンポーネントクラス
    /// </summary>
    public partial class CtlAsphereParallelTransferCond : UserControl
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlAsphereParallelTransferCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データ初期化処理
        /// </summary>
        /// <param name="obj">平行移動条件クラス</param>
        public void InitData(AsphereParallelTransferCond obj)
        {
            // Binds the input to obj.CheckJudgeLength. Because obj is dereferenced without a
            // check, passing null throws.
            this.ctlInputDoubleSettlingJudgeLength.InitData(obj.CheckJudgeLength);
        }
    }
}
