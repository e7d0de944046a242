/*
 * Shows a line-point coordinate condition in a form control and reports edits back. InitData
 * stores the condition. It loads the value editor with the condition's X or Z check value, chosen
 * by its coordinate type, and passes the check type to a radio-button control. Changing the radio
 * selection swaps which of the two values the editor shows. Both a radio change and a text change
 * in the editor end in the base class's parameterless OnUpdateCondition.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointCoordinate;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.LinePoint
{
    public class CtlLinePointCoordinateCondview : CtlConditionview
    {
        // 直線点座標条件
        private LinePointCoordinateCond moLinePointCoordinateCond;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlLinePointCoordinateCondview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 条件内容を表示する。
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(LinePointCoordinateCond obj)
        {
            // Set before SetCoordinateValue runs, because that method reads the X and Z values
            // from this field; a radio change before InitData would find it unset.
            this.moLinePointCoordinateCond = obj;

            SetCoordinateValue(obj.PointCoordinateCond.Type);

            ctlPointCoordinateRadioButton.InitData(obj.PointCoordinateCond.CheckType);
        }

        /// <summary>
        /// 表示された条件内容を読みこむ。
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e)
        {
            // Shared by editor text changes and by radio changes.
            OnUpdateCondition();
        }

        private void ctlPointCoordinateRadioButton_SelectedChanged(object sender, EventArgs e)
        {
            var ctl = (CtlPointCoordinateRadioButton)sender;

            // Only the editor's shown value is switched here, from the radio control's current
            // selection.
            SetCoordinateValue(ctl.SelectValue);
            
            OnUpdateCondition(this, e);
        }

        private void SetCoordinateValue(PointCoordinateCond.E_CoordinateType selectValue)
        {
            // Any value other than X, not just Z, falls to the Z branch.
            if (selectValue == PointCoordinateCond.E_CoordinateType.X)
            {
                // 座標X
                ctlCoordinateValue.InitData(this.moLinePointCoordinateCond.CheckXValue);
            }
            else
            {
                // 座標Z値
                ctlCoordinateValue.InitData(this.moLinePointCoordinateCond.CheckZValue);
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// コンポーネントの破棄状態を伝えます。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCoordinateValue = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
            this.ctlPointCoordinateRadioButton = new CtlPointCoordinateRadioButton();
            this.SuspendLayout();
            // 
            // ctlCoordinateValue
            // 
            this.ctlCoordinateValue.CalculatorResKey = "Res_CoordinateValue";
            this.ctlCoordinateValue.LabelResKey = "Res_CoordinateValue";
            this.ctlCoordinateValue.LabelText = "**[1]Res_CoordinateValue**";
            this.ctlCoordinateValue.Location = new System.Drawing.Point(3, 3);
            this.ctlCoordinateValue.MinimumSize = new System.Drawing.Size(0, 34);
            this.ctlCoordinateValue.Name = "ctlCoordinateValue";
            this.ctlCoordinateValue.Size = new System.Drawing.Size(144, 34);
            this.ctlCoordinateValue.TabIndex = 0;
            this.ctlCoordinateValue.TextChange += new System.EventHandler<EventArgs>(this.OnUpdateCondition);
            // 
            // ctlPointCoordinateRadioButton
            // 
            this.ctlPointCoordinateRadioButton.Location = new System.Drawing.Point(3, 43);
            this.ctlPointCoordinateRadioButton.Name = "ctlPointCoordinateRadioButton";
            this.ctlPointCoordinateRadioButton.Size = new System.Drawing.Size(144, 84);
            this.ctlPointCoordinateRadioButton.TabIndex = 1;
            this.ctlPointCoordinateRadioButton.SelectedChanged += new System.EventHandler(ctlPointCoordinateRadioButton_SelectedChanged);
            // 
            // CtlLinePointCoordinateCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlPointCoordinateRadioButton);
            this.Controls.Add(this.ctlCoordinateValue);
            this.Name = "CtlLinePointCoordinateCondview";
            this.ResumeLayout(false);
        }
        #endregion

        #region メンバ
        private IContainer components;
        /// <summary>
        /// One editor is reused for both the X and the Z value.
        /// </summary>
        private SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlCoordinateValue;
        private CtlPointCoordinateRadioButton ctlPointCoordinateRadioButton;

        #endregion
    }
}
