/*
 * Edits the X- and Z-axis direction offsets of a rotation condition: InitData copies a
 * RotationXZValueSetCond's values into two double-input label controls, and a text change in
 * either one calls the parameterless OnUpdateCondition.
 */
using System;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    public partial class CtlRotationXZValueSetCondView : ContAnaFrame.Conditionview.CtlConditionview
    {
        #region <<< Constructors >>>
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlRotationXZValueSetCondView()
        {
            InitializeComponent();
        }
        #endregion
        #region <<< Public method >>>
        /// <summary>
        /// 条件値をコントロールにセットする
        /// </summary>
        /// <param name="obj">条件値</param>
        public void InitData(RotationXZValueSetCond obj)
        {
            // obj is dereferenced without a check, so it must not be null.
            this.ctlXValue.InitData(obj.CheckXValue);
            this.ctlZValue.InitData(obj.CheckZValue);
        }
        #endregion
        #region <<< Controlイベント >>>

        /// <summary>
        /// Both inputs' TextChange events are wired here in InitializeComponent.
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            OnUpdateCondition();
        }
        #endregion
    }
}
