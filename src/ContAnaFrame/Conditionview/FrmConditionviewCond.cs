/*
 * Holds the screen position of a condition view frame as two integers that the XML serializer
 * writes as XPosition and YPosition elements. Each coordinate lives inside its own CheckInt, and
 * the int properties read and write that object's Data, so the serialized value and the value seen
 * through CheckXPosition or CheckYPosition are the same value.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
	#region [ Condition view frame class ] 

	/// <summary>
	/// XmlSerializer goes through the public int properties rather than the private fields, so both
	/// CheckInt objects must already exist; the field initializers create them in the implicit
	/// constructor.
	/// </summary>
	[Serializable]
    public class FrmConditionviewCond
	{
        #region XPosition(ElementName=XPosition) 

        /// <summary> XPositionCheckクラスを取得する。 </summary>
        public CheckInt CheckXPosition
        {
            // The field is readonly, so this reference stays tied to XPosition for the object's
            // whole life.
            get { return moCheckXPosition; }
        }

        /// <summary> XPositionを取得設定する。 </summary>
        [XmlElement(ElementName = "XPosition")]
        public int XPosition
        {
            get { return moCheckXPosition.Data; }
            // Writing goes straight into the CheckInt, so loading XML updates the same object that
            // CheckXPosition hands out.
            set { moCheckXPosition.Data = value; }
        }

        /// <summary> XPositionをチェックするためのクラス</summary>
        [NonSerialized]
        private readonly CheckInt moCheckXPosition = new CheckInt(0, int.MinValue, int.MaxValue);

        #endregion

        #region YPosition(ElementName=YPosition) 

        /// <summary> YPositionCheckクラスを取得する。 </summary>
        public CheckInt CheckYPosition
        {
            get { return moCheckYPosition; }
        }

        /// <summary> YPositionを取得設定する。 </summary>
        [XmlElement(ElementName = "YPosition")]
        public int YPosition
        {
            get { return moCheckYPosition.Data; }
            set { moCheckYPosition.Data = value; }
        }

        /// <summary> YPositionをチェックするためのクラス</summary>
        [NonSerialized]
        private readonly CheckInt moCheckYPosition = new CheckInt(0, int.MinValue, int.MaxValue);

        #endregion


        #region メソッド

        /// <summary>
        /// 全データをチェックする
        /// </summary>
        public void CheckData()
        {
        }
        #endregion // メソッド

	}

	#endregion
}
