/*
 * Holds two X-Z corner points for XML serialization and turns them into a rectangle. Both
 * properties wrap point objects created with the instance, so a new instance starts with two
 * default points. CheckData and Copy hand each point its own check or copy. DataBounds accepts the
 * corners in either order and orders them by min and max.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
	/// <summary>
	/// X-Z の矩形を持つ構造体です。
	/// </summary>
	public class SerializableDataBounds
    {
		[XmlElement(ElementName = "StartPoint")]      
        public SerializablePoint2d StartPoint
        {
            get { return moStartPoint; }
            set { moStartPoint = value; }
        }
		/// <summary>
		/// XmlSerializer reads and writes both points through these public properties, because it
		/// skips the private fields.
		/// </summary>
		[XmlElement(ElementName = "EndPoint")]
        public SerializablePoint2d EndPoint
        {
            get { return moEndPoint; }
            set { moEndPoint = value; }
        }

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SerializableDataBounds() { }
        #endregion


        #region データのチェック
        /// <summary>
        /// データをチェックする。
        /// </summary>
        public void CheckData()
        {
            StartPoint.CheckData();
            EndPoint.CheckData();
        }
        #endregion

        #region データのコピー
        /// <summary>
        /// データをコピーします。
        /// </summary>
        /// <param name="obj">コピー対象のデータ</param>
        public void Copy(SerializableDataBounds obj)
        {
            // Copies into the existing point objects instead of taking obj's references, so the
            // two instances do not share points afterwards.
            StartPoint.Copy(obj.StartPoint);
            EndPoint.Copy(obj.EndPoint);
        }
        #endregion


        #region 領域
        /// <summary>
        /// 領域を取得する。
        /// </summary>
        /// <returns>領域</returns>
        public RectangleD DataBounds()
        {
            // 領域なしの場合
            if (StartPoint.Point2d().Equals(EndPoint.Point2d()))
            {
                // Only fully equal points give Empty; points with equal X but different Z still
                // give a rectangle of zero width.
                return RectangleD.Empty;
            }

            MaxMinAverage xRange = new MaxMinAverage();
            MaxMinAverage zRange = new MaxMinAverage();

            xRange.SetData(StartPoint.X);
            zRange.SetData(StartPoint.Z);
            xRange.SetData(EndPoint.X);
            zRange.SetData(EndPoint.Z);
            
            // Start (5,1) and end (2,4) give X 2 to 5 and Z 1 to 4, so the rectangle is (2,1) with
            // width 3 and height 3.
            return new RectangleD(xRange.Min(), zRange.Min(),
                xRange.Max() - xRange.Min(), zRange.Max() - zRange.Min());
        }
        #endregion

		#region Memberes
		[NonSerialized]
		private SerializablePoint2d moStartPoint = new SerializablePoint2d();
		[NonSerialized]
        private SerializablePoint2d moEndPoint = new SerializablePoint2d();
        #endregion

    }
}
