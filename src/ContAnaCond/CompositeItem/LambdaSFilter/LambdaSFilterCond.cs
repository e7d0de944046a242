/*
 * Holds the three sub-conditions of a filter setting (type, cut-off, robust spline) and validates,
 * copies, clones and compares them. CheckData and Copy pass the work to each sub-condition in
 * turn. Clone builds a new instance and copies this one into it. A static Default instance serves
 * as a template: SaveDefault copies the current settings into it, and NewDefault returns a clone
 * of it. NewDefault therefore reflects user values only after SaveDefault has run.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter
{
    [Serializable]
    public class LambdaSFilterCond
    {
        #region Property
        public SingleItem.LambdaSFilterType.LambdaSFilterTypeCond TypeCond { get { return moTypeCond; } set { moTypeCond = value; } }
        public SingleItem.RobustSpline.RobustSplineCond RobustSplineCond { get { return moRobustSplineCond; } set { moRobustSplineCond = value; } }
        public SingleItem.LambdaSFilterCutOff.LambdaSFilterCutOffCond CutOffCond { get { return moCutOffCond; } set { moCutOffCond = value; } }
        #endregion

        #region Method
        public LambdaSFilterCond() { }

        public void CheckData()
        {
            moCutOffCond.CheckData();
            moTypeCond.CheckData();
            moRobustSplineCond.CheckData();
        }

        /// <summary>
        /// Copies into the existing sub-condition objects rather than swapping references, so this
        /// instance keeps the three objects its fields already point to.
        /// </summary>
        public void Copy(LambdaSFilterCond obj)
        {
            moCutOffCond.Copy(obj.CutOffCond);
            moTypeCond.Copy(obj.TypeCond);
            moRobustSplineCond.Copy(obj.RobustSplineCond);
        }

        public LambdaSFilterCond Clone()
        {
            var _oRet = new LambdaSFilterCond();
            _oRet.Copy(this);
            return _oRet;
        }

        /// <summary>
        /// Returns true at the first difference in filter type, cut-off value, bend coefficient or
        /// robust coefficient. No other sub-condition values are compared, so changes to them
        /// report no recalculation. The comparisons use plain !=.
        /// </summary>
        public bool RecalcCondCheck(LambdaSFilterCond obj)
        {
            if (TypeCond.Type != obj.TypeCond.Type)
            {
                return true;
            }

            if (CutOffCond.CutOffValue != obj.CutOffCond.CutOffValue)
            {
                return true;
            }

            if (RobustSplineCond.BendCoef != obj.RobustSplineCond.BendCoef)
            {
                return true;
            }
            if (RobustSplineCond.RobustCoef != obj.RobustSplineCond.RobustCoef)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Template shared by every caller in the process. It starts as a freshly constructed
        /// instance and changes only through SaveDefault.
        /// </summary>
        static readonly LambdaSFilterCond Default = new LambdaSFilterCond();
        public static LambdaSFilterCond NewDefault()
        {
            // Returns a clone, which has its own sub-condition objects, so callers can edit the
            // result without touching the template.
            return LambdaSFilterCond.Default.Clone();
        }

        public void SaveDefault()
        {
            // Overwrites the template with this instance's values, so later NewDefault calls
            // return copies of them.
            LambdaSFilterCond.Default.Copy(this);
        }

        #endregion

        #region Private Member
        SingleItem.LambdaSFilterType.LambdaSFilterTypeCond moTypeCond = new SingleItem.LambdaSFilterType.LambdaSFilterTypeCond();
        SingleItem.RobustSpline.RobustSplineCond moRobustSplineCond = new SingleItem.RobustSpline.RobustSplineCond();
        SingleItem.LambdaSFilterCutOff.LambdaSFilterCutOffCond moCutOffCond = new SingleItem.LambdaSFilterCutOff.LambdaSFilterCutOffCond();
        #endregion


    }
}
