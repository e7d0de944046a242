/*
 * Holds the default conditions for operation processes: a display condition array and a parameter
 * dictionary. The constructor fills the dictionary with six operation value entries. A static
 * Default instance acts as a template: NewDefault returns a clone of it, and SaveDefault copies
 * the current object into it. Copy and the XML setter write values into the entries that already
 * exist, key by key, instead of replacing them. The key sets therefore have to match the six keys
 * the constructor creates. CheckData checks the base class, the display array and every parameter.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation
{
  /// <summary>
  /// 演算工程初期条件クラス
  /// </summary>
  /// <remarks>
  /// ・概念
  /// 　演算工程初期条件オブジェクトの生成方法を示す。
  /// 　<br />
  /// ・クラスの定義内容
  /// 　定義以下の内容を定義する。
  /// 　　１．演算工程初期条件内容定義
  /// </remarks>
  [Serializable]
  public class OperationDefaultCond : ContAnaProcessDefaultCond
  {
    #region 表示条件定義

    /// <summary>
    /// 表示条件
    /// </summary>
    [NonSerialized]
    private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

    /// <summary>
    /// 表示条件（シリアライズ／デシリアライズ対応）
    /// </summary>
    [XmlElement(ElementName = "DisplayCondArray")]
    public DisplayCondArray DisplayCondArray
    {
      get
      {
        // The field is NonSerialized, so XML serialization goes through this property.
        return this.moDisplayCondArray;
      }

      set
      {
        this.moDisplayCondArray = value;
      }
    }

    #endregion
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// 演算工程・初期条件クラスのコンストラクタ。
    /// </remarks>
    public OperationDefaultCond()
      : base()
    {
      // The six entries are created here, so every instance, including the static template, starts
      // with the same key set; later copies only look up these keys and never add new ones.
      this.moParameterList.Add(
        E_ParameterType.OperationResult, new ValueOperationResult());
      this.moParameterList.Add(
        E_ParameterType.OperationAverage, new ValueOperationAverage());
      this.moParameterList.Add(
        E_ParameterType.OperationMax, new ValueOperationMax());
      this.moParameterList.Add(
        E_ParameterType.OperationMin, new ValueOperationMin());
      this.moParameterList.Add(
        E_ParameterType.OperationStd, new ValueOperationStd());
      this.moParameterList.Add(
        E_ParameterType.OperationSum, new ValueOperationSum());
    }

    #endregion
    #region コピー
    #region Copy(…)
    /// <summary>
    /// このオブジェクトに他のインスタンスをコピーする。
    /// </summary>
    /// <param name="oContAnaProcessDefaultCond">コピー元オブジェクト。</param>
    public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
    {
      base.Copy(oContAnaProcessDefaultCond);
      // The cast throws unless the source is an OperationDefaultCond.
      OperationDefaultCond operationDefaultCond = (OperationDefaultCond)oContAnaProcessDefaultCond;
      this.DisplayCondArray.Copy(operationDefaultCond.DisplayCondArray);

      // Each key in the source is looked up in this object's list and its value is copied into the
      // existing entry. This works because both lists were filled with the same six keys by the
      // constructor.
      foreach (E_ParameterType type in operationDefaultCond.ParameterList.Keys)
      {
        this.ParameterList[type].Copy(
          operationDefaultCond.ParameterList[type]);
      }
    }
    #endregion
    #endregion
    #region 初期条件のチェック
    #region CheckData()
    /// <summary>
    /// データチェック
    /// </summary>
    public override void CheckData()
    {
      base.CheckData();
      this.DisplayCondArray.CheckData();

      // Every parameter is checked, after the base class and the display array.
      foreach (var pair in this.ParameterList)
      {
        pair.Value.CheckData();
      }
    }
    #endregion
    #endregion
    #region 初期条件取得
    #region NewDefault
    /// <summary>
    /// 初期条件生成
    /// </summary>
    /// <returns>初期条件を設定したオブジェクト生成して返す。</returns>
    public static OperationDefaultCond NewDefault()
    {
      // Each call returns a separate clone of the shared template, cast back to this type.
      return (OperationDefaultCond)Default.Clone();
    }
    #endregion
    #region SaveDefault
    /// <summary>
    /// 現在の条件を初期条件とする
    /// </summary>
    public override void SaveDefault()
    {
      // Writes the current conditions into the shared template, so every later NewDefault starts
      // from them.
      Default.Copy(this);
    }
    #endregion
    #endregion
    #region メンバー変数
    /// <summary>
    /// データの初期値
    /// </summary>
    private static readonly OperationDefaultCond Default = 
      new OperationDefaultCond();

    /// <summary>
    /// 特徴データリスト
    /// </summary>
    [NonSerialized]
    private SerializableDictionary
      <E_ParameterType, ParameterValue> moParameterList =
      new SerializableDictionary<E_ParameterType, ParameterValue>();

    /// <summary>
    /// 特徴データリスト
    /// </summary>
    [XmlElement(ElementName = "ParameterList")]
    public SerializableDictionary
      <E_ParameterType, ParameterValue> SerializeOnly_ParameterList
    {
      get
      {
        // Returns the same dictionary that ParameterList exposes; only this property is written to
        // XML, because ParameterList is marked XmlIgnore.
        return this.moParameterList;
      }

      set
      {
        // During deserialization the incoming values are copied into the entries made by the
        // constructor, so any key missing from the XML keeps its constructor value.
        foreach (E_ParameterType type in value.Keys)
        {
          this.moParameterList[type].Copy(value[type]);
        }
      }
    }
    #endregion
    #region プロパティ
    /// <summary>
    /// 特徴データリスト
    /// </summary>
    [XmlIgnore]
    public override SerializableDictionary
      <E_ParameterType, ParameterValue> ParameterList
    {
      // Gives access to the same dictionary as SerializeOnly_ParameterList without a second copy
      // appearing in the XML.
      get { return this.moParameterList; }
    }
    #endregion
    #region リソースキー
    /// <summary>
    /// リソースキー
    /// </summary>
    public override string ReskeyCondGroupName
    {
      // Uses the same title resource key as the operation selection page.
      get { return "Res_OperationElement"; }
    }
    #endregion
  }
}
