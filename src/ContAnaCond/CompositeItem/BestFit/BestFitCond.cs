/*
 * Groups four conditions for the best fit: parallel transfer, rotation transfer, thin-out and
 * effective range, each written as an XML element named after its type. CheckData and Copy pass
 * the call on to the four parts in that order. A static Default template is filled by SaveDefault
 * and handed out as clones by NewDefault. RecalcCondCheck compares selected fields of two
 * instances and returns true as soon as one differs, which tells the caller that a recalculation
 * is needed.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParallelTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RotationTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ThinOut;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.EffectiveRange;




namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit
{
    /// <summary>
    /// ベストフィット条件
    /// </summary>
    [Serializable]
    public class BestFitCond
    {
        #region Private メンバ
        /// <summary>
        /// All four parts are created with the object, so the getters return non-null until a
        /// setter assigns null.
        /// </summary>
        private ParallelTransferCond moParallelTransferCond = new ParallelTransferCond();
        private RotationTransferCond moRotationTransferCond = new RotationTransferCond();
        private ThinOutCond moThinOutCond = new ThinOutCond();
        private EffectiveRangeCond moEffectiveRangeCond = new EffectiveRangeCond();
        #endregion

        #region Public プロパティ
        /// <summary>
        /// ParallelTransfer条件
        /// </summary>
        [XmlElement(ElementName = "ParallelTransferCond")]
        public ParallelTransferCond ParallelTransferCond
        {
            get { return moParallelTransferCond; }
            set { moParallelTransferCond = value; }
        }
        /// <summary>
        /// RotationTransfer条件
        /// </summary>
        [XmlElement(ElementName = "RotationTransferCond")]
        public RotationTransferCond RotationTransferCond
        {
            get { return moRotationTransferCond; }
            set { moRotationTransferCond = value; }
        }
        /// <summary>
        /// ThinOut条件
        /// </summary>
        [XmlElement(ElementName = "ThinOutCond")]
        public ThinOutCond ThinOutCond
        {
            get { return moThinOutCond; }
            set { moThinOutCond = value; }
        }
        /// <summary>
        /// EffectiveRange条件
        /// </summary>
        [XmlElement(ElementName = "EffectiveRangeCond")]
        public EffectiveRangeCond EffectiveRangeCond
        {
            get { return moEffectiveRangeCond; }
            set { moEffectiveRangeCond = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BestFitCond()
        {

        }
        #endregion

        #region パブリックメソッド
        public void CheckData()
        {
            // Each part checks itself in order; if one throws, the parts after it are not checked.
            moParallelTransferCond.CheckData();
            moRotationTransferCond.CheckData();
            moThinOutCond.CheckData();
            moEffectiveRangeCond.CheckData();
        }
        public void Copy(BestFitCond obj)
        {
            // Copies field by field through each part's Copy rather than taking obj's part
            // objects; a null obj throws on the first line.
            moParallelTransferCond.Copy(obj.ParallelTransferCond);
            moRotationTransferCond.Copy(obj.RotationTransferCond);
            moThinOutCond.Copy(obj.ThinOutCond);
            moEffectiveRangeCond.Copy(obj.EffectiveRangeCond);
        }
        #endregion


        #region 起動時条件ファイル作成処理

        /// <summary>
        /// This static template is shared by all instances. It starts from the constructor's
        /// values, and in this class only SaveDefault changes it.
        /// </summary>
        private static readonly BestFitCond Default = new BestFitCond();

        /// <summary>
        /// デフォルト条件を保存する。
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the template with this instance's values, so later NewDefault calls start
            // from them.
            Default.Copy(this);
        }

        /// <summary>
        /// Cloneを作成する。
        /// </summary>
        public BestFitCond Clone()
        {
            // The new instance gets its own four parts from the constructor before Copy fills
            // them.
            BestFitCond obj = new BestFitCond();
            obj.Copy(this);
            return obj;
        }

        /// <summary>
        /// 新しいデフォルト条件を作成する。
        /// </summary>
        /// <returns>新しいデフォルト条件</returns>
        public static BestFitCond NewDefault()
        {
            // Each call returns a separate object, so editing the result leaves the template
            // unchanged.
            return Default.Clone();
        }

        #endregion

        #region 再計算
        /// <summary>
        /// 再計算時条件チェック。
        /// </summary>
        /// <param name="obj">コンディション</param>
        /// <returns>True of False</returns>
        public bool RecalcCondCheck(BestFitCond obj)
        {
            #region Begin... 比較ロジック
            //【有効範囲】が違う
            if (moEffectiveRangeCond.EffectiveRange !=
                obj.moEffectiveRangeCond.EffectiveRange)
            {
                // The checks run in a fixed order and stop at the first difference. For example,
                // an equal EffectiveRange but a different JudgeLength returns true at the second
                // check.
                return true;
            }
            //【判定長さ】が違う
            if (moParallelTransferCond.JudgeLength !=
                obj.moParallelTransferCond.JudgeLength)
            {
                return true;
            }
            //【X方向補正】が違う
            if (moParallelTransferCond.XDirExecuteFlag !=
                obj.moParallelTransferCond.XDirExecuteFlag)
            {
                return true;
            }
            //【Z方向補正】が違う
            if (moParallelTransferCond.ZDirExecuteFlag !=
                obj.moParallelTransferCond.ZDirExecuteFlag)
            {
                return true;
            }
            //【中心補正】が違う
            if (moParallelTransferCond.CenterAdjustExecuteFlag !=
                obj.moParallelTransferCond.CenterAdjustExecuteFlag)
            {
                return true;
            }
            //【判定角度】が違う
            if (moRotationTransferCond.JudgeAngle !=
                obj.moRotationTransferCond.JudgeAngle)
            {
                return true;
            }
            //【角度補正】が違う
            if (moRotationTransferCond.AngleDirExecuteFlag !=
                obj.moRotationTransferCond.AngleDirExecuteFlag)
            {
                return true;
            }
            //【メイン補正】が違う
            if (moRotationTransferCond.MainAdjustExecuteFlag !=
                obj.moRotationTransferCond.MainAdjustExecuteFlag)
            {
                return true;
            }
            //【間引き補正】が違う
            if (moThinOutCond.ExecuteFlag !=
                obj.moThinOutCond.ExecuteFlag)
            {
                // Both thin-out fields count: switching thin-out on or off, or changing its count,
                // each forces a recalculation.
                return true;
            }
            //【間引きデータ数】が違う
            if (moThinOutCond.ThinOutCount !=
                obj.moThinOutCond.ThinOutCount)
            {
                return true;
            }            
            #endregion
            // All ten compared fields match; changes to fields not compared above never force a
            // recalculation.
            return false;
        }
        #endregion

    }
}
