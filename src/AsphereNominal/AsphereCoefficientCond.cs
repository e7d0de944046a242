/*
 * Holds the coefficients for the polynomial part of the asphere formula. A primary coefficient is
 * applied to |x|, and a fixed list of 39 further coefficients covers the higher powers. ItemCount
 * chooses how many of the 40 slots the calculation uses. The constructor fills the list once, and
 * afterwards it is only written into through Copy, so the same entry objects stay in place for the
 * life of the instance. CheckData validates every slot and wraps the first failure in a
 * TimsErrorException; Clone builds a fresh instance and copies into it.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Exponential;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.AsphereNominal
{
    /// <summary>
    /// 非球面設定用パラメータクラス
    /// </summary>
    [Serializable]
    public class AsphereCoefficientCond
    {
        /// <summary>
        /// 項数(１つ目もd項とした場合、ベストフィット数は最小で2，最大で40となる)
        /// </summary>
        private const int ItemMin = 2;
        /// <summary>
        /// ItemMax also sets the list size: the constructor creates ItemMax - 1 = 39 entries, and
        /// CheckData and Copy walk that same count.
        /// </summary>
        private const int ItemMax = 40;

        /// <summary>
        /// 項数(１つ目もd項とした場合、ベストフィット数は最小で2，最大で40となる)
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckItemCount = new CheckInt(ItemMin, ItemMin, ItemMax, "");

        /// <summary>
        /// 項数(１つ目もd項とした場合、ベストフィット数は最小で2，最大で40となる)
        /// </summary>
        public CheckInt CheckItemCount { get { return this.moCheckItemCount; } }

        [XmlElement("ItemCount")]
        public int ItemCount
        {
            // Read by AsphereNominalCalcManager. With ItemCount 3, CalcXZ uses the primary term
            // plus list entries 0 and 1, which are the x² and x³ terms.
            get { return moCheckItemCount.Data; }
            set { moCheckItemCount.Data = value; }
        }

        /// <summary>
        /// 1項目の係数
        /// </summary>
        private CoefficientCond moPrimaryCoefficient;

        /// <summary>
        /// 1項目の係数
        /// </summary>
        [XmlElement("PrimaryCoefficient")]
        public CoefficientCond PrimaryCoefficient
        {
            get { return moPrimaryCoefficient; }
            set { moPrimaryCoefficient = value; }
        }


        /// <summary>
        /// 2項目以降の係数リスト
        /// </summary>
        private SerializableCollection<CoefficientCond> moCoefficientList = new SerializableCollection<CoefficientCond>();

        /// <summary>
        /// 2項目以降の係数リスト
        /// </summary>
        [XmlElement("CoefficientList")]
        public SerializableCollection<CoefficientCond> CoefficientList
        {
            set {
                // Copies into the existing entries instead of replacing the list, so the 39
                // prepared objects stay in place. Value may hold at most 39 items, since a larger
                // count indexes past the end of the list.
                for (int i = 0; i < value.Count; i++)
                {
                    moCoefficientList[i].Copy(value[i]);
                }
            }
            get { return moCoefficientList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AsphereCoefficientCond()
        {
            //1項目の係数インスタンス
            this.PrimaryCoefficient = new CoefficientCond();

            //2項目以降の係数リストを準備
            for (int index = 0; index < (ItemMax - 1); index++)
            {
                CoefficientCond coefficientCond = new CoefficientCond();
                this.CoefficientList.Add(coefficientCond);
            }
        }

        /// <summary>
        /// 各データのチェック
        /// </summary>
        public void CheckData()
        {
            //1項目の係数
            try
            {
                this.PrimaryCoefficient.CheckData();
            }
            catch (CheckValueException ex)
            {
                // The primary coefficient is reported with "1" as the message argument, while list
                // entries below pass their zero-based list index.
                throw new TimsErrorException("E0126000", ex, "1");
            }

            //2項目以降の係数
            for (int index = 0; index < (ItemMax - 1); index++)
            {
                // All 39 entries are checked, including those beyond ItemCount that the
                // calculation never reads.
                try
                {
                    CoefficientCond coefficientCond = this.CoefficientList[index];
                    coefficientCond.CheckData();
                }
                catch (CheckValueException ex)
                {
                    string strIndex = index.ToString();
                    throw new TimsErrorException("E0126000", ex, strIndex);
                }
            }
        }

        /// <summary>
        /// 他のオブジェクトの値をコピーする
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(AsphereCoefficientCond obj)
        {
            //1項目の係数
            this.PrimaryCoefficient.Copy(obj.PrimaryCoefficient);

            //2項目以降の係数
            for (int i = 0; i < (ItemMax - 1); i++)
            {
                this.CoefficientList[i].Copy(obj.CoefficientList[i]);
            }
            // ItemCount is copied last, after every coefficient slot, whatever its value.
            ItemCount = obj.ItemCount;
        }

        /// <summary>
        /// 複製を作成
        /// </summary>
        /// <returns></returns>
        public AsphereCoefficientCond Clone()
        {
            AsphereCoefficientCond cloneObj = new AsphereCoefficientCond();
            cloneObj.Copy(this);
            return cloneObj;
        }
    }
}
