/*
 * Holds three child condition objects (direction normal, interpolation and collation direction)
 * and writes each out as its own XML element. CheckData and Copy pass straight through to each
 * child. A private static Default instance acts as a stored template: SaveDefault copies the
 * current values into it, and NewDefault hands back a clone of it. Later NewDefault calls
 * therefore reflect the most recent SaveDefault.
 */
#region using
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Interpolation;
#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData
{
    [Serializable()]
    public class MeasDataToNomDataCond
    {
        /// <summary>
        /// Shared template that SaveDefault writes into and NewDefault clones from. Until
        /// SaveDefault runs, it holds whatever the parameterless constructor gives the children.
        /// </summary>
        private readonly static MeasDataToNomDataCond Default = new MeasDataToNomDataCond();
        private DirectionNormalCond moDirectionNormalCond = new DirectionNormalCond();
        [XmlElement(ElementName = "DirectionNormalCond")]
        public DirectionNormalCond DirectionNormalCond
        {
            get { return moDirectionNormalCond; }
            set { moDirectionNormalCond = value; }
        }

        private InterpolationCond moInterpolationCond = new InterpolationCond();
        [XmlElement(ElementName = "InterpolationCond")]
        public InterpolationCond InterpolationCond
        {
            get { return moInterpolationCond; }
            set { moInterpolationCond = value; }
        }

        private CollationDirCond moCollationDirCond = new CollationDirCond();
        [XmlElement(ElementName = "CollationDirCond")]
        public CollationDirCond CollationDirCond
        {
            get { return moCollationDirCond; }
            set { moCollationDirCond = value; }
        }

        public MeasDataToNomDataCond() { }

        /// <summary>
        /// Validates the three children in a fixed order. What counts as invalid, and what happens
        /// then, is decided by each child's own CheckData.
        /// </summary>
        public void CheckData()
        {
            moDirectionNormalCond.CheckData();
            moInterpolationCond.CheckData();
            moCollationDirCond.CheckData();
        }

        /// <summary>
        /// Copies into the child objects this instance already holds rather than replacing them, so
        /// child references taken earlier from the getters stay live. A null obj throws
        /// NullReferenceException at the first property read.
        /// </summary>
        public void Copy(MeasDataToNomDataCond obj)
        {
            moDirectionNormalCond.Copy(obj.DirectionNormalCond);
            moInterpolationCond.Copy(obj.InterpolationCond);
            moCollationDirCond.Copy(obj.CollationDirCond);
        }

        /// <summary>
        /// 固定値に設定します。
        /// </summary>
        public void SaveDefault()
        {
            // Pushes this instance's values into the shared Default, so every later NewDefault
            // starts from them.
            Default.Copy(this);
        }
        /// <summary>
        /// MeasDataToNomDataCondを複製します。
        /// </summary>
        /// <returns>複製したMeasDataToNomDataCond</returns>
        public MeasDataToNomDataCond Clone()
        {
            // The new instance builds its own children in its field initializers and then receives
            // this instance's values, so the clone does not hold this instance's child objects.
            MeasDataToNomDataCond oCond = new MeasDataToNomDataCond();
            oCond.Copy(this);
            return oCond;
        }
        /// <summary>
        /// 固定値を取得します。
        /// </summary>
        /// <returns>固定値</returns>
        public static MeasDataToNomDataCond NewDefault()
        {
            // Returns a clone so callers can edit the result without changing the shared Default.
            return Default.Clone();
        }
    }
}
