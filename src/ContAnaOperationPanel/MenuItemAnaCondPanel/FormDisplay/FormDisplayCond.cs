/*
 * Holds eleven line styles for display forms, indices 0 to 10. Each starts as a solid line of
 * width _2 in a colour chosen by its index. A static Default instance acts as a template:
 * NewDefault returns a clone of it, and SaveDefault overwrites it with the current settings. XML
 * goes through SerializeOnly_FormDataStyleCondList, whose setter copies incoming entries into the
 * existing list and does not replace it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataStyle;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay
{
    /// <summary>
    /// 表示画面の表示に関する解析条件の共通設定が保存されるクラスです。
    /// </summary>
    [Serializable]
    public class FormDisplayCond
    {
        /// <summary>
        /// 解析頁の要素
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FormDataStyleCondList")]
        public SerializableCollection<FormDataStyleCond> SerializeOnly_FormDataStyleCondList
        {
            get { return moFormDataStyleCondList; }
            set
            {
                // Only the list instance built by the constructor is kept. Incoming entries are
                // copied over it by position, and positions beyond value.Count keep their
                // defaults.
                for (int i = 0; i < value.Count; i++)
                {
                    moFormDataStyleCondList[i].Copy(value[i]);
                }
            }
        }

        private SerializableCollection<FormDataStyleCond> moFormDataStyleCondList = new SerializableCollection<FormDataStyleCond>();

        /// <summary>
        /// 解析頁要素
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SerializableCollection<FormDataStyleCond> FormDataStyleCondList
        {
            get { return moFormDataStyleCondList; }
        }

        /// <summary>
        /// クラスの標準値が格納されるオブジェクトです。
        /// </summary>
        static readonly FormDisplayCond Default = new FormDisplayCond();

        #region 生成及び破棄

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FormDisplayCond()
        {
            // The bound includes 10, so the constructor creates eleven entries. Copy depends on
            // that count.
            for (int i = 0; i <= 10; i++)
            {
                FormDataStyleCond work = new FormDataStyleCond();

                work.ContAnaLineStyle.CheckLineColor.Color = DefaultColor(i);
                work.ContAnaLineStyle.CheckLineType.Data = DashStyle.Solid;
                work.ContAnaLineStyle.CheckLineWidth.Data = PenWidth._2;
                this.FormDataStyleCondList.Add(work);
            }
        }

        private Color DefaultColor(int iFormNumber)
        {
             Color creturn_Color = new Color();

            // Index 0 is magenta. Indices 1 to 5 are black, red, green, blue and brown, and 6 to
            // 10 repeat that sequence; for example, 7 gives Red. Any other index returns the
            // zero-initialised Color.
            switch (iFormNumber)
            {
                case 0:
                    creturn_Color = Color.Magenta;
                    break;
                case 1:
                case 6:
                    creturn_Color = Color.Black;
                    break;
                case 2:
                case 7:
                    creturn_Color = Color.Red;
                    break;
                case 3:
                case 8:
                    creturn_Color = Color.Green;
                    break;
                case 4:
                case 9:
                    creturn_Color = Color.Blue;
                    break;
                case 5:
                case 10:
                    creturn_Color = Color.Brown;
                    break;
            }
            return creturn_Color;
        }
     
        #endregion

        #region メソッド

        /// <summary>
        /// 各値の設定をチェックして、問題がある場合は自動的に修正します。
        /// </summary>
        public void CheckData()
        {
            foreach (FormDataStyleCond item in this.FormDataStyleCondList)
            {
                item.CheckData();
            }
        }

        /// <summary>
        /// 指定した解析条件をこの解析解析条件に複製します。
        /// </summary>
        public void Copy(FormDisplayCond obj)
        {
            // Both lists must have at least eleven entries, which every constructed instance has.
            // Entries are filled in place by position.
            for (int i = 0; i <= 10; i++)
            {
                this.FormDataStyleCondList[i].Copy(obj.FormDataStyleCondList[i]);
            }
        }

        /// <summary>
        /// この解析条件の複製を作成します。
        /// </summary>
        public FormDisplayCond Clone()
        {
            FormDisplayCond copy = new FormDisplayCond();

            copy.Copy(this);

            return copy;
        }

        /// <summary>
        /// 新規オブジェクトを作成ます。
        /// </summary>
        public static FormDisplayCond NewDefault()
        {
            // Default itself is never handed out. Each caller gets a separate object built by the
            // constructor and then overwritten with Default's values.
            return FormDisplayCond.Default.Clone();
        }

        /// <summary>
        /// 保存されている設定をクラスの標準値として保存します。
        /// </summary>
        public void SaveDefault()
        {
            // Default is static, so from now on every NewDefault call in the process returns these
            // values.
            FormDisplayCond.Default.Copy(this);
        }

        #endregion
    }
}
