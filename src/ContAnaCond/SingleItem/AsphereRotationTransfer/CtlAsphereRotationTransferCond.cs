/*
 * Shows one editable value, the settling-judge angle of an AsphereRotationTransferCond, inside a
 * group box that fills the control.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereRotationTransfer
{
    /// <summary>
    /// 回転移動コンポーネントクラス
    /// </summary>
    public partial class CtlAsphereRotationTransferCond : UserControl
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlAsphereRotationTransferCond()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">回転移動条件クラス</param>
        public void InitData(AsphereRotationTransferCond obj)
        {
            // Binds the input to obj.CheckJudgeAngle. Because obj is dereferenced without a check,
            // passing null throws.
            this.ctlInputDoubleSettlingJudgeAngle.InitData(obj.CheckJudgeAngle);
        }

    }
}
