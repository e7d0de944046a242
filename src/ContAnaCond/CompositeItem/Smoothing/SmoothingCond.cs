/*
 * Holds the smoothing type and the cut level and pitch settings, serialized as two XML elements,
 * and provides validation, copying and a shared default. SaveDefault writes an instance into one
 * static Default object, and NewDefault hands out a fresh copy of it. A saved default therefore
 * affects every later NewDefault call. RecalcCondCheck compares two conditions to decide whether
 * smoothing must be computed again.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing
{
    /// <summary>
    /// スムージング条件クラスです。
    /// </summary>
    [Serializable]
    public class SmoothingCond
    {
        /// <summary>
        /// スムージング種類条件プロパティです。
        /// </summary>
        [XmlElement(ElementName = "SmoothingTypeCond")]
        public SmoothingTypeCond SmoothingTypeCond
        {
            get
            {
                return moSmoothingTypeCond;
            }
            set
            {
                moSmoothingTypeCond = value;
            }
        }

        /// <summary>
        /// カットレベルとピッチ幅条件プロパティです。
        /// </summary>
        [XmlElement(ElementName = "CutLevelPitchCond")]
        public CutLevelPitchCond CutLevelPitchCond
        {
            get
            {
                return moCutLevelPitchCond;
            }
            set
            {
                moCutLevelPitchCond = value;
            }
        }

        /// <summary>
        /// スムージング種類条件情報メンバです。
        /// </summary>
        private SmoothingTypeCond moSmoothingTypeCond = new SmoothingTypeCond();

        /// <summary>
        /// カットレベルとピッチ幅条件情報メンバです。
        /// </summary>
        private CutLevelPitchCond moCutLevelPitchCond = new CutLevelPitchCond();

        /// <summary>
        /// デフォルト値。
        /// </summary>
        private static readonly SmoothingCond Default = new SmoothingCond();

        /// <summary>
        ///  コンストラクタです。
        /// </summary>
        public SmoothingCond()
        {
        }

        /// <summary>
        ///  入力チェックです。
        /// </summary>
        public void CheckData()
        {
            // Validation is delegated to the two child conditions, the smoothing type first.
            moSmoothingTypeCond.CheckData();
            moCutLevelPitchCond.CheckData();
        }

        /// <summary>
        /// 自身を指定オブジェクトの値にコピーします。
        /// </summary>
        /// <param name="obj">コピー元オブジェクト。</param>
        public void Copy(SmoothingCond obj)
        {
            // Values are copied into this object's existing child objects through their own Copy
            // methods rather than by taking obj's references.
            moSmoothingTypeCond.Copy(obj.SmoothingTypeCond);
            moCutLevelPitchCond.Copy(obj.CutLevelPitchCond);
        }

        /// <summary>
        /// デフォルト値セット。
        /// </summary>
        public void SaveDefault()
        {
            // Default is shared by all instances, so copying this into it changes what NewDefault
            // returns from then on.
            Default.Copy(this);
        }

        /// <summary>
        /// 簡易コピー。
        /// </summary>
        /// <returns>複製オブジェクト。</returns>
        public SmoothingCond Clone()
        {
            // The constructor creates fresh child objects and Copy fills them, so the clone does
            // not share child objects with this one.
            var newOne = new SmoothingCond();
            newOne.Copy(this);
            return newOne;
        }


        /// <summary>
        /// デフォルト取得。
        /// </summary>
        /// <returns>デフォルトスムージング条件</returns>
        public static SmoothingCond NewDefault()
        {
            // Cloning gives the caller an object it can change without touching the shared
            // Default.
            return Default.Clone();
        }

        /// <summary>
        /// 帳票条件から、計算必要チェックをおこないます。
        /// </summary>
        /// <param name="obj">帳票条件。</param>
        /// <returns>true:スムージング必要、false:スムージング不要。</returns>
        public bool RecalcCondCheck(SmoothingCond obj)
        {
            // Returns true at the first difference found: cut level, then pitch, both compared
            // with IsLengthEqual, then the smoothing type by value.
            if (!JudgeConstant.IsLengthEqual(CutLevelPitchCond.CutLevel, obj.CutLevelPitchCond.CutLevel))
                return true;
            if (!JudgeConstant.IsLengthEqual(CutLevelPitchCond.Pitch, obj.CutLevelPitchCond.Pitch))
                return true;
            if (SmoothingTypeCond.Type != obj.SmoothingTypeCond.Type)
                return true;

            // All three settings match, so no recalculation is needed.
            return false;
        }
    }
}
