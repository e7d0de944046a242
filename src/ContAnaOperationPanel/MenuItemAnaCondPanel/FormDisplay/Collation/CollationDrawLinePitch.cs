/*
 * Provides a drop-down for choosing the contour collation draw line pitch. Each
 * E_CollationDrawLinePitch member can carry a CollationDrawLinePitchAttribute holding a UM value.
 * The attribute's static helpers look that value up by reflection and format it as millimetre text
 * for display. InitData fills the combo box with the pitches the collation condition accepts for
 * the given point count, keeps a parallel list of the enum values, and selects the condition's
 * current pitch. After that, every selection change writes the chosen pitch back into the
 * condition's CheckEnum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation
{
    /// <summary>
    /// 輪郭照合描画線ピッチ属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    sealed class CollationDrawLinePitchAttribute : Attribute
    {
        /// <summary>
        /// UMの値
        /// </summary>
        private readonly double mdUmValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dUmValue"></param>
        public CollationDrawLinePitchAttribute(double dUmValue)
        {
            this.mdUmValue = dUmValue;
        }

        /// <summary>
        /// UMの値
        /// </summary>
        private double UmValue
        {
            get
            {
                return this.mdUmValue;
            }
        }

        /// <summary>
        /// 文字列確認
        /// </summary>
        /// <param name="value">確認対象</param>
        /// <returns>文字列</returns>
        internal static string StringMM(object value)
        {
            // The UM value is converted with UMToMM, and any "." in its text is replaced by the
            // current decimal separator. For example, 0.5 shown as "0.5" becomes "0,5mm" when that
            // separator is a comma.
            double dValue = UnitChangeFunction.UMToMM(GetData(value).UmValue);
            string text = dValue.ToString().Replace(".", DecimalSeparator.CurrentDecimalSeparator);

            return text + "mm";
        }

        /// <summary>
        /// UMの値確認
        /// </summary>
        /// <param name="value">確認対象</param>
        /// <returns>UMの値</returns>
        internal static double GetUmValue(object value)
        {
            return GetData(value).UmValue;
        }
        
        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="value">データ</param>
        /// <returns>データ</returns>
        public static CollationDrawLinePitchAttribute GetData(object value)
        {
            Type t = value.GetType();

            if (t == null)
            {
                return null;
            }

            if (!t.IsEnum)
            {
                return null;
            }

            // The member's field is found by its name so its attributes can be read, and the first
            // CollationDrawLinePitchAttribute found on it is returned.
            System.Reflection.FieldInfo info = t.GetField(Enum.GetName(t, value));
            object[] customAttributes = info.GetCustomAttributes(typeof(CollationDrawLinePitchAttribute), false);
            // A member without the attribute gives null, as does a value whose type is not an
            // enum.
            if (customAttributes.Length == 0)
            {
                return null;
            }
            return (customAttributes[0] as CollationDrawLinePitchAttribute);
        }
    }

    /// <summary>
    /// 輪郭照合描画線ピッチコンボボックス
    /// </summary>
    public class CollationPitchComboBox : ComboBox
    {
        /// <summary>
        /// 条件
        /// </summary>
        private CheckEnum<E_CollationDrawLinePitch> moCheckPitch;

        /// <summary>
        /// ピッチリスト
        /// </summary>
        private List<E_CollationDrawLinePitch> moPitchList = new List<E_CollationDrawLinePitch>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationPitchComboBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // DropDownList limits the box to the listed pitches, so the user cannot type free
            // text.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// ドロップダウンスタイル取得
        /// </summary>
        [Browsable(false)]
        public new ComboBoxStyle DropDownStyle
        {
            get
            {
                return base.DropDownStyle;
            }
            set
            {
                base.DropDownStyle = value;
            }
        }

        /// <summary>
        /// 描画線ピッチデータの取得
        /// </summary>
        [Browsable(false)]
        public E_CollationDrawLinePitch GetData
        {
            get
            {
                // Items and moPitchList are filled in the same order, so the selected row's index
                // gives its enum value directly.
                return moPitchList[this.SelectedIndex];
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oCollation">輪郭照合条件</param>
        /// <param name="iNominalDataPoint">元データポイント数</param>
        public void InitData(FormDisplayCollationCond oCollation, int iNominalDataPoint)
        {
            foreach (E_CollationDrawLinePitch pitch in Enum.GetValues(typeof(E_CollationDrawLinePitch)))
            {
                // Only pitches the condition accepts for this point count are listed. Items gets
                // the display text and moPitchList gets the value at the same index.
                if (oCollation.CheckIsValidDrawLinePitch(pitch, iNominalDataPoint))
                {
                    Items.Add(CollationDrawLinePitchAttribute.StringMM(pitch));
                    moPitchList.Add(pitch);
                }
            }

            // The condition is stored before SelectedIndex is set below, because setting it raises
            // SelectedIndexChanged, whose handler writes into moCheckPitch.
            moCheckPitch = oCollation.CheckDrawLinePitch;

            int iSelectedIndex = moPitchList.IndexOf(moCheckPitch.Data);
            // When the stored pitch is not among the listed ones, the first listed pitch is
            // chosen, and the handler then writes that pitch back into the condition.
            if (iSelectedIndex == -1)
            {
                iSelectedIndex = 0;
            }

            this.SelectedIndex = iSelectedIndex;
        }

        private void CollationPitchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the selection into the CheckEnum taken from the condition in InitData.
            moCheckPitch.Data = GetData;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.SelectedIndexChanged += new System.EventHandler(this.CollationPitchComboBox_SelectedIndexChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
