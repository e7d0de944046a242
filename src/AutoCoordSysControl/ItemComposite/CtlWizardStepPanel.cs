/*
 * A vertical step panel with three button-style radio buttons, separated by step images, for
 * choosing among basis point, basis line and best fit. Each button's Tag holds its step enum, and
 * SelectedValue reads or checks a button by that value. A user click goes through
 * RadioButton_Click, which compares the checked step with the one stored in moCheckEnum, stores a
 * change and raises OnSelectStepClick unless the SelectedValue setter caused it. Until InitData
 * creates moCheckEnum, every checked click raises the event without comparing. The checked button
 * is tinted AliceBlue and the others use the control color.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.Properties;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl.ItemComposite
{
    /// <summary>
    /// ウィザードステップパネル UIコントロール用
    /// </summary>
    /// <remarks></remarks>
    internal class CtlWizardStepPanel : UserControl
    {

        #region " Private Member "

        /// <summary> 現在値(列挙値)を格納するCheckEnumオブジェクト </summary>
        /// <remarks></remarks>
        private ICheckEnum moCheckEnum = null;

        /// <summary> ボタンのクリックイベント中かどうか </summary>
        /// <remarks></remarks>
        private bool mtSelectStepClick = false;

        #endregion

        #region " Constructors "

        /// <summary>
        /// コンストラクタ　デフォルトパフォーマンス
        /// </summary>
        /// <remarks></remarks>
        public CtlWizardStepPanel()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // Every lookup and cast below depends on these Tags, so a button added to flpWizard
            // needs an enum Tag as well.
            rdbBasisPointAdjust.Tag = E_AutoCoordSysControlWizardStep.BasisPoint;
            rdbBasisLineAdjust.Tag = E_AutoCoordSysControlWizardStep.BasisLine;
            rdbFitting.Tag = E_AutoCoordSysControlWizardStep.BestFit;

        }

        #endregion

        #region " Event Definition "

        /// <summary> ウィザードステップ選択時に発生するイベント </summary>
        /// <remarks></remarks>
        internal event System.EventHandler OnSelectStepClick;

        #endregion

        #region " Property "

        /// <summary>
        /// 選択されている情報を取得・設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        internal int SelectedValue
        {
            get
            {
                // When no button is checked, the getter returns 0 instead of a step value.
                if (SelectedValueEnumName != null)
                {
                    return (int)SelectedValueEnumName;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The PictureBoxes in the panel fail the as-cast and are skipped, so only the
                // three buttons are compared.
                foreach (Control ctl in flpWizard.Controls)
                {
                    MLangRadioButton obj = ctl as MLangRadioButton;
                    if (obj != null)
                    {
                        int intEnumValue = (int)obj.Tag;
                        if (intEnumValue.Equals(value))
                        {
                            obj.Checked = true;
                            //基準点⇒基準線⇒Fittingの順に実行する
                            //プログラムで選択しているボタンはクリックされたときの処理を行わないようにする
                            mtSelectStepClick = true;
                            obj.Select();
                            mtSelectStepClick = false;
                            // A match returns here, so ChangeBackColor below runs only when no Tag
                            // equals value, after every button has been unchecked.
                            return;
                        }
                        else
                        {
                            obj.Checked = false;
                        }
                    }
                }
                ChangeBackColor();
            }
        }

        /// <summary>
        /// 選択されている内容の列挙体名を取得
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        private object SelectedValueEnumName
        {
            get
            {
                // Buttons are scanned in layout order and the first checked one wins; the result
                // is its boxed enum Tag, or null when none is checked.
                foreach (Control ctl in flpWizard.Controls)
                {
                    MLangRadioButton obj = ctl as MLangRadioButton;
                    if (obj != null && obj.Checked)
                    {
                        return obj.Tag;
                    }
                }
                return null;
            }
        }

        #endregion

        #region " Public Method "

        /// <summary>
        /// 初期化
        /// </summary>
        /// <remarks></remarks>
        internal void InitData()
        {
            //強制的に基準点作成にする
            moCheckEnum = new CheckEnum<E_AutoCoordSysControlWizardStep>(E_AutoCoordSysControlWizardStep.BasisPoint);
            // Tints follow the buttons' current Checked states, because InitData itself checks no
            // button.
            ChangeBackColor();
        }

        #endregion

        #region " Private Method "

        /// <summary>
        /// 選択している内容の背景色を薄い青に変更し、それ以外は標準に戻す
        /// </summary>
        /// <remarks></remarks>
        private void ChangeBackColor()
        {
            foreach (Control ctl in flpWizard.Controls)
            {
                MLangRadioButton obj = ctl as MLangRadioButton;
                if (obj != null)
                {
                    if (obj.Checked)
                    {
                        obj.BackColor = Color.AliceBlue;
                    }
                    else
                    {
                        obj.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        #endregion

        #region " EventHandler "
        /// <summary>
        ///ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks></remarks>
        private void RadioButton_Click(object sender, System.EventArgs e)
        {
            //チェック状態であり、かつ、現在値(EnumName)と異なるならば更新し、
            //イベントを発生させる
            MLangRadioButton obj = (MLangRadioButton)sender;
            // An unchecked sender is ignored entirely: nothing is stored, no event is raised and
            // the tints are not refreshed.
            if (obj.Checked)
            {
                if (moCheckEnum != null)
                {
                    // For example, if BasisPoint is stored and the user clicks BasisLine, the
                    // values differ, so the line below stores the BasisLine Tag and the event can
                    // fire. Clicking BasisPoint again only refreshes the tints.
                    if ((E_AutoCoordSysControlWizardStep)moCheckEnum.DataObject == (E_AutoCoordSysControlWizardStep)SelectedValue)
                    {
                        ChangeBackColor();
                        return;
                        //値に変化がなければ、下記の処理をスキップ
                    }
                    else
                    {
                        moCheckEnum.DataObject = SelectedValueEnumName;
                    }
                }
                // When this click comes from Select() in the SelectedValue setter, the new value
                // is still stored above, but no event is raised.
                if (!mtSelectStepClick)
                {
                    if (OnSelectStepClick != null)
                    {
                        OnSelectStepClick(this, e);
                    }
                }
                ChangeBackColor();
            }
        }

        #endregion

        #region " Designer "

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flpWizard;
        private MLangRadioButton rdbBasisPointAdjust;
        private MLangRadioButton rdbBasisLineAdjust;
        private MLangRadioButton rdbFitting;
        private PictureBox picFirstStep;
        private PictureBox picSecondStep;

        /// <summary>
        /// Only the designer container is disposed here; the child controls are released by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in which flpWizard.Controls is filled (button, picture, button, picture,
        /// button) sets both the top-down layout and the scan order used by the loops above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlWizardStepPanel));
            this.flpWizard = new FlowLayoutPanel();
            this.rdbBasisPointAdjust = new MLangRadioButton();
            this.picFirstStep = new PictureBox();
            this.rdbBasisLineAdjust = new MLangRadioButton();
            this.picSecondStep = new PictureBox();
            this.rdbFitting = new MLangRadioButton();
            this.flpWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFirstStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSecondStep)).BeginInit();
            this.SuspendLayout();
            //
            // flpWizard
            //
            this.flpWizard.BackColor = SystemColors.Window;
            this.flpWizard.Controls.Add(this.rdbBasisPointAdjust);
            this.flpWizard.Controls.Add(this.picFirstStep);
            this.flpWizard.Controls.Add(this.rdbBasisLineAdjust);
            this.flpWizard.Controls.Add(this.picSecondStep);
            this.flpWizard.Controls.Add(this.rdbFitting);
            this.flpWizard.Dock = DockStyle.Fill;
            this.flpWizard.FlowDirection = FlowDirection.TopDown;
            this.flpWizard.Location = new Point(0, 0);
            this.flpWizard.Name = "flpWizard";
            this.flpWizard.Size = new Size(120, 324);
            this.flpWizard.TabIndex = 0;
            this.flpWizard.TabStop = true;
            //
            // rdbBasisPointAdjust
            //
            this.rdbBasisPointAdjust.Appearance = Appearance.Button;
            this.rdbBasisPointAdjust.AutoEllipsis = true;
            this.rdbBasisPointAdjust.BackColor = SystemColors.Control;
            this.rdbBasisPointAdjust.Image = (Image)resources.GetObject("rdbBasisPointAdjust.Image");
            this.rdbBasisPointAdjust.ImageAlign = ContentAlignment.TopCenter;
            this.rdbBasisPointAdjust.Location = new Point(3, 3);
            this.rdbBasisPointAdjust.Name = "rdbBasisPointAdjust";
            this.rdbBasisPointAdjust.ResKey = "Res_BasisPointAdjust";
            this.rdbBasisPointAdjust.Size = new Size(112, 60);
            this.rdbBasisPointAdjust.TabIndex = 0;
            this.rdbBasisPointAdjust.TabStop = true;
            this.rdbBasisPointAdjust.Text = "基準点重ね合せ";
            this.rdbBasisPointAdjust.TextAlign = ContentAlignment.BottomCenter;
            this.rdbBasisPointAdjust.UseVisualStyleBackColor = false;
            this.rdbBasisPointAdjust.Click += new System.EventHandler(this.RadioButton_Click);
            //
            // picFirstStep
            //
            this.picFirstStep.Dock = DockStyle.Top;
            this.picFirstStep.Image = Resources.MarkWizardStep;
            this.picFirstStep.Location = new Point(3, 69);
            this.picFirstStep.Name = "picFirstStep";
            this.picFirstStep.Size = new Size(112, 32);
            this.picFirstStep.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picFirstStep.TabIndex = 3;
            this.picFirstStep.TabStop = false;
            //
            // rdbBasisLineAdjust
            //
            this.rdbBasisLineAdjust.Appearance = Appearance.Button;
            this.rdbBasisLineAdjust.AutoEllipsis = true;
            this.rdbBasisLineAdjust.BackColor = SystemColors.Control;
            this.rdbBasisLineAdjust.Dock = DockStyle.Top;
            this.rdbBasisLineAdjust.Image = (Image)resources.GetObject("rdbBasisLineAdjust.Image");
            this.rdbBasisLineAdjust.ImageAlign = ContentAlignment.TopCenter;
            this.rdbBasisLineAdjust.Location = new Point(3, 107);
            this.rdbBasisLineAdjust.Name = "rdbBasisLineAdjust";
            this.rdbBasisLineAdjust.ResKey = "Res_BasisLineAdjust";
            this.rdbBasisLineAdjust.Size = new Size(112, 60);
            this.rdbBasisLineAdjust.TabIndex = 1;
            this.rdbBasisLineAdjust.TabStop = true;
            this.rdbBasisLineAdjust.Text = "基準線傾き合せ";
            this.rdbBasisLineAdjust.TextAlign = ContentAlignment.BottomCenter;
            this.rdbBasisLineAdjust.UseVisualStyleBackColor = false;
            this.rdbBasisLineAdjust.Click += new System.EventHandler(this.RadioButton_Click);
            //
            // picSecondStep
            //
            this.picSecondStep.Dock = DockStyle.Fill;
            this.picSecondStep.Image = Resources.MarkWizardStep;
            this.picSecondStep.Location = new Point(3, 173);
            this.picSecondStep.Name = "picSecondStep";
            this.picSecondStep.Size = new Size(112, 32);
            this.picSecondStep.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picSecondStep.TabIndex = 4;
            this.picSecondStep.TabStop = false;
            //
            // rdbFitting
            //
            this.rdbFitting.Appearance = Appearance.Button;
            this.rdbFitting.AutoEllipsis = true;
            this.rdbFitting.BackColor = SystemColors.Control;
            this.rdbFitting.Dock = DockStyle.Top;
            this.rdbFitting.Image = (Image)resources.GetObject("rdbFitting.Image");
            this.rdbFitting.ImageAlign = ContentAlignment.TopCenter;
            this.rdbFitting.Location = new Point(3, 211);
            this.rdbFitting.Name = "rdbFitting";
            this.rdbFitting.ResKey = "Res_Fitting";
            this.rdbFitting.Size = new Size(112, 60);
            this.rdbFitting.TabIndex = 2;
            this.rdbFitting.TabStop = true;
            this.rdbFitting.Text = "ベストフィット";
            this.rdbFitting.TextAlign = ContentAlignment.BottomCenter;
            this.rdbFitting.UseVisualStyleBackColor = false;
            this.rdbFitting.Click += new System.EventHandler(this.RadioButton_Click);
            //
            // CtlWizardStepPanel
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.flpWizard);
            this.Name = "CtlWizardStepPanel";
            this.Size = new Size(120, 324);
            this.flpWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFirstStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSecondStep)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
