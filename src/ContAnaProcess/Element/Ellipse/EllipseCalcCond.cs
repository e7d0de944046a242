/*
 * Holds the absolute-coordinate display condition for the ellipse calculation and passes data
 * checks, copying and recalculation checks on to it. The field is excluded from binary
 * serialization; XML serialization reaches it through the public property instead.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Ellipse
{
    using System;
    using System.Xml.Serialization;
    using ContAnaCondSign = Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

    /// <summary>
    /// 楕円の形状を出す計算条件
    /// </summary>
    [Serializable]
    public class EllipseCalcCond 
    {
        #region プロパティ（シリアライズ用）
        [System.Xml.Serialization.XmlElement(ElementName = "AbsoluteDisplayCond")]
        public ContAnaCondSign.AbsoluteDisplayCond AbsoluteDisplayCond
        {
            // Exposes the same instance the field holds, so XML reads and writes go straight to
            // that condition object.
            get { return this.moAbsoluteDisplayCond; }
            set { this.moAbsoluteDisplayCond = value; }
        }
        #endregion

        /// <summary>
        /// 絶対座標表示
        /// </summary>
        [NonSerialized]
        private ContAnaCondSign.AbsoluteDisplayCond moAbsoluteDisplayCond = new ContAnaCondSign.AbsoluteDisplayCond();


        #region 関数

        #region コンストラクタ

        /// <summary>
        /// 楕円の形状計算クラス
        /// </summary>
        public EllipseCalcCond()
        {
        }
        #endregion

        /// <summary>
        /// データ補正を行います
        /// </summary>
        public void CheckData()
        {
            // Data correction is delegated entirely to the absolute display condition.
            this.AbsoluteDisplayCond.CheckData();
        }

        /// <summary>
        /// 指定したインスタンスの内容で自身を更新します。
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(EllipseCalcCond obj)
        {
            // Copies the other instance's condition into the existing object instead of sharing
            // its reference.
            this.AbsoluteDisplayCond.Copy(obj.AbsoluteDisplayCond);
        }

        /// <summary>
        /// 再計算判断を行います。有効フラグは無視されません。
        /// </summary>
        /// <param name="obj">判断対象</param>
        /// <returns>再計算対象であればtrue、再計算対象でなければfalse</returns>
        public bool RecalcCondCheck(EllipseCalcCond obj)
        {
            // 再計算条件判断
            if (this.AbsoluteDisplayCond.RecalcCondCheck(obj.AbsoluteDisplayCond))
            {
                // A recalculation is needed only when the absolute display condition reports one.
                return true;
            }

            return false;
        }
        #endregion

    }
}
