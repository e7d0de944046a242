/*
 * Bundles a parallel-transfer condition and a rotation-transfer condition for the aspheric best
 * fit, written to XML as the ParallelTransferCond and RotationTransferCond elements. CheckData and
 * Copy pass the call on to both parts. A static Default instance holds a template: SaveDefault
 * copies the current values into it, and NewDefault hands out a clone of it. RecalcCondCheck tells
 * whether a recalculation is needed by comparing two fields with another instance.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereParallelTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereRotationTransfer;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.AsphereBestFit
{
    /// <summary>
    /// 非球面ベストフィット条件
    /// </summary>
    [Serializable]
    public class AsphereBestFitCond
    {
        #region Private メンバ
        /// <summary>
        /// Both parts are created with the object, so the getters return non-null unless a setter
        /// assigns null.
        /// </summary>
        private AsphereParallelTransferCond moParallelTransferCond = new AsphereParallelTransferCond();
        private AsphereRotationTransferCond moRotationTransferCond = new AsphereRotationTransferCond();
        #endregion

        #region Public プロパティ
        /// <summary>
        /// AsphereParallelTransfer条件
        /// </summary>
        [XmlElement(ElementName = "ParallelTransferCond")]
        public AsphereParallelTransferCond ParallelTransferCond
        {
            get { return moParallelTransferCond; }
            set { moParallelTransferCond = value; }
        }
        /// <summary>
        /// AsphereRotationTransfer条件
        /// </summary>
        [XmlElement(ElementName = "RotationTransferCond")]
        public AsphereRotationTransferCond RotationTransferCond
        {
            get { return moRotationTransferCond; }
            set { moRotationTransferCond = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AsphereBestFitCond()
        {

        }
        #endregion

        #region パブリックメソッド
        public void CheckData()
        {
            // Each part checks itself in turn; if the first throws, the second is not checked.
            moParallelTransferCond.CheckData();
            moRotationTransferCond.CheckData();
        }
        public void Copy(AsphereBestFitCond obj)
        {
            // Copies through each part's own Copy instead of taking obj's part references; a null
            // obj throws.
            moParallelTransferCond.Copy(obj.ParallelTransferCond);
            moRotationTransferCond.Copy(obj.RotationTransferCond);
        }
        #endregion

        #region 起動時条件ファイル作成処理

        /// <summary>
        /// This single template is shared by every instance. It starts with the constructor's
        /// values until SaveDefault overwrites them.
        /// </summary>
        private static readonly AsphereBestFitCond Default = new AsphereBestFitCond();

        /// <summary>
        /// デフォルト条件を保存する。
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the template with this instance's values, so every later NewDefault
            // starts from them.
            Default.Copy(this);
        }

        /// <summary>
        /// Cloneを作成する。
        /// </summary>
        public AsphereBestFitCond Clone()
        {
            // A fresh instance already has its own parts, which Copy then fills.
            AsphereBestFitCond obj = new AsphereBestFitCond();
            obj.Copy(this);
            return obj;
        }

        /// <summary>
        /// 新しいデフォルト条件を作成する。
        /// </summary>
        /// <returns>新しいデフォルト条件</returns>
        public static AsphereBestFitCond NewDefault()
        {
            // Each call returns a new object, so changing the result leaves the template as it
            // was.
            return Default.Clone();
        }

        #endregion

        #region 再計算
        /// <summary>
        /// 再計算時条件チェック。
        /// </summary>
        /// <param name="obj">コンディション</param>
        /// <returns>True of False</returns>
        public bool RecalcCondCheck(AsphereBestFitCond obj)
        {
            #region Begin... 比較ロジック
            //【判定長さ】が違う
            if (moParallelTransferCond.JudgeLength != obj.moParallelTransferCond.JudgeLength)
            {
                // Returns true at the first differing field. Only JudgeLength and JudgeAngle are
                // compared, so changes to any other field give false.
                return true;
            }
            //【判定角度】が違う
            if (moRotationTransferCond.JudgeAngle != obj.moRotationTransferCond.JudgeAngle)
            {
                return true;
            }
            #endregion
            return false;
        }
        #endregion
    }
}
