/*
 * Holds the cylinder data import settings: an import flag, the X input unit and a radius value.
 * Each value lives in a check wrapper object, and a plain property reads and writes that wrapper's
 * Data for XML serialization. A private static Default instance serves as a shared template:
 * SaveDefault copies the current settings into it, and NewDefault returns a fresh copy of it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CylinderData
{
  [Serializable]
  public class CylinderDataImportCond
  {
    /// <summary>
    /// シリンダデータ取込み内部変数
    /// </summary>
    [NonSerialized]
    CheckBool
      moCheckCylinderDataImport = new CheckBool(true);

    /// <summary>
    /// シリンダデータ取込みチェック用変数
    /// </summary>
    [XmlIgnore]
    public CheckBool CheckCylinderDataImport
    {
      get
      {
        return moCheckCylinderDataImport;
      }
    }

    /// <summary>
    /// シリンダデータ取込みの指定
    /// </summary>
    [XmlElement(ElementName = "CylinderDataImport")]
    public bool CylinderDataImport
    {
      get
      {
        // The XML property and the check wrapper share one stored value, so a value loaded from
        // XML is what the wrapper holds.
        return moCheckCylinderDataImport.Data;
      }
      set
      {
        moCheckCylinderDataImport.Data = value;
      }
    }

    /// <summary>
    /// X入力単位をチェック用変数とともに保持する内部変数定義
    /// </summary>
    [NonSerialized]
    readonly CheckEnum<E_XInputUnit>
      moCheckXInputUnit = new CheckEnum<E_XInputUnit>( E_XInputUnit.Angle );

    /// <summary>
    /// X入力単位チェック用変数
    /// </summary>
    [XmlIgnore]
    public CheckEnum<E_XInputUnit> CheckXInputUnit
    {
      get
      {
        return moCheckXInputUnit;
      }
    }

    /// <summary>
    /// X入力単位の指定
    /// </summary>
    [XmlElement( "XInputUnit" )]
    public E_XInputUnit XInputUnit
    {
      get
      {
        return this.moCheckXInputUnit.Data;
      }
      set
      {
        this.moCheckXInputUnit.Data = value;
      }
    }

    /// <summary>
    /// 半径値をチェック用変数とともに保持する内部変数定義
    /// </summary>
    [NonSerialized]
    readonly CheckDoubleContAna
      moCheckRadiusValue = new CheckDoubleContAna( 20000, 1, 999999, 0, UnitManager.E_ValueType.Length );

    /// <summary>
    /// 半径値チェック用変数
    /// </summary>
    [XmlIgnore]
    public CheckDoubleContAna CheckRadiusValue
    {
      get
      {
        return moCheckRadiusValue;
      }
    }

    /// <summary>
    /// コピー
    /// </summary>
    public void Copy(CylinderDataImportCond obj)
    {
      // Copy assigns through the public properties, so each value passes through the wrappers'
      // Data setters and the wrapper objects themselves stay in place.
      CylinderDataImport=obj.CylinderDataImport;
      XInputUnit=obj.XInputUnit;
      RadiusValue = obj.RadiusValue;
    }

    /// <summary>
    /// 半径値の指定
    /// </summary>
    [XmlElement( ElementName = "RadiusValue" )]
    public double RadiusValue
    {
      get
      {
        // RadiusValue reads the same wrapper that CheckRadiusValue exposes, so both always show
        // the same radius.
        return this.moCheckRadiusValue.Data;
      }
      set
      {
        this.moCheckRadiusValue.Data = value;
      }
    }

    /// <summary>
    /// チェック不要、
    /// このクラスにはチェックが必要な情報は存在しない。
    /// </summary>
    public void CheckData()
    {
    }

    /// <summary>
    /// This one static instance is shared by every caller of SaveDefault and NewDefault.
    /// </summary>
    private static readonly CylinderDataImportCond Default = new CylinderDataImportCond();

    public void SaveDefault()
    {
      // Saving copies values into the shared Default, not a reference to this instance, so later
      // edits here do not change the saved defaults.
      Default.Copy( this );
    }

    [SuppressMessage( "Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters" )]
    public CylinderDataImportCond Clone()
    {
      var setting = new CylinderDataImportCond();

      setting.Copy( this );

      return setting;
    }

    public static CylinderDataImportCond NewDefault()
    {
      // A new instance first gets its constructor values, then Copy overwrites them with whatever
      // SaveDefault last stored; before any save, these are the constructor values.
      var setting = new CylinderDataImportCond();

      setting.Copy( Default );

      return setting;
    }
  }
}
