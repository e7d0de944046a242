/*
 * Groups three condition objects for the line-pitch calculation: fit method, abnormal-value
 * removal and projection display. Checking, copying and change detection are forwarded to each of
 * them in that order.
 */
using System;
using System.Runtime.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch
{
    /// <summary>
    /// 直線間距離計算条件保持クラス
    /// </summary>
    [Serializable]
    public class LinePitchCalcCond
    {
        #region operator


        /// <summary>
        /// NonSerialized applies only to binary serialization; XML serialization still writes the
        /// public property. After binary deserialization it is re-created with its default.
        /// </summary>
        [NonSerialized]
        private LineCalcMethodCond moLineCalcMethodCond = new LineCalcMethodCond();

        /// <summary>
        /// Field initializers do not run during binary deserialization. Without this callback the
        /// non-serialized field would stay null, and every member that reads it would fail.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedLinePitchCalcCond(StreamingContext context)
        {
            moLineCalcMethodCond = new LineCalcMethodCond();
        }

        /// <summary>
        /// 直線計算方法
        /// </summary>
        public LineCalcMethodCond LineCalcMethodCond
        {
            // After binary deserialization, this returns a fresh default rather than the method
            // that was in use when the object was saved.
            get { return moLineCalcMethodCond; }
            set { moLineCalcMethodCond = value; }
        }

        private AbnormalRemoveCond moAbnormalRemoveCond = new AbnormalRemoveCond();
        /// <summary>
        /// 異常値削除
        /// </summary>
        public AbnormalRemoveCond AbnormalRemoveCond
        {
            get { return moAbnormalRemoveCond; }
            set { moAbnormalRemoveCond = value; }
        }

        private AbsoluteDisplayCond moAbsoluteDisplayCond = new AbsoluteDisplayCond();
        /// <summary>
        /// 投影有無
        /// </summary>
        public AbsoluteDisplayCond AbsoluteDisplayCond
        {
            get { return moAbsoluteDisplayCond; }
            set { moAbsoluteDisplayCond = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// データの整合性をチェックする
        /// </summary>
        public void CheckData()
        {
            moLineCalcMethodCond.CheckData();
            moAbnormalRemoveCond.CheckData();
            moAbsoluteDisplayCond.CheckData();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(LinePitchCalcCond obj)
        {
            // Copies into the three objects this instance already owns rather than assigning the
            // objects held by obj.
            moLineCalcMethodCond.Copy(obj.LineCalcMethodCond);
            moAbnormalRemoveCond.Copy(obj.AbnormalRemoveCond);
            moAbsoluteDisplayCond.Copy(obj.AbsoluteDisplayCond);
        }

        /// <summary>
        /// 係数要求有判定
        /// </summary>
        public bool RecalcCondCheck(LinePitchCalcCond obj)
        {
            //直線計算方法判定
            if (LineCalcMethodCond.RecalcCondCheck(obj.LineCalcMethodCond))
            {
                // Returns at the first sub-condition that reports a needed recalculation; later
                // ones are not checked.
                return true;
            }


            if (AbnormalRemoveCond.RecalcCondCheck(obj.AbnormalRemoveCond))
            {
                return true;
            }


            //投影有無の係数要求有判定
            if (AbsoluteDisplayCond.RecalcCondCheck(obj.AbsoluteDisplayCond))
            {
                return true;
            }
            // False only when none of the three sub-conditions asks for recalculation.
            return false;
        }
        #endregion
    }
}
