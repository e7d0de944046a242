/*
 * Holds the λs filter cutoff value and the list of standard cutoffs offered for it. The value
 * lives inside a CheckDouble checker built with fixed numbers and the LENGTH value type.
 * CutOffValue forwards to that checker's Data and is the only member marked for XML. ConstValues
 * is rebuilt from the current UnitManager.LengthUnit on every read.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LambdaSFilterCutOff
{
    /// <summary>
    /// λsフィルタカットオフ値条件
    /// </summary>
    [Serializable()]
    public class LambdaSFilterCutOffCond
    {
        #region メンバ

        /// <summary>
        /// カットオフ値 (Check用)
        /// </summary>
        [NonSerialized()]
        readonly CheckDouble moCutOffValue = new CheckDouble(80, 5, 800, 0, UnitManager.E_ValueType.LENGTH);

        #endregion //メンバ

        #region プロパティ

        /// <summary>
        /// カットオフ値 (Check用)
        /// </summary>
        public CheckDouble CheckCoutOffValue
        {
            get { return moCutOffValue; }
        }

        /// <summary>
        /// カットオフ値[mm unit]
        /// </summary>
        [System.Xml.Serialization.XmlElement("CutOffValue")]
        public double CutOffValue
        {
            get
            {
                // Reads go straight to the checker, so this value and the one seen through
                // CheckCoutOffValue are the same.
                return moCutOffValue.Data;
            }
            set
            {
                moCutOffValue.Data = value;
            }
        }

        /// <summary>
        /// 定数
        /// </summary>
        public List<double> ConstValues
        {
            get
            {
                var rList = new List<double>();
                // A new list is built on each get, so a caller can change the result without
                // affecting later reads. A length unit that matches neither case returns an empty
                // list.
                switch (UnitManager.LengthUnit)
                {
                    case E_LengthUnitType.LENGTH_MM_UNIT:
                        rList.AddRange(new double[] { 8, 25, 80, 250, 800 });
                        break;

                    case E_LengthUnitType.LENGTH_INCH_UNIT:
                        // In inch mode, the steps 0.3, 1, 3, 10 and 30 are passed through
                        // InchToMM. This keeps the list in the same unit as CutOffValue, whose
                        // comment names mm.
                        rList.AddRange(new double[] {
                            UnitChangeFunction.InchToMM(0.3),
                            UnitChangeFunction.InchToMM(1),
                            UnitChangeFunction.InchToMM(3),
                            UnitChangeFunction.InchToMM(10),
                            UnitChangeFunction.InchToMM(30)
                            });
                        break;
                }
                return rList;
            }
        }

        #endregion //プロパティ

        #region メソッド

        public void Copy(LambdaSFilterCutOffCond obj)
        {
            // Copies only the cutoff value, through the setter into this object's checker.
            CutOffValue = obj.CutOffValue;
        }
        
        /// <summary>
        /// 不正値チェック
        /// </summary>
        public void CheckData()
        {

        }

        #endregion //メソッド
    }
}
