/*
 * Records which partial composition pattern applies, as an enum held in a CheckEnum that starts at
 * Pattern0. CheckPatternType exposes the check object itself, while PatternType reads and writes
 * its Data and is the member written to XML as element "PatternType" in namespace
 * "PartialCompositionPatternCond". CheckData does nothing, and Copy transfers only the pattern
 * type.
 */
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern
{
    /// <summary>
    /// 部分合成パターン条件
    /// 
    /// 基準軸が無い図形状から、部分合成先へのパターンを記録する
    /// 
    /// Xの小さい位置(0)  -> Xの大きい位置(元の位置が0位置) -> Xの大きい位置(元の位置が0位置-2) -> Xの小さい位置(1)
    /// 
    /// </summary>
    public class PartialCompositionPatternCond
    {
        #region プロパティ

        /// <summary>
        /// 部分合成パターンタイプチェック値
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_PartialCompositionPatternType> moCheckPatternType
            = new CheckEnum<E_PartialCompositionPatternType>(E_PartialCompositionPatternType.Pattern0);

        public CheckEnum<E_PartialCompositionPatternType> CheckPatternType
        {
            get { return moCheckPatternType; }
        }

        /// <summary>
        /// 部分合成パターンタイプ
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "PartialCompositionPatternCond", ElementName = "PatternType")]
        public E_PartialCompositionPatternType PatternType
        {
            // The backing CheckEnum field is marked NonSerialized, so this property is the only
            // route by which the pattern type reaches XML.
            get { return moCheckPatternType.Data; }
            set { moCheckPatternType.Data = value; }
        }

        #endregion

        #region メンバクラス

        /// <summary>
        /// 部分合成パターンタイプ
        /// DAFポジションを基準に、形状が左右どちらにずれているかで区別
        /// 日本語リソースをそのままEnumの文字として出力しているため、属性をつけてファイル入出力時に日本語から文字列に変換する
        /// </summary>
        public enum E_PartialCompositionPatternType
        {
            /// <summary>
            /// Each member carries an EnumResKey pairing a Japanese label with a resource key; the
            /// labels and keys are numbered one higher than the member names, so Pattern0 maps to
            /// Res_Pattern1.
            /// </summary>
            [EnumResKey("パターン1", "Res_Pattern1")]
            Pattern0,
            [EnumResKey("パターン2", "Res_Pattern2")]
            Pattern1,
        } 

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Nothing to set up: the pattern type already defaults to Pattern0 through the field
        /// initializer.
        /// </summary>
        public PartialCompositionPatternCond()
        {

        }

        #endregion

        #region メソッド

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {

        }

        /// <summary>
        /// The pattern type is the only state, so copying it copies the whole condition.
        /// </summary>
        public void Copy(PartialCompositionPatternCond obj)
        {
            PatternType = obj.PatternType;
        }

        #endregion
    }
}
