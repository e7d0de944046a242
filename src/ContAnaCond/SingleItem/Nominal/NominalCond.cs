/*
 * Holds the nominal Pitch and Radius values, each stored in a CheckDoubleDeviation checker whose
 * Data the public property reads and writes. The checkers are built with fixed constructor
 * arguments and exposed through getter-only Check* properties. XmlSerializer leaves them out and
 * writes only the elements Pitch and Radius. Copy transfers both values from another instance.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Length.Deviation;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Nominal
{
    /// <summary>
    /// 公称寸法条件
    /// </summary>
    [Serializable]
    public class NominalCond
    {
        #region プロパティ
        /// <summary>ピッチ</summary>
        [NonSerialized]
        private readonly CheckDoubleDeviation moCheckPitch
            = new CheckDoubleDeviation(10.0, 1.0, 5000000.0, 4);
        /// <summary>ピッチ(チェック用)</summary>
        public CheckDoubleDeviation CheckPitch
        {
            // Hands out the same checker that stores Pitch, so anything a caller changes on it is
            // what Pitch then returns.
            get { return moCheckPitch; }
        }

        /// <summary>ピッチ</summary>
        [XmlElement(ElementName = "Pitch")]
        public double Pitch
        {
            get { return moCheckPitch.Data; }
            set { moCheckPitch.Data = value; }
        }

        /// <summary>半径</summary>
        [NonSerialized]
        private readonly CheckDoubleDeviation moCheckRadius
            = new CheckDoubleDeviation(1000.0, 0.1, 9999999.9999, 4);
        /// <summary>半径(チェック用)</summary>
        public CheckDoubleDeviation CheckRadius
        {
            get { return moCheckRadius; }
        }

        /// <summary>半径</summary>
        [XmlElement(ElementName = "Radius")]
        public double Radius
        {
            get { return moCheckRadius.Data; }
            set { moCheckRadius.Data = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NominalCond()
        {
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// 値のチェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// オブジェクトのコピー
        /// </summary>
        /// <param name="obj">コピー元オブジェクト</param>
        public void Copy(NominalCond obj)
        {
            // Values pass through the setters, so this object's readonly checkers stay in place
            // and only their Data is replaced; a null obj throws NullReferenceException.
            this.Pitch = obj.Pitch;
            this.Radius = obj.Radius;
        }
        #endregion
    }
}
