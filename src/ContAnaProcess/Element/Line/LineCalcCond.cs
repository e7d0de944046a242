/*
 * Holds the line-calculation sub-conditions (geometric, calculation method, reference axis,
 * abnormal-value removal, max/min, auto expansion, absolute display) plus one draw-scope flag, and
 * runs the same operation across all of them. CheckData, Copy and RecalcCondCheck each visit the
 * parts in one fixed order and call the part's own method of the same name, so a new sub-condition
 * must be added to all three to take part. Copy fills the existing sub-condition objects instead
 * of taking the source's references, so objects already handed out through the properties stay
 * attached to this instance.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// 直線計算条件クラス
    /// </summary>
    [Serializable]
    public class LineCalcCond
    {
        #region データメンバ

        /// <summary>
        /// 直線詳細計算条件クラス
        /// </summary>
        [NonSerialized]
        private LineGeometricCond moLineGeometricCond = new LineGeometricCond();

        /// <summary>
        /// 直線描画計算範囲
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckLineDrawCalcScope = new CheckBool(false);
        
        /// <summary>
        /// 直線計算方法条件クラス
        /// </summary>
        [NonSerialized]
        private LineCalcMethodCond moLineCalcMethodCond = new LineCalcMethodCond();

        /// <summary>
        /// 直線基準条件クラス
        /// </summary>
        private LineReferenceAxisCond moLineReferenceAxisCond = new LineReferenceAxisCond();

        /// <summary>
        /// 異常値除去条件クラス
        /// </summary>
        [NonSerialized]
        private AbnormalRemoveCond moAbnormalRemoveCond = new AbnormalRemoveCond();

        /// <summary>
        /// MAXMIN条件クラス
        /// </summary>
        [NonSerialized]
        private MaxMinCond moMaxMinCond = new MaxMinCond();

        /// <summary>
        /// 自動延長条件クラス
        /// </summary>
        [NonSerialized]
        private AutoExpansionCond moAutoExpansionCond = new AutoExpansionCond();

        /// <summary>
        /// 絶対値表示条件クラス 
        /// </summary>
        private AbsoluteDisplayCond moAbsoluteDisplayCond = new AbsoluteDisplayCond();

        #endregion データメンバ

        #region プロパティ


        /// <summary>
        /// 直線計算方法条件クラス
        /// </summary>
        [XmlElement(ElementName = "LineGeometricCond")]
        public LineGeometricCond LineGeometricCond
        {
            // Like the other condition setters, this replaces the reference with no null check, so
            // a null here makes CheckData, Copy and RecalcCondCheck throw when they reach this
            // part.
            set { moLineGeometricCond = value; }
            get { return moLineGeometricCond; }
        }

        /// <summary>
        /// 直線描画計算範囲クラス
        /// </summary>
        public CheckBool CheckLineDrawCalcScope
        {
            // The wrapper is readonly and never replaced, so a caller holding it sees every later
            // change made through LineDrawCalcScope or Copy.
            get { return moCheckLineDrawCalcScope; }
        }

        /// <summary>
        /// 直線描画計算範囲
        /// </summary>
        [XmlElement(ElementName = "LineDrawCalcScope")]
        public bool LineDrawCalcScope
        {
            // Reads and writes go through the wrapper's Data, so this bool and
            // CheckLineDrawCalcScope always show the same value; this bool is the form written to
            // XML as LineDrawCalcScope.
            get { return moCheckLineDrawCalcScope.Data; }
            set { moCheckLineDrawCalcScope.Data = value; }
        }

        /// <summary>
        /// 直線計算方法条件クラス
        /// </summary>
        [XmlElement(ElementName = "LineCalcMethodCond")]
        public LineCalcMethodCond LineCalcMethodCond
        {
            set { moLineCalcMethodCond = value; }
            get { return moLineCalcMethodCond; }
        }

        /// <summary>
        /// 直線基準条件クラス
        /// </summary>
        public LineReferenceAxisCond LineReferenceAxisCond
        {
            set { moLineReferenceAxisCond = value; }
            get { return moLineReferenceAxisCond; }
        }


        /// <summary>
        /// 異常データ除去条件クラス
        /// </summary>
        [XmlElement(ElementName = nameof(AbnormalRemoveCond))]
        public AbnormalRemoveCond AbnormalRemoveCond
        {
            set { moAbnormalRemoveCond = value; }
            get { return moAbnormalRemoveCond; }
        }

        /// <summary>
        /// MaxMin条件クラス
        /// </summary>
        [XmlElement(ElementName = nameof(MaxMinCond))]
        public MaxMinCond MaxMinCond
        {
            set { moMaxMinCond = value; }
            get { return moMaxMinCond; }
        }

        /// <summary>
        /// 自動延長条件クラス
        /// </summary>
        [XmlElement(ElementName = nameof(AutoExpansionCond))]
        public AutoExpansionCond AutoExpansionCond
        {
            set { moAutoExpansionCond = value; }
            get { return moAutoExpansionCond; }
        }

        /// <summary>
        /// 絶対値表示条件クラス
        /// </summary>
        public AbsoluteDisplayCond AbsoluteDisplayCond
        {
            set { moAbsoluteDisplayCond = value; }
            get { return moAbsoluteDisplayCond; }
        }
        #endregion プロパティ

        #region 公開メソッド

        /// <summary>
        /// 公開メソッド：ﾃﾞｰﾀﾁｪｯｸ
        /// </summary>
        public void CheckData()
        {
            // Each part validates itself in turn, and an exception from one part stops the parts
            // after it from being checked.
            LineGeometricCond.CheckData();
            LineCalcMethodCond.CheckData();
            LineReferenceAxisCond.CheckData();
            AbnormalRemoveCond.CheckData();
            MaxMinCond.CheckData();
            AutoExpansionCond.CheckData();
            AbsoluteDisplayCond.CheckData();
        }

        /// <summary>
        /// 公開メソッド：コピー
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(LineCalcCond obj)
        {
            // Each part copies obj's values into its own existing object, so this instance keeps
            // its own sub-condition objects; a null obj throws on the first line.
            LineGeometricCond.Copy(obj.LineGeometricCond);
            // The flag goes through the property, so the value lands inside the existing CheckBool
            // rather than replacing it.
            LineDrawCalcScope = obj.LineDrawCalcScope;
            LineCalcMethodCond.Copy(obj.LineCalcMethodCond);
            LineReferenceAxisCond.Copy(obj.LineReferenceAxisCond);
            AbnormalRemoveCond.Copy(obj.AbnormalRemoveCond);
            MaxMinCond.Copy(obj.MaxMinCond);
            AutoExpansionCond.Copy(obj.AutoExpansionCond);
            AbsoluteDisplayCond.Copy(obj.AbsoluteDisplayCond);
        }

        /// <summary>
        /// 公開メソッド：画面再計算条件かの判定
        /// </summary>
        public bool RecalcCondCheck(LineCalcCond obj)
        {
            // Stops at the first part that reports true, so later parts are not compared; for
            // example, if only the max/min settings differ, the geometric, method, reference-axis
            // and abnormal-removal checks and the flag comparison all pass, and the MaxMin check
            // returns true.
            if (LineGeometricCond.RecalcCondCheck(obj.LineGeometricCond)) { return true; }
            // The flag has no sub-object of its own, so plain inequality of the two bools decides
            // it.
            if (LineDrawCalcScope != obj.LineDrawCalcScope) { return true; }
            if (LineCalcMethodCond.RecalcCondCheck(obj.LineCalcMethodCond)) { return true; }
            if (LineReferenceAxisCond.RecalcCondCheck(obj.LineReferenceAxisCond)) { return true; }
            if (AbnormalRemoveCond.RecalcCondCheck(obj.AbnormalRemoveCond)) { return true; }
            if (MaxMinCond.RecalcCondCheck(obj.MaxMinCond)) { return true; }
            if (AutoExpansionCond.RecalcCondCheck(obj.AutoExpansionCond)) { return true; }
            if (AbsoluteDisplayCond.RecalcCondCheck(obj.AbsoluteDisplayCond)) { return true; }

            // Reached only when neither the flag nor any part reported a difference.
            return false;
        }
        #endregion 公開メソッド
    }
}
