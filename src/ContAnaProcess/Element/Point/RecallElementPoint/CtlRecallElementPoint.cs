/*
 * A WinForms user control that edits one axis of a recall point. It shows a source coordinate and
 * a registered coordinate derived from it, plus a conversion-type combo and an offset input.
 * InitData must be called first: it stores the condition and the two coordinate values and binds
 * them to the inputs. SetCoordinateCalue then recomputes the registered coordinate from the
 * selected type, and ChangeVisible shows the offset input only when that type needs it. Changing
 * the offset text or the selected type raises UpdateConditionEvent so the owner can react.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.RecallElementPoint
{
    public partial class CtlRecallElementPoint : UserControl
    {
        /// <summary>
        /// Raised with this control as sender and empty arguments; the owner decides what to
        /// recompute.
        /// </summary>
        public event EventHandler<EventArgs> UpdateConditionEvent;
        private RecallElementPointAxisCond moRecallElementPointAxisCond;
        private CheckDoubleContAna moCoordinate;
        private CheckDoubleContAna moRegCoordinate;

        public CtlRecallElementPoint()
        {
            InitializeComponent();
        }

        #region "Method"
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // The null check prevents an exception when no handler is attached.
            if (UpdateConditionEvent != null)
                UpdateConditionEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 上位関数
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oCond"></param>
        internal void InitData(RecallElementPointAxisCond oCond, CheckDoubleContAna dCoordinate, CheckDoubleContAna dRegCoordinate)
        {
            // Must run before ChangeVisible, which reads this field and would throw a
            // NullReferenceException if it were still null.
            moRecallElementPointAxisCond = oCond;
            moCoordinate = dCoordinate;
            moRegCoordinate = dRegCoordinate;

            this.txtCoordinate.InitData(moCoordinate);
            this.txtRegistCoordinate.InitData(moRegCoordinate);
            this.cmbRecallElementPointType.InitData(moRecallElementPointAxisCond.CheckRecallElementPointType);
            this.txtOffsetValue.InitData(moRecallElementPointAxisCond.CheckOffsetValue);
        }
        /// <summary>
        /// 再生点により座標を置き換える
        /// </summary>
        internal void SetCoordinateCalue(CheckDoubleContAna oCoordinate, CheckDoubleContAna dRegCoordinate)
        {
            moCoordinate = oCoordinate;
            moRegCoordinate = dRegCoordinate;
            // Uses the combo's current selection, not the stored condition, so the user's latest
            // choice drives the result.
            E_RecallElementPointType reps = (E_RecallElementPointType)this.cmbRecallElementPointType.SelectedValue;
            this.txtCoordinate.InitData(moCoordinate);
            switch (reps)
            {
                case E_RecallElementPointType.Reverse:
                    // Reverse negates the value, e.g. 12.5 becomes -12.5.
                    moRegCoordinate.Data = moCoordinate.Data * -1;
                    break;

                case E_RecallElementPointType.Nothing:
                    moRegCoordinate.Data = moCoordinate.Data;
                    break;

                case E_RecallElementPointType.Offset:
                    // Offset adds the offset input's current value, e.g. 10.0 with an offset of
                    // 2.5 gives 12.5.
                    moRegCoordinate.Data = moCoordinate.Data + this.txtOffsetValue.GetData.Data;
                    break;

                default:
                    throw new ArgumentException("E_RecallElementPointType is illegal");
            }
            // Rebinds after Data is written so the disabled box shows the new value.
            this.txtRegistCoordinate.InitData(moRegCoordinate);
        }
        /// <summary>
        /// txtOffsetValueの表示非表示を変更
        /// </summary>
        internal void ChangeVisible()
        {
            switch (moRecallElementPointAxisCond.RecallElementPointType)
            {
                case E_RecallElementPointType.Nothing:
                    this.txtOffsetValue.Visible = false;
                    break;
                case E_RecallElementPointType.Reverse:
                    this.txtOffsetValue.Visible = false;
                    break;
                // Only Offset uses the offset value in SetCoordinateCalue, so the input is hidden
                // for the other types.
                case E_RecallElementPointType.Offset:
                    this.txtOffsetValue.Visible = true;
                    break;
                default:
                    throw new ArgumentException("E_RecallElementPointType is illegal");
            }
        }
        #endregion
    }
}
