/*
 * Holds the ball screw condition, which consists of a single AbsoluteDisplayCond. CheckData, Copy
 * and RecalcCondCheck each pass straight through to that object, so this class behaves exactly as
 * its absolute display condition does.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbsoluteDisplay;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew
{
  /// <summary>
  /// ボールねじの条件クラス
  /// </summary>
  [Serializable]
  public class BallscrewCalcCond
  {
    #region 絶対値表示条件

    /// <summary>
    /// 新絶対表示条件
    /// </summary>
    [NonSerialized]
    private AbsoluteDisplayCond moAbsoluteDisplayCond = new AbsoluteDisplayCond();

    /// <summary>
    /// 絶対表示条件
    /// </summary>
    [XmlElement(ElementName = "AbsoluteDisplayCond")]
    public AbsoluteDisplayCond AbsoluteDisplayCond
    {
      get
      {
        // The backing field is NonSerialized, so XML serialization reaches the condition through
        // this property instead.
        return this.moAbsoluteDisplayCond;
      }

      set
      {
        this.moAbsoluteDisplayCond = value;
      }
    }
    #endregion
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public BallscrewCalcCond() : base()
    {
    }
    #endregion
    #region 初期条件のチェック

    #region CheckData()
    /// <summary>
    /// データチェック
    /// </summary>
    public void CheckData()
    {
      // All validation is left to the absolute display condition.
      this.AbsoluteDisplayCond.CheckData();
    }
    #endregion
    #endregion
    #region 初期条件取得

    #region Copy(…)
    /// <summary>
    /// 特徴量データをコピーする。
    /// </summary>
    /// <param name="obj">コピー元オブジェクト。</param>
    public void Copy(BallscrewCalcCond obj)
    {
      // Copies values into the existing condition object rather than taking over the source's
      // instance.
      this.AbsoluteDisplayCond.Copy(obj.AbsoluteDisplayCond);
    }
    #endregion
    #endregion
    #region 前回と同一の条件であるかをチェック

    /// <summary>
    /// 前回と同一の条件であるかをチェックし、一致した場合は内部の設定条件を保持する。
    /// </summary>
    /// <param name="obj">前回設定された綺麗な設定条件</param>
    /// <returns>再演算が可能の場合trueを返す。</returns>
    public bool RecalcCondCheck(BallscrewCalcCond obj)
    {
      // The result is exactly what the absolute display condition's own check returns; no other
      // setting is compared.
      if (this.AbsoluteDisplayCond.RecalcCondCheck(obj.AbsoluteDisplayCond))
      {
        return true;
      }

      return false;
    }
    #endregion
  }
}
