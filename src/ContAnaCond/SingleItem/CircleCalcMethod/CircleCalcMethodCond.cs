/*
 * Holds the choice of method for computing a circle as one of four enum values, with Lsc as the
 * default. The value lives in a CheckEnum that CheckType hands out, and the Type property forwards
 * to its Data for XML serialization. Copy and RecalcCondCheck move and compare that one value.
 */
using System;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod
{
    /// <summary>
    /// CircleCalcMethodCondの条件クラス
    /// </summary>
    /// <remarks>
    /// 設定ファイルにシリアライズする為のクラス
    /// </remarks>
    [Serializable]
    public class CircleCalcMethodCond
    {
        #region 列挙型 円の計測方法

        /// <summary>
        /// 円の計算方法
        /// </summary>
        public enum E_CircleCalcType
        {
            /// <summary> 最小二乗中心法 </summary>
            [EnumResKey("最小二乗中心法", "Res_Lsc")] Lsc = 0,
            /// <summary> 最小領域中心法 </summary>
            [EnumResKey("最小領域中心法", "Res_Mzc")] Mzc = 1,
            /// <summary> 最大内接円中心法 </summary>
            [EnumResKey("最大内接円中心法", "Res_Mic")] Mic = 2,
            /// <summary> 最小外接円中心法 </summary>
            [EnumResKey("最小外接円中心法", "Res_Mcc")] Mcc = 3
        }

        #endregion

        //==================================================
        /// <summary>
        /// 設定ファイルのパス値チェックを行うクラスの取得
        /// </summary>
        /// <value>CircleCalcMethod用のチェッククラス</value>
        public CheckEnum<E_CircleCalcType> CheckType { get { return m_CheckType; } }
        
        /// <summary>
        /// The element is written in the XML namespace CircleCalcMethodCond, so a settings file is
        /// read back only if its Type element carries that same namespace. XmlSerializer writes the
        /// enum member name, such as Mzc, rather than its number.
        /// </summary>
        [XmlElement(ElementName = "Type", Namespace = "CircleCalcMethodCond")]
        public E_CircleCalcType Type { get { return m_CheckType.Data; } set { m_CheckType.Data = value; } }

        //==================================================
        /// <summary>
        /// Circleの計算方法
        /// </summary>
        [NonSerialized]
        readonly CheckEnum<E_CircleCalcType> m_CheckType = new
            CheckEnum<E_CircleCalcType>(E_CircleCalcType.Lsc);

        /// <summary>
        /// CircleCalcMethodCondのコンストラクタ
        /// </summary>
        public CircleCalcMethodCond()
        {
        }

        /// <summary>
        /// データチェック処理
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// コピーを行うメソッド
        /// </summary>
        /// <param name="obj">コピー元のCircleCalcMethodCond</param>
        public void Copy(CircleCalcMethodCond obj)
        {
            // Copies into the existing readonly CheckEnum, so the object returned by CheckType
            // keeps reflecting the current method.
            this.Type = obj.Type;
        }

        /// <summary>
        /// 条件が変わったかの判定
        /// </summary>
        /// <param name="obj">比較元のCircleCalcMethodCond</param>
        /// <returns>条件が変わった場合はTrue、条件が変わっていない場合はfalse</returns>
        public bool RecalcCondCheck(CircleCalcMethodCond obj)
        {
            // Any change of method, for example Lsc to Mic, gives true.
            if (this.Type != obj.Type) { return true; }
            return false;
        }
    }
}
