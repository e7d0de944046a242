/*
 * Holds the screen position of the data overview frame as two integers serialized to XML as
 * XPosition and YPosition elements. Each value is stored in its own CheckInt, created with 0 and
 * the bounds int.MinValue and int.MaxValue. The int properties only forward to that object's Data,
 * so there is no separate copy to keep in step.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview
{
	#region [ FrmDataOverView frame class ] 

	/// <summary>
	/// XmlSerializer works through the public properties, and the implicit constructor has already
	/// built both CheckInt fields before any property is set.
	/// </summary>
	[Serializable]
    public class FrmDataOverviewCond
	{
        #region XPosition(ElementName=XPosition) 

        /// <summary> XPositionCheckクラスを取得する。 </summary>
        public CheckInt CheckXPosition
        {
            // Because the field is readonly, the returned object always backs XPosition.
            get { return moCheckXPosition; }
        }

        /// <summary> XPositionを取得設定する。 </summary>
        [XmlElement(ElementName = "XPosition")]
        public int XPosition
        {
            get { return moCheckXPosition.Data; }
            // A value set here, including one loaded from XML, is the value later read through
            // CheckXPosition.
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
