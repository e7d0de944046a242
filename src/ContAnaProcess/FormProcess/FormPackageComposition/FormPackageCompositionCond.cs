/*
 * Holds the settings for one form composition: the joining pattern and the form numbers to join,
 * with copy, clone, check and recalculation comparison built on them. Binary serialization skips
 * both fields, and they reach XML only through their properties, whose element names must match
 * the saved data.
 */
using System;

using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormPackageCompositionPattern;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPackageComposition
{
    /// <summary>
    /// フォーム集約の条件クラス
    /// </summary>
    [SerializableAttribute()]
    public class FormPackageCompositionCond
    {
        #region フィールド
        /// <summary>
        /// 集約パターン
        /// </summary>
        [NonSerialized()]
        private FormPackageCompositionPatternCond moFormPackageCompositionPatternCond = new FormPackageCompositionPatternCond();

        /// <summary>
        /// 集約するフォームリスト
        /// </summary>
        [NonSerialized()]
        private SerializableCollection<int> moFormCompositionList = new SerializableCollection<int>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormPackageCompositionCond()
        {
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 集約パターン
        /// </summary>
        /// <value></value>
        /// <returns>集約パターン</returns>
        [XmlElement(ElementName="FormPackageCompositionPatternCond")]
        public FormPackageCompositionPatternCond FormPackageCompositionPatternCond
        {
            get { return moFormPackageCompositionPatternCond; }
            // The setter swaps the pattern object. Copy instead copies into the existing one, so
            // code holding the old object is unaffected only by the setter.
            set { moFormPackageCompositionPatternCond = value; }
        }

        /// <summary>
        /// 集約するフォームリスト 
        /// </summary>
        /// <value></value>
        /// <returns>フォーム番号のリスト</returns>
        [XmlElement(ElementName="FormCompositionList")]
        public SerializableCollection<int> FormCompositionList
        {
            get { return this.moFormCompositionList; }
            // The setter replaces the collection object. Copy uses it so that each instance gets
            // its own list.
            set { this.moFormCompositionList = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// データの変更禁止状態をチェックし、異常値が書き込まれていればデフォルトの値で補間する。
        /// チェックする項目：
        /// ・パラメータの変更禁止
        /// </summary>
        public void CheckData()
        {
            // Only the pattern is checked. The form list has no check here.
            this.FormPackageCompositionPatternCond.CheckData();
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <param name="obj">複製元</param>
        public void Copy(FormPackageCompositionCond obj)
        {
            FormPackageCompositionCond oProj = obj;
            // Copy transfers the pattern and the form numbers of FormCompositionList.
            this.FormPackageCompositionPatternCond.Copy(oProj.FormPackageCompositionPatternCond);
            // A new collection is created rather than the old one being cleared, so a list still
            // referenced elsewhere keeps its contents. A null source list results in an empty
            // list.
            this.FormCompositionList = new SerializableCollection<int>();
            if (oProj.FormCompositionList != null)
            {
                foreach (int iFormNo in oProj.FormCompositionList)
                {
                    this.FormCompositionList.Add(iFormNo);
                }
            }
        }

        /// <summary>
        /// 再計算条件の判定
        /// </summary>
        /// <param name="obj">比較条件</param>
        /// <returns>false:変更点無し</returns>
        public bool RecalcCondCheck(FormPackageCompositionCond obj)
        {
            // Only the pattern type is compared, so a changed form list alone returns false.
            if (this.FormPackageCompositionPatternCond.PatternType != obj.FormPackageCompositionPatternCond.PatternType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 複製して新規インスタンス作成
        /// </summary>
        /// <returns>複製されたフォーム集約のインスタンス</returns>
        public FormPackageCompositionCond Clone()
        {
            FormPackageCompositionCond oFormPackageCompositionCond = new FormPackageCompositionCond();
            // Clone is a new default instance followed by Copy. The copy shares neither the list
            // nor the pattern object with this one, because Copy copies into the new instance's
            // own pattern object.
            oFormPackageCompositionCond.Copy(this);
            return oFormPackageCompositionCond;
        }
        #endregion

    }


}
