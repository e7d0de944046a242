/*
 * Lets the user edit a bend coefficient and a robust coefficient that are held in a
 * RobustSplineCond object. InitData stores the condition and fills both numeric inputs from its
 * Check values. SetVisible hides the robust input unless the filter type is RSpline, and it
 * records that type. The reset button reads the recorded type. Edits in either input are raised to
 * outside listeners through ValueChanged.
 */
using System;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LambdaSFilterType;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RobustSpline
{
    public partial class CtlRobustSplineCond : UserControl, IMLangComponent
    {
		private RobustSplineCond moCond;
        private EventHandler OnVlaueChanged;
        /// <summary>
        /// Set only by SetVisible; the reset handler reads it to decide whether the robust
        /// coefficient is restored as well as the bend coefficient.
        /// </summary>
        private LambdaSFilterTypeCond.E_LambdaSFilterType moType;

        /// --------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// --------------------------------------------------
        public CtlRobustSplineCond()
        {
            InitializeComponent();
        }

        #region IMLangComponent メンバ
        public void LoadResource()
        {
            mLangButtonResetToDefault.LoadResource();
        }
        #endregion

		/// <summary>
		/// The stored condition is what the reset handler writes to, so this must run before the
		/// button can be clicked.
		/// </summary>
		public void InitData(RobustSplineCond oCond)
		{
			moCond = oCond;

            moInputRobustCoef.LabelResKey = "Res_RobustCoed";
            mLangInputBendCoef.LabelResKey = "Res_BandCoef";

			moInputRobustCoef.InitData(oCond.CheckRobustCoef);
			mLangInputBendCoef.InitData(oCond.CheckBendCoef);
		}

		/// <summary>
		/// ボタンクリックイベント
		/// </summary>
		private void mLangButtonResetToDefault_Click(object sender, EventArgs e)
		{
			moCond.BendCoef = moCond.BendCoef_Init;
			mLangInputBendCoef.InitData(moCond.CheckBendCoef);

            if (moType == LambdaSFilterTypeCond.E_LambdaSFilterType.RSpline)
            {
                moCond.RobustCoef = moCond.RobustCoef_Init;
                moInputRobustCoef.InitData(moCond.CheckRobustCoef);
            }
		}

        /// <summary>
        /// Only the robust coefficient input depends on the type; the bend input and reset button
        /// stay visible in both branches.
        /// </summary>
        public void SetVisible(LambdaSFilterTypeCond.E_LambdaSFilterType eType)
        {
            if (eType == LambdaSFilterTypeCond.E_LambdaSFilterType.RSpline)
            {
                mLangInputBendCoef.Visible = true;
                moInputRobustCoef.Visible = true;
                mLangButtonResetToDefault.Visible = true;
            }
            else
            {
                mLangInputBendCoef.Visible = true;
                moInputRobustCoef.Visible = false;
                mLangButtonResetToDefault.Visible = true;
            }
            this.moType = eType;
        }

        public event EventHandler ValueChanged
        {
            add { OnVlaueChanged += value; }
            remove { OnVlaueChanged -= value; }
        }

        /// <summary>
        /// Both coefficient inputs' TextChange events arrive here, and subscribers receive this
        /// control as sender rather than the inner input.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e) 
        {
            if (OnVlaueChanged != null)
            {
                OnVlaueChanged(this, EventArgs.Empty);
            }
        }

    }
}
