/*
 * Holds the contour-analysis package composition setting as one of three values, PatternReset,
 * AxisX or AxisZ, inside a CheckEnum that starts at PatternReset. PatternType is the
 * XML-serialized view of the wrapper's Data, CheckPatternType exposes the wrapper itself, and Copy
 * moves the value between instances.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormPackageCompositionPattern
{
   /// <summary>
   /// 輪郭解析のパッケージ構成の条件クラスです。
   /// </summary>
   public class FormPackageCompositionPatternCond
   {
      /// <summary>
      /// 輪郭解析のパッケージ構成の種類
      /// </summary>
      public enum E_FormPackageCompositionPatternType
      {
         /// <summary>
         /// パターン解除
         /// </summary>
         [EnumResKey("パターン解除", "Res_PatternReset")]
         PatternReset,

         /// <summary>
         /// X軸
         /// </summary>
         [EnumResKey("X軸", "Res_ShaftX")]
         AxisX,

         /// <summary>
         /// Z軸
         /// </summary>
         [EnumResKey("Z軸", "Res_ShaftZ")]
         AxisZ,
      }

      /// <summary>
      /// 輪郭解析のパッケージ構成に関するパターン
      /// </summary>
      [NonSerialized]
      private readonly CheckEnum<E_FormPackageCompositionPatternType> moCheckPatternType =
          new CheckEnum<E_FormPackageCompositionPatternType>(E_FormPackageCompositionPatternType.PatternReset);

      /// <summary>
      /// 輪郭解析のパッケージ構成の条件を取得します。
      /// </summary>
      public CheckEnum<E_FormPackageCompositionPatternType> CheckPatternType
      {
         // Returns the same wrapper each time, so changes made through it show up in PatternType.
         get { return moCheckPatternType; }
      }

      /// <summary>
      /// 輪郭解析のパッケージ構成の種類を取得または設定します。
      /// </summary>
      [XmlElement(Namespace = "FormPackageCompositionPatternCond", ElementName = "PatternType")]
      public E_FormPackageCompositionPatternType PatternType
      {
         // There is no separate backing field; the value lives only in the wrapper's Data, which
         // XML serialization reads and writes through this property.
         get { return moCheckPatternType.Data; }
         set { moCheckPatternType.Data = value; }
      }

      /// <summary>
      /// 条件のチェックを行います。
      /// </summary>
      public void CheckData()
      {

      }

      /// <summary>
      /// 他のデータを元に値の更新を行います。
      /// </summary>
      /// <param name="obj">更新元のデータ</param>
      public void Copy(FormPackageCompositionPatternCond obj)
      {
         // Goes through the property setter into this instance's wrapper; a null obj throws
         // NullReferenceException.
         PatternType = obj.PatternType;
      }
   }
}
