/*
 * Holds the two settings that make up polar smoothing: a smoothing-type condition and a cut-level
 * pitch condition. Both are created with the object, so they are present unless a setter replaces
 * them. CheckData, Copy and RecalcCondCheck each pass the call on to the two parts, smoothing type
 * first. Clone builds a new instance and fills its own sub-objects through Copy, so the clone does
 * not share this instance's sub-objects.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitchPolar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.SmoothingPolar
{
    /// <summary>
    /// 表示平滑化（Polar）に関する解析条件が保存されるクラスです。
    /// </summary>
    [Serializable]
    public class SmoothingPolarCond
    {
        #region プロパティ

        /// <summary>
        /// 平滑化の種類を取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "SmoothingTypeCond")]
        public SmoothingTypeCond SmoothingTypeCond
        {
            set { this.moSmoothingTypeCond = value;}
            get { return this.moSmoothingTypeCond; }
        }
        private SmoothingTypeCond moSmoothingTypeCond = new SmoothingTypeCond();

        /// <summary>
        /// カットレベルの刻み幅（Polar）を取得又は設定します。
        /// </summary>
        [XmlElement(ElementName = "CutLevelPitchPolarCond")]
        public CutLevelPitchPolarCond CutLevelPitchPolarCond
        {
            set { this.moCutLevelPitchPolarCond = value;}
            get { return this.moCutLevelPitchPolarCond; }
        }
        private CutLevelPitchPolarCond moCutLevelPitchPolarCond = new CutLevelPitchPolarCond();

        #endregion
        #region コンストラクタ、デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SmoothingPolarCond()
        {
        }

        #endregion
        #region メソッド

        /// <summary>
        /// 各値の設定をチェックして、問題がある場合は自動的に修正します。
        /// </summary>
        public void CheckData()
        {
            this.moSmoothingTypeCond.CheckData();
            this.moCutLevelPitchPolarCond.CheckData();
        }

        /// <summary>
        /// 指定した解析条件をこの解析解析条件に複製します。
        /// </summary>
        public void Copy(SmoothingPolarCond obj)
        {
            // Copy writes into the sub-objects this instance already holds and does not replace
            // the references, so anyone holding those sub-objects sees the new values. A null obj
            // throws a NullReferenceException at this line.
            this.moSmoothingTypeCond.Copy(obj.SmoothingTypeCond);
            this.moCutLevelPitchPolarCond.Copy(obj.CutLevelPitchPolarCond);
        }

        /// <summary>
        /// この解析条件の複製を作成します。
        /// </summary>
        public SmoothingPolarCond Clone()
        {
            SmoothingPolarCond copy = new SmoothingPolarCond();

            copy.Copy(this);

            return copy;
        }

        /// <summary>
        /// この解析条件と指定した解析条件を比較して再計算条件であるかを調査します。
        /// </summary>
        public bool RecalcCondCheck(SmoothingPolarCond obj)
        {
            // Returns true as soon as the smoothing type reports a difference that needs a
            // recalculation, and then skips the cut-level check.
            if (this.moSmoothingTypeCond.RecalcCondCheck(obj.SmoothingTypeCond))
            {
                return true;
            }
            if (this.moCutLevelPitchPolarCond.RecalcCondCheck(obj.CutLevelPitchPolarCond))
            {
                return true;
            }

            // Reached only when neither part reports a recalculation difference.
            return false;
        }

        #endregion
    }
}
