/*
 * Radio-button list for choosing the interpolation type, built on MLangRadioButtonListBase by
 * giving its constructor the E_InterpolationType enum type. SelectValue presents the base class's
 * untyped selection as that enum. It is hidden from the property grid and from designer
 * serialization, so designer-generated code never stores a value for it.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Interpolation
{
    /// <summary>
    /// 補間方法条件ラジオボタン用ユーザーコントロール
    /// </summary>
    public class CtlInterpolationRadioButton : MLangRadioButtonListBase
    {
        #region フィールド

        /// <summary>コンテナ</summary>
        private IContainer components;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlInterpolationRadioButton()
            : base(typeof(InterpolationCond.E_InterpolationType))
        {
            // コンポーネントの初期化
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示された値
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public InterpolationCond.E_InterpolationType SelectValue
        {
            // The selection is unboxed from the base value, so a null or unrelated value there
            // makes this cast throw.
            get { return (InterpolationCond.E_InterpolationType)this.SelectedValueBase; }
            // The enum is boxed and passed to the base, which keeps the actual selection state.
            set { this.SelectedValueBase = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this check normally skips
            // the dispose call.
            if (disposing && this.components != null)
            {
                // コンポーネントの解放
                this.components.Dispose();
            }
            // ベースクラス終了イベント呼び出し
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナで使用する初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // AutoScaleDimensions
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;

            // コントローラ名
            this.Name = "CtlInterpolationRadioButton";

            this.ResumeLayout(false);
        }


        #endregion
    }
}
