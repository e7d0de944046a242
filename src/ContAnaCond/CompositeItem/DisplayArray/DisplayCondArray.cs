/*
 * Holds the display settings for five kinds of drawn items (labels, leaders, element points,
 * figures and calculation results) plus one display-mode flag, in a form that XML serialization
 * can read and write. Every part is created when the object is built, so the constructors,
 * CheckData and Copy work on existing instances without null checks. CheckData and Copy pass each
 * call on to the five DisplayCond parts in turn.
 */
using System;

using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray
{
    [Serializable()]
    public class DisplayCondArray
    {
        #region フィールド

        /// <summary>
        /// Marked NonSerialized so binary serialization skips it; XML serialization reaches this
        /// value through the DisplayMode property instead.
        /// </summary>
        [NonSerialized]
        private CheckBool moCheckDisplayMode = new CheckBool(true);

        /// <summary>
        /// Created here so that the constructor and Copy can set members on it directly. A setter
        /// that assigns null would make CheckData and Copy throw.
        /// </summary>
        [NonSerialized]
        private DisplayCond moElementLabel = new DisplayCond();

        [NonSerialized]
        private DisplayCond moLeader = new DisplayCond();

        [NonSerialized]
        private DisplayCond moGeometricElementPoint = new DisplayCond();

        [NonSerialized]
        private DisplayCond moGeometricFigure = new DisplayCond();

        [NonSerialized]
        private DisplayCond moCalcPoint = new DisplayCond();

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示モードチェック制御
        /// </summary>
        public CheckBool CheckDisplayMode
        {
            // There is no setter, so XmlSerializer skips this property and the flag is stored only
            // through DisplayMode.
            get { return moCheckDisplayMode; }
        }

        /// <summary>
        /// 表示モードフラグ
        /// </summary>
        [XmlElement(ElementName = "DisplayMode")]
        public bool DisplayMode
        {
            // DisplayMode has no field of its own. It reads and writes the CheckBool's Data, so
            // both properties always show the same value.
            get { return moCheckDisplayMode.Data; }
            set { moCheckDisplayMode.Data = value; }
        }

        /// <summary>
        /// ラベル寸法データ
        /// </summary>
        [XmlElement(ElementName = "ElementLabel")]
        public DisplayCond ElementLabel
        {
            // The setter lets the XML serializer assign a deserialized DisplayCond in place of the
            // default one.
            get { return moElementLabel; }
            set { moElementLabel = value; }
        }
        /// <summary>
        /// ラベル引出線データ
        /// </summary>
        [XmlElement(ElementName = "Leader")]
        public DisplayCond Leader
        {
            get { return moLeader; }
            set { moLeader = value; }
        }
        /// <summary>
        /// 要素ポイントデータ
        /// </summary>
        [XmlElement(ElementName = "Coord2GeometricElementPoint")]
        public DisplayCond GeometricElementPoint
        {
            get { return moGeometricElementPoint; }
            set { moGeometricElementPoint = value; }
        }
        /// <summary>
        /// 図形データ（折れ線以外）
        /// </summary>
        [XmlElement(ElementName = "GeometricFigure")]
        public DisplayCond GeometricFigure
        {
            get { return moGeometricFigure; }
            set { moGeometricFigure = value; }
        }
        /// <summary>
        /// 計算結果情報データ
        /// </summary>
        [XmlElement(ElementName = "CalcPoint")]
        public DisplayCond CalcPoint
        {
            get { return moCalcPoint; }
            set { moCalcPoint = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Each part keeps its freshly created
        /// default.
        /// </summary>
        public DisplayCondArray() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public DisplayCondArray(bool tElementLabel, bool tLeader, bool tGeometricElementPoint, bool tGeometricFigure, bool tCalcPoint)
        {
            // Only each part's DisplayFlag is set here. DisplayMode keeps the value given by the
            // field initializer.
            ElementLabel.DisplayFlag = tElementLabel;
            Leader.DisplayFlag = tLeader;
            GeometricElementPoint.DisplayFlag = tGeometricElementPoint;
            GeometricFigure.DisplayFlag = tGeometricFigure;
            CalcPoint.DisplayFlag = tCalcPoint;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// チェック処理
        /// </summary>
        public void CheckData()
        {
            // DisplayMode is not checked here; only the five parts are.
            ElementLabel.CheckData();
            Leader.CheckData();
            GeometricElementPoint.CheckData();
            GeometricFigure.CheckData();
            CalcPoint.CheckData();
        }

        /// <summary>
        /// 代入
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(DisplayCondArray obj)
        {
            // A null obj throws here. The parts below are filled through their own Copy methods
            // rather than by taking obj's instances, so the two objects never share DisplayCond
            // instances.
            this.DisplayMode = obj.DisplayMode;
            this.ElementLabel.Copy(obj.ElementLabel);
            this.Leader.Copy(obj.Leader);
            this.GeometricElementPoint.Copy(obj.GeometricElementPoint);
            this.GeometricFigure.Copy(obj.GeometricFigure);
            this.CalcPoint.Copy(obj.CalcPoint);
        }
        #endregion
    }
}
