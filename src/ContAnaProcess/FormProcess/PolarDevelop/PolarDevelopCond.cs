/*
 * Holds the polar development settings (horizontal direction, whether a centre point is input, and
 * the angle range) together with a static default instance. NewDefault clones that instance, and
 * SaveDefault writes back into it. Copy fills an existing object in place, Clone builds a new one
 * through Copy, and RecalcCondCheck reports a difference only in the horizontal polar type.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AngleRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.HorizontalPolar;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop
{
    /// <summary>極座標展開処理の解析条件</summary>
    [Serializable]
    public class PolarDevelopCond
    {
        /// <summary>既定値情報</summary>
        static readonly PolarDevelopCond Default = new PolarDevelopCond();

        #region 横方向展開条件
        /// <summary>横方向展開条件を取得/設定します</summary>
        [NonSerialized]
        HorizontalPolarCond moHorizontalPolarCond = new HorizontalPolarCond();

        /// <summary>横方向展開条件を取得/設定します</summary>
        [XmlElement(ElementName = "HorizontalPolarCond")]
        public HorizontalPolarCond HorizontalPolarCond
        {
            // The setter swaps the whole object, whereas Copy copies into the existing one, so the
            // same object is kept.
            get { return this.moHorizontalPolarCond; }
            set { this.moHorizontalPolarCond = value; }
        }
        #endregion

        #region 中心位置を指定
        /// <summary>中心位置を指定する/しないを取得/設定します</summary>
        [NonSerialized]
        CheckBool moDrawCenterPoint = new CheckBool(false);

        /// <summary>中心位置を指定する/しないをチェッククラスから取得</summary>
        [XmlIgnore]
        internal CheckBool CheckDrawCenterPoint
        {
            // Exposes the CheckBool itself, not just its value, to internal callers; XML
            // serialization ignores it.
            get { return this.moDrawCenterPoint; }
        }

        /// <summary>中心位置を指定する/しないを取得/設定します</summary>
        [XmlElement(ElementName = "DrawCenterPoint")]
        public Boolean DrawCenterPoint
        {
            // Steers the input flow of CalcPolarDevelop: when true, the first buffer entry is a
            // centre point and the data range comes second.
            get { return this.moDrawCenterPoint.Data; }
            set { this.moDrawCenterPoint.Data = value; }
        }
        #endregion

        #region 角度範囲
        /// <summary>角度範囲条件を取得/設定します</summary>
        AngleRangeCond moAngleRangeCond = new AngleRangeCond();

        /// <summary>角度範囲条件を取得/設定します</summary>
        public AngleRangeCond AngleRangeCond
        {
            // Unlike the other members, the backing field is not marked NonSerialized and the
            // property has no XmlElement name, so the XML element takes the property name.
            get { return this.moAngleRangeCond; }
            set { this.moAngleRangeCond = value; }
        }
        #endregion

        #region データチェック
        /// <summary>
        /// 極座標展開処理の解析条件のチェックを行います。
        /// </summary>
        internal void CheckData()
        {
            // Only the horizontal polar condition is validated; DrawCenterPoint and the angle
            // range are not checked here.
            this.HorizontalPolarCond.CheckData();
        }
        #endregion

        #region コピー
        /// <summary>
        /// コピーを行います
        /// </summary>
        /// <param name="obj">コピー元オブジェクト</param>
        internal void Copy(PolarDevelopCond obj)
        {
            // Values go into the existing sub-objects through their own Copy, so this object keeps
            // its own HorizontalPolarCond and AngleRangeCond instances.
            this.DrawCenterPoint = obj.DrawCenterPoint;
            // 各解析条件のコピー            
            this.HorizontalPolarCond.Copy(obj.HorizontalPolarCond);
            this.AngleRangeCond.Copy(obj.AngleRangeCond);
        }
        #endregion

        #region　条件一致判定
        /// <summary>
        /// 極座標展開処理の解析条件一致判定
        /// </summary>
        /// <param name="obj">対象データ</param>
        /// <returns>true：不一致 false：一致</returns>
        internal bool RecalcCondCheck(PolarDevelopCond obj)
        {
            // 横方向展開条件のタイプ比較
            if (this.HorizontalPolarCond.PolarType != obj.HorizontalPolarCond.PolarType)
            {
                // True means "differs". Only PolarType is compared, so a change to DrawCenterPoint
                // or the angle range alone does not count as a difference.
                return true;
            }

            return false;
        }
        #endregion

        #region クローン

        /// <summary>クローンを行います</summary>
        /// <returns>自身のクローン</returns>
        internal PolarDevelopCond Clone()
        {
            // The new instance creates its own sub-condition objects and is then filled through
            // Copy, so the clone has its own sub-condition objects.
            PolarDevelopCond oCloneFormCond = new PolarDevelopCond();
            oCloneFormCond.Copy(this);
            return oCloneFormCond;
        }
        #endregion
        #region Default
        /// <summary>デフォルト生成</summary>
        internal static PolarDevelopCond NewDefault() { return PolarDevelopCond.Default.Clone(); }

        /// <summary>デフォルト保存</summary>
        internal void SaveDefault() { PolarDevelopCond.Default.Copy(this); }
        #endregion
    }
}
