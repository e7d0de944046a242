/*
 * Holds two display colors, green by default for candidate results and red for the selected
 * result. Each color sits in its own CheckColor checker, and both a Color property and an Argb int
 * property forward to that checker. Only the Argb ints go to XML, because the Color properties are
 * marked XmlIgnore.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MultyResultColor
{
    /// <summary>
    /// 複数結果色条件
    /// </summary>
    [Serializable()]
    public class MultyResultColorCond
    {
        #region メンバ

        /// <summary>
        /// 候補表示色 (Check用)
        /// </summary>
        [NonSerialized]
        readonly CheckColor moCheckCandidacyColor = new CheckColor(Color.Green);

        /// <summary>
        /// 選択表示色 (Check用)
        /// </summary>
        [NonSerialized]
        readonly CheckColor moCheckSelectedColor = new CheckColor(Color.Red);

        #endregion //メンバ

        #region プロパティ

        /// <summary>
        /// 候補表示色 (Check用)
        /// </summary>
        public CheckColor CheckCandidacyColor
        {
            get { return moCheckCandidacyColor; }
        }

        /// <summary>
        /// 候補表示色
        /// </summary>
        [XmlIgnore]
        public Color CandidacyColor
        {
            // CandidacyColor and CandidacyArgb read and write the same checker, so setting either
            // one changes what the other returns.
            get { return moCheckCandidacyColor.Color; }
            set { moCheckCandidacyColor.Color = value; }
        }

        /// <summary>
        /// 候補表示色 Argb Ioデータ形式
        /// </summary>
        [XmlElement(ElementName = "CandidacyArgb")]
        public int CandidacyArgb
        {
            // This int is the only form of the candidate color written to XML, under
            // CandidacyArgb. The element name must stay as it is for saved files to load.
            get { return moCheckCandidacyColor.Argb; }
            set { moCheckCandidacyColor.Argb = value; }
        }

        /// <summary>
        /// 選択表示色 (Check用)
        /// </summary>
        public CheckColor CheckSelectedColor
        {
            get { return moCheckSelectedColor; }
        }

        /// <summary>
        /// 選択表示色
        /// </summary>
        [XmlIgnore]
        public Color SelectedColor
        {
            get { return moCheckSelectedColor.Color; }
            set { moCheckSelectedColor.Color = value; }
        }

        /// <summary>
        /// 選択表示色 Argb Ioデータ形式
        /// </summary>
        [XmlElement(ElementName = "SelectedArgb")]
        public int SelectedArgb
        {
            // Works like CandidacyArgb: the selected color is saved only as this int, under
            // SelectedArgb.
            get { return moCheckSelectedColor.Argb; }
            set { moCheckSelectedColor.Argb = value; }
        }

        #endregion //プロパティ

        #region メソッド

        /// <summary>
        /// 不正値チェック
        /// </summary>
        public void CheckData()
        {

        }

        public void Copy(MultyResultColorCond obj)
        {
            // Copies through the Color properties, not the Argb ints. A null obj throws
            // NullReferenceException.
            CandidacyColor = obj.CandidacyColor;
            SelectedColor = obj.SelectedColor;
        }

        #endregion //メソッド
    }
}
