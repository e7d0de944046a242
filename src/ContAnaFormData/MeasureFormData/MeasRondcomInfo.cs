/*
 * Holds the Rondcom values recorded with a measurement: a time counter and a flag saying whether
 * the Rondcom start was triggered. Both are exposed as XML elements through public properties.
 * RondcomAxisTCounter_ToSystem formats the counter in the system time unit, and
 * MakeDataDetailRondcom uses it for the detail list.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// Rondcom計算関連のMeasureData
    /// </summary>
    public class MeasRondcomInfo
    {
        /// <summary>
        /// Rondcom撮像時刻
        /// </summary>
        [NonSerialized]
        private double mdRondcomAxisTCounter = 0.0d;
        /// <summary>
        /// Serialized under the element name RondcomAxisTCounter. Its value defaults to 0.0.
        /// </summary>
        [XmlElement( ElementName = "RondcomAxisTCounter" )]
        public double RondcomAxisTCounter
        {
            get { return this.mdRondcomAxisTCounter; }
            set { this.mdRondcomAxisTCounter = value; }
        }
        /// <summary>
        /// Rondcom撮像時刻をシステム基準単位で取得する
        /// </summary>
        public string RondcomAxisTCounter_ToSystem()
        {
            // Gets the time-unit converter twice, once to convert and format the value and once
            // for the unit suffix, and joins the two results.
            string sSystemUnit = UnitManager.UnitChange( UnitManager.E_ValueType.Time ).ToSystemString( this.RondcomAxisTCounter ) + UnitManager.UnitChange( UnitManager.E_ValueType.Time ).UnitString;
            return sSystemUnit;
        }

        /// <summary>
        /// Rondcom撮像開始が押されたか
        /// </summary>
        private bool mtRondConnectStart = false;
        /// <summary>
        /// Serialized as RondConnectStart and defaults to false. MakeDataDetailRondcom shows the
        /// counter only when this is true.
        /// </summary>
        [XmlElement( ElementName = "RondConnectStart" )]
        public bool RondConnectStart
        {
            get { return this.mtRondConnectStart; }
            set { this.mtRondConnectStart = value; }
        }
    }
}
