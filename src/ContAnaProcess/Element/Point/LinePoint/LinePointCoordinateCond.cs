/*
 * Holds the X value, Z value and coordinate type that CalcLinePoint uses to build its
 * axis-parallel line. X and Z live inside check objects that the XValue and ZValue properties read
 * and write, while PointCoordinateCond selects which of the two applies. A static Default instance
 * seeds new conditions through NewDefault, which hands out a clone. SaveDefault overwrites Default
 * with the current values.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointCoordinate;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.LinePoint
{
    /// <summary>
    /// 直線を取得して線の接点の座標値を算出で使用する保持情報
    /// </summary>
    [Serializable]
    public class LinePointCoordinateCond
    {
        #region Fields

        /// <summary>
        /// X座標のチェック
        /// </summary>
        [NonSerializedAttribute]
        private readonly CheckDoubleContAna moCheckXValue = new ContAnaCheckValue.XAxis.CheckDoubleXMinusLimitToPlusLimit(0);
        /// <summary>
        /// The check object behind XValue is created once per instance and, being readonly, is
        /// never replaced.
        /// </summary>
        public CheckDoubleContAna CheckXValue { get { return moCheckXValue; } }
        
        /// <summary>
        /// 点取得時のX座標値を返す
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "XValue")]
        public double XValue
        {
            // No separate field: the value lives in moCheckXValue, and XML serialization reads and
            // writes it through this property.
            get { return moCheckXValue.Data; }
            set { moCheckXValue.Data = value; }
        }

        /// <summary>
        /// Z座標のチェック
        /// </summary>
        [NonSerializedAttribute]
        private readonly CheckDoubleContAna moCheckZValue = new ContAnaCheckValue.ZAxis.CheckDoubleZMinusLimitToPlusLimit(0);
        /// <summary>
        /// The check object behind ZValue, created once per instance and never replaced.
        /// </summary>
        public CheckDoubleContAna CheckZValue { get { return moCheckZValue; } }

        /// <summary>
        /// 点取得時のZ座標値を返す
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ZValue")]
        public double ZValue
        {
            get { return moCheckZValue.Data; }
            set { moCheckZValue.Data = value; }
        }

        /// <summary>
        /// Decides whether CalcLinePoint.Execute uses XValue or ZValue. After construction it
        /// changes only through the setter.
        /// </summary>
        private PointCoordinateCond moPointCoordinateCond = new PointCoordinateCond();

        [System.Xml.Serialization.XmlElement(ElementName = "PointCoordinateCond")]
        public PointCoordinateCond PointCoordinateCond
        {
            get { return this.moPointCoordinateCond; }
            set { this.moPointCoordinateCond = value; }
        }

        #endregion Fields

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LinePointCoordinateCond()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// 保持情報のチェック有りのメンバ変数のチェックをすべて呼ぶ
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// メンバ変数を引数の値でコピーする
        /// </summary>
        /// <param name="obj">コピー対象情報</param>
        public void Copy(LinePointCoordinateCond obj)
        {
            // Copies values into this instance's existing check objects and PointCoordinateCond
            // instead of taking obj's references. The coordinate type is transferred by
            // PointCoordinateCond.Copy.
            XValue = obj.XValue;
            ZValue = obj.ZValue;
            PointCoordinateCond.Copy(obj.PointCoordinateCond);
        }

        /// <summary>
        /// このクラスを複製する
        /// </summary>
        /// <returns>複製したクラスを返す</returns>
        public LinePointCoordinateCond Clone()
        {
            // Builds a fresh instance and fills it through Copy, so the clone keeps its own check
            // and condition objects.
            LinePointCoordinateCond cLinePointCoordinateCond = new LinePointCoordinateCond();
            cLinePointCoordinateCond.Copy(this);

            return cLinePointCoordinateCond;
        }

        #endregion

        #region デフォルト値

        /// <summary>
        /// 新規作成時のデフォルト値
        /// </summary>
        private static readonly LinePointCoordinateCond Default = new LinePointCoordinateCond();

        /// <summary>
        /// 別インスタンス化したデフォルト値を返す
        /// </summary>
        /// <returns>管理しているデフォルト値の別インスタンスを返す</returns>
        public static LinePointCoordinateCond NewDefault()
        {
            // Returns a clone, so callers can change their condition without altering Default.
            // CalcLinePoint calls this for every new instance.
            return LinePointCoordinateCond.Default.Clone();
        }

        /// <summary>
        /// メンバ変数の値をデフォルト値に設定
        /// </summary>
        public void SaveDefault()
        {
            // Copies this instance into the shared Default, so every later NewDefault call, and
            // with it each CalcLinePoint created afterwards, starts from these values.
            LinePointCoordinateCond.Default.Copy(this);
        }

        #endregion
    }
}
