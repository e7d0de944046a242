/*
 * Holds the display colour for NG check items in a CheckColor, which is kept out of binary
 * serialization and exposed both as a Color and as an ARGB integer. Only the ARGB integer is
 * written to XML, as DispNgColorArgb. Clone builds a new object and fills it through Copy.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting
{
    /// <summary>
    /// 保存检查结果的显示信息的类
    /// </summary>
    [Serializable]
    public class AnaResultDispInfo
    {
        /// <summary>
        /// NG检查项目显示颜色[BINARY]
        /// </summary>
        [NonSerialized]
        private Brasanor.Selrazo.Tims.SysCond.CheckValue.CheckColor moCheckDispNgColor = new SysCond.CheckValue.CheckColor(Color.Black);

        /// <summary>
        /// Binary deserialization skips the NonSerialized field and does not run its initializer,
        /// so this recreates the field as black. Any colour held before binary serialization is
        /// therefore not restored.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedDispInfo(StreamingContext context)
        {
            this.moCheckDispNgColor = new SysCond.CheckValue.CheckColor(Color.Black);
        }

        /// <summary>
        /// NG检查项目显示颜色
        /// </summary>
        [XmlIgnore]
        public CheckColor CheckDispNgColor
        {
            get { return this.moCheckDispNgColor; }
        }

        /// <summary>
        /// NG检查项目显示颜色
        /// </summary>
        [XmlIgnore]
        public Color DispNgColor
        {
            get { return this.moCheckDispNgColor.Color; }
            set { this.moCheckDispNgColor.Color = value; }
        }

        /// <summary>
        /// NG检查项目显示颜色(Argb)
        /// </summary>
        [XmlElement(ElementName = "DispNgColorArgb")]
        public Int32 DispNgColorArgb
        {
            get { return this.moCheckDispNgColor.Argb; }
            set { this.moCheckDispNgColor.Argb = value; }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="oCond">资源信息</param>
        public void Copy(AnaResultDispInfo oCond)
        {
            // Copies the Color value into this object's own CheckColor instead of taking the other
            // object's reference, so the two objects never share one colour holder.
            this.moCheckDispNgColor.Color = oCond.moCheckDispNgColor.Color;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns>副本</returns>
        public AnaResultDispInfo Clone()
        {
            AnaResultDispInfo result = new AnaResultDispInfo();
            result.Copy(this);
            return result;
        }

        /// <summary>
        /// 确认数据
        /// </summary>
        public void CheckData()
        {
        }
    }
}
