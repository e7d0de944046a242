/*
 * Holds two plot colours, one for the calculated profile and one for everything else, each kept
 * inside a CheckColor wrapper that starts as blue. Each colour can be reached three ways: the
 * wrapper itself, a Color view that XML skips, and an int ARGB view that XmlSerializer writes as
 * CalcProfileArgb or OthersArgb. The wrapper fields are readonly, so the object never swaps
 * wrappers. Reads and writes, including Copy, only change the values inside them.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCommon
{
    /// <summary>
    /// 規格条件
    /// </summary>
    [Serializable]
    public class FormCommonCond
    {
        #region メンバ変数

        /// <summary>
        /// 計算輪郭プロット色
        /// </summary>
        [NonSerialized]
        private readonly CheckColor moCheckCalcProfileColor = new CheckColor(System.Drawing.Color.Blue);

        /// <summary>
        /// その他
        /// </summary>
        [NonSerialized]
        private readonly CheckColor moCheckOthersColor = new CheckColor(System.Drawing.Color.Blue);

        #endregion

        #region プロパティ

        /// <summary>
        /// Check略称
        /// </summary>
        public CheckColor CheckCalcProfileColor
        {
            // This property has only a getter, so XmlSerializer skips it. Callers get the live
            // wrapper, and anything they change on its Color is what CalcProfileColor then
            // returns.
            get { return this.moCheckCalcProfileColor; }
        }

        /// <summary>
        /// 計算輪郭プロット色
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color CalcProfileColor
        {
            get { return this.moCheckCalcProfileColor.Color; }
            set { this.moCheckCalcProfileColor.Color = value; }
        }

        /// <summary>
        /// 計算輪郭プロット色（argb：保存用）
        /// </summary>
        [XmlElement("CalcProfileArgb")]
        public int CalcProfileArgb
        {
            // The int form is what goes to and from XML. On load, the setter writes straight into
            // the same wrapper that CalcProfileColor reads.
            get { return this.moCheckCalcProfileColor.Argb; }
            set { this.moCheckCalcProfileColor.Argb = value; }
        }

        /// <summary>
        /// Check略称
        /// </summary>
        public CheckColor CheckOthersColor
        {
            get { return this.moCheckOthersColor; }
        }

        /// <summary>
        /// その他プロット色
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color OthersColor
        {
            get { return this.moCheckOthersColor.Color; }
            set { this.moCheckOthersColor.Color = value; }
        }

        /// <summary>
        /// その他プロット色（argb：保存用）
        /// </summary>
        [XmlElement("OthersArgb")]
        public int OthersArgb
        {
            // This is the saved form of the second colour and follows the same pattern as
            // CalcProfileArgb, using its own separate wrapper.
            get { return this.moCheckOthersColor.Argb; }
            set { this.moCheckOthersColor.Argb = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCommonCond()
        {
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コピーメソッド
        /// </summary>
        /// <param name="obj">FormCommonCondクラスオブジェクトポインタ</param>
        public void Copy(FormCommonCond obj)
        {
            // Values are copied through the Color properties, so this object keeps its own
            // wrappers. A null obj throws NullReferenceException on this line.
            this.CalcProfileColor = obj.CalcProfileColor;
            this.OthersColor = obj.OthersColor;
        }

        #endregion
    }
}
