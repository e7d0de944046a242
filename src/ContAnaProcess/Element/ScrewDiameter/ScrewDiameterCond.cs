/*
 * Groups the screw diameter analysis settings: a form/data number condition, three angle-typed
 * double values kept inside CheckDoubleContAna objects, and peak/valley conditions for the top and
 * bottom sides. Each double property reads and writes its checker's Data, so the checker is the
 * only store of the value, and XML serialization writes a plain number under the property's
 * element name. Copy pushes another instance's values into the sub-objects this instance already
 * owns. CheckData asks the sub-conditions to validate themselves, and RecalcCondCheck reports
 * whether selected settings differ from another instance.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ScrewDiameter
{
    [Serializable]
    public class ScrewDiameterCond
    {
        /// <summary>
        /// [NonSerialized] keeps binary serialization away from these backing fields, while the XML
        /// output comes from the public properties with XmlElement.
        /// </summary>
        [NonSerialized]
        FormDataNumberCond moFormDataNumberCond = new FormDataNumberCond();
        /// Form number / data number condition
        [XmlElement(ElementName = nameof(FormDataNumberCond))]
        public FormDataNumberCond FormDataNumberCond
        {
            get { return this.moFormDataNumberCond; }
            set { this.moFormDataNumberCond = value; }
        }

        /// <summary>
        /// The field is readonly, so the checker object is never swapped out and only its Data
        /// changes. A reference obtained through CheckThreshold therefore keeps seeing the current
        /// value.
        /// </summary>
        [NonSerialized]
        readonly CheckDoubleContAna moCheckThreshold =
            new CheckDoubleContAna( 10.0, 0.0, 100.0, 1, UnitManager.E_ValueType.Angle );
        public CheckDoubleContAna CheckThreshold => this.moCheckThreshold;

        /// <summary>
        /// Threshold
        /// </summary>
        [XmlElement(ElementName = nameof(Threshold))]
        public double Threshold
        {
            get { return this.moCheckThreshold.Data; }
            set { this.moCheckThreshold.Data = value; }
        }

        [NonSerialized]
        readonly CheckDoubleContAna moCheckExclusionOut =
            new CheckDoubleContAna( 15.0, 0.0, 100.0, 1, UnitManager.E_ValueType.Angle );
        public CheckDoubleContAna CheckExclusionOut => this.moCheckExclusionOut;

        /// <summary>
        /// Exclusion outside
        /// </summary>
        [XmlElement(ElementName = "ExclusionOutside")]
        public double ExclusionOut
        {
            // The XML element name is fixed as ExclusionOutside, so renaming this property does
            // not change the stored format. ExclusionIn works the same way with ExclusionInside.
            get { return this.moCheckExclusionOut.Data; }
            set { this.moCheckExclusionOut.Data = value; }
        }

        [NonSerialized]
        readonly CheckDoubleContAna moCheckExclusionIn =
            new CheckDoubleContAna(15.0, 0.0, 100.0, 1, UnitManager.E_ValueType.Angle);
        public CheckDoubleContAna CheckExclusionIn => this.moCheckExclusionIn;

        /// <summary>
        /// Exclusion inside
        /// </summary>
        [XmlElement(ElementName = "ExclusionInside")]
        public double ExclusionIn
        {
            get { return this.moCheckExclusionIn.Data; }
            set { this.moCheckExclusionIn.Data = value; }
        }

        [NonSerialized]
        PeakValleyCond moPeakValleyCondTop = new PeakValleyCond();
        /// <summary>
        /// Peak/valley condition (Top side)
        /// </summary>
        [XmlElement(ElementName = nameof(PeakValleyCondTop))]
        public PeakValleyCond PeakValleyCondTop
        {
            get { return this.moPeakValleyCondTop; }
            set { this.moPeakValleyCondTop = value; }
        }

        [NonSerialized]
        PeakValleyCond moPeakValleyCondBottom = new PeakValleyCond();
        /// <summary>
        /// Peak/valley condition (bottom side)
        /// </summary>
        [XmlElement(ElementName = nameof(PeakValleyCondBottom))]
        public PeakValleyCond PeakValleyCondBottom
        {
            get { return this.moPeakValleyCondBottom; }
            set { this.moPeakValleyCondBottom = value; }
        }

        /// <summary>
        /// Validates only the three sub-conditions. The three checker-backed doubles are not passed
        /// through any check here.
        /// </summary>
        public void CheckData()
        {
            this.FormDataNumberCond.CheckData();
            this.PeakValleyCondTop.CheckData();
            this.PeakValleyCondBottom.CheckData();
        }

        /// <summary>
        /// Copies values into this instance's own sub-objects instead of assigning obj's
        /// sub-objects, so this instance keeps its own references. A null obj fails on the first
        /// line.
        /// </summary>
        public void Copy(ScrewDiameterCond obj)
        {
            this.FormDataNumberCond.Copy(obj.FormDataNumberCond);
            // Assigning through the property writes into this instance's checker, not obj's.
            this.Threshold = obj.Threshold;
            this.ExclusionOut = obj.ExclusionOut;
            this.ExclusionIn = obj.ExclusionIn;
            this.PeakValleyCondTop.Copy(obj.PeakValleyCondTop);
            this.PeakValleyCondBottom.Copy(obj.PeakValleyCondBottom);
        }

        
        /// <summary>
        /// Returns true at the first compared setting that differs and false only when all six
        /// checks match. From the form/data number condition only CompositionFormNumber is
        /// compared, and from each peak/valley condition only JudgmentOrder. The doubles use
        /// JudgeConstant.IsEqual instead of ==. Example: with equal form numbers and threshold but
        /// a different ExclusionOut, it returns true without looking at ExclusionIn or the
        /// peak/valley conditions.
        /// </summary>
        public bool RecalcCondCheck(ScrewDiameterCond obj)
        {
            // Form number / data number condition
            if (this.FormDataNumberCond.CompositionFormNumber != obj.FormDataNumberCond.CompositionFormNumber)
            {
                return true;
            }

            // Threshold
            if (! JudgeConstant.IsEqual(this.Threshold, obj.Threshold))
            {
                return true;
            }

            // Exclusion outside
            if (! JudgeConstant.IsEqual(this.ExclusionOut, obj.ExclusionOut))
            {
                return true;
            }

            // Exclusion inside
            if (! JudgeConstant.IsEqual(this.ExclusionIn, obj.ExclusionIn))
            {
                return true;
            }

            // Peak/valley condition (Top side)
            if (this.PeakValleyCondTop.JudgmentOrder != obj.PeakValleyCondTop.JudgmentOrder)
            {
                return true;
            }

            // Peak/valley condition (bottom side)
            if (this.PeakValleyCondBottom.JudgmentOrder != obj.PeakValleyCondBottom.JudgmentOrder)
            {
                return true;
            }

            // Differences in any member not compared above leave the result false.
            return false;
        }
    }
}
