/*
 * Holds the parallel-line settings: the calc type and the X and Z offsets used in Offset mode.
 * Each value is kept in a check wrapper, exposed as a Check property for validation and as a plain
 * value property for XML serialization. A static prototype supplies the defaults: NewDefault hands
 * out clones of it and SaveDefault overwrites it with an instance's values, so saved settings seed
 * every instance created later.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine
{
	/// <summary>
	/// 平行線条件
	/// </summary>
	[Serializable]
	public class ParallelLineCond
	{
		#region 生成・破棄

		/// <summary>
		/// コンストラクター
		/// </summary>
		public ParallelLineCond()
		{
        }
        #endregion

        #region Defaultプロパティ

        /// <summary>
        /// デフォルト情報
        /// </summary>
        private static readonly ParallelLineCond Default = new ParallelLineCond();

        #endregion

        /// <summary>
        /// 平行線算出方向タイプ
        /// </summary>
        [NonSerialized()]
        private readonly CheckEnum<E_ParallelLineCalcType> moParallelLineCalcType = new CheckEnum<E_ParallelLineCalcType>(E_ParallelLineCalcType.Element);

        /// <summary>
        /// XmlIgnore keeps the wrapper out of XML; the value is written through
        /// ParallelLineCalcType instead.
        /// </summary>
        [XmlIgnore]
        public CheckEnum<E_ParallelLineCalcType> CheckParallelLineCalcType
        {
            get { return moParallelLineCalcType; }
        }

        [XmlElement(ElementName = "ParallelLineCalcType")]
        public E_ParallelLineCalcType ParallelLineCalcType
        {
            get { return moParallelLineCalcType.Data; }
            set { moParallelLineCalcType.Data = value; }
        }

        /// <summary>
        /// ローカルXPos値
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckXValue = new CheckDoubleXMinusLimitToPlusLimit(0.0);

        public CheckDoubleContAna CheckXValue
        {
            get { return moCheckXValue; }
        }

        /// <summary>
        /// Reads and writes go through the wrapper, so the serialized value and the checked value
        /// are the same data.
        /// </summary>
        [XmlElement(ElementName="XValue")]
        public double XValue
        {
            get { return moCheckXValue.Data; }
            set { moCheckXValue.Data = value; }
        }
        /// <summary>
        /// ローカルZPos値
        /// </summary>
        [NonSerialized()]
        private readonly CheckDoubleContAna moCheckZValue = new CheckDoubleZMinusLimitToPlusLimit(0.0);

        public CheckDoubleContAna CheckZValue
        {
            get { return moCheckZValue; }
        }
            
        [XmlElement(ElementName="ZValue")]
        public double ZValue
        {
            get { return moCheckZValue.Data; }
            set { moCheckZValue.Data = value; }
        }
        #region 正当性検査

        /// <summary>
		/// 正当性検査
		/// </summary>
		public void CheckData()
		{
        }
        #endregion

        #region 等価演算子

        /// <summary>
		/// オブジェクトデータを複写
		/// </summary>
		/// <param name="obj">入力データ</param>
		public void Copy(ParallelLineCond obj)
		{
			// Copies values through the properties into this object's existing wrappers, so the
			// wrappers themselves are never shared between instances.
			ParallelLineCalcType = obj.ParallelLineCalcType;
			XValue = obj.XValue;
			ZValue = obj.ZValue;
		}
		/// <summary>
		/// 文書内容複製(Simple Copy)
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public ParallelLineCond Clone()
		{
			ParallelLineCond loParallelLineCond = new ParallelLineCond();
			loParallelLineCond.Copy(this);
			return loParallelLineCond;
        }
        #endregion

        #region デフォルト管理

        /// <summary>
		/// デフォルト情報の生成
		/// </summary>
		/// <returns>要素</returns>
		public static ParallelLineCond NewDefault()
		{
			// Returns a clone, so changes to the result do not reach the stored default until
			// SaveDefault is called.
			return ParallelLineCond.Default.Clone();
		}

		/// <summary>
		/// デフォルトを保存する
		/// </summary>
		public void SaveDefault()
		{
			// Copies this instance's values into the shared prototype; the static field keeps
			// referring to the same object.
			ParallelLineCond.Default.Copy(this);
		}
        #endregion

    }

}
