/*
 * Holds one item-name and content line of the measure information, with an Active flag and a
 * display flag kept in a CheckBool that starts true. For XML only the display flag is written, as
 * element IsDataDisp; item name, content and Active are ignored. DisplayData marks the row active
 * and reports the display flag as 1 or 0, and Copy and Clone carry all four values into another
 * row's own CheckBool.
 */
using System;

using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo
{
  /// <summary>
  /// 計測情報の１行を管理するクラス
  /// </summary>
  [Serializable]
  public class RecordMeasureInfo
  {
    #region ■ Fields
    /// <summary>項目名</summary>
    [NonSerialized]
    private string msItemName = string.Empty;
    /// <summary>項目内容</summary>
    [NonSerialized]
    private string msContent = string.Empty;
    /// <summary>表示列のアクティブ化</summary>
    [NonSerialized]
    private bool mtActive;
    /// <summary>
    /// データ表示
    /// </summary>
    [NonSerialized]
    private readonly CheckBool moCheckDisp = new CheckBool(true);
    #endregion

    #region ■ Property

    /// <summary>
    /// データ表示を取得します。
    /// </summary>
    /// <value><c>CheckBool</c></value>
    [XmlIgnore]
    public CheckBool CheckDisp
    {
      get
      {
        // Always the same CheckBool instance, since the field is readonly; callers change its Data
        // rather than replacing it.
        return this.moCheckDisp;
      }
    }

    /// <summary>
    /// データ表示（シリアライズ対応）を取得、設定します。
    /// </summary>
    /// <value><c>Bool</c></value>
    [XmlElement(ElementName = "IsDataDisp")]
    public bool IsDataDisp
    {
      get
      {
        // Reads and writes through to CheckDisp.Data, so the two properties always agree.
        return this.moCheckDisp.Data;
      }
      set
      {
        this.moCheckDisp.Data = value;
      }
    }

    /// <summary>
    /// 項目名を取得、設定します。
    /// </summary>
    /// <value><c>string</c></value>
    [XmlIgnore]
    public string ItemName
    {
      get
      {
        return this.msItemName;
      }
      set
      {
        this.msItemName = value;
      }
    }

    /// <summary>
    /// 項目内容を取得、設定します。
    /// </summary>
    /// <value><c>string</c></value>
    [XmlIgnore]
    public string Content
    {
      get
      {
        return this.msContent;
      }
      set
      {
        this.msContent = value;
      }
    }

    /// <summary>
    /// アクティブかを取得、設定します。
    /// </summary>
    /// <value><c>bool</c></value>
    [XmlIgnore]
    public bool Active
    {
      get
      {
        return this.mtActive;
      }
      set
      {
        this.mtActive = value;
      }
    }

    /// <summary>
    /// 表示する行か否かを設定する
    /// </summary>
    /// <returns>１：表示する行　，　０：表示しない行</returns>
    public int DisplayData()
    {
      // Sets Active as a side effect on every call, whatever the display flag, so a row counts as
      // active for MeasureInfoTxtFileWrite once this has run.
      this.mtActive = true;

      if (this.IsDataDisp == true)
      {
        // データを表示する
        return 1;
      }
      else
      {
        // データを表示しない
        return 0;
      }
    }
    #endregion

    #region ■ Constructor

    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public RecordMeasureInfo()
    {
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="bIsDisp">データ表示</param>
    /// <param name="sItemName">項目名</param>
    /// <param name="sContent">項目内容</param>
    public RecordMeasureInfo(bool bIsDisp, string sItemName, string sContent )
    {
      // Active is left false by both constructors, so MeasureInfoTxtFileWrite does not write a new
      // row until Active is set.
      this.moCheckDisp.Data = bIsDisp;
      this.msItemName = sItemName;
      this.msContent = sContent;
    }
    #endregion

    #region ■ Method

    /// <summary>
    /// オブジェクトをコピーします。
    /// </summary>
    /// <param name="oData">コピー元オブジェクト。</param>
    public void Copy(RecordMeasureInfo oData)
    {
      // Copies the flag's value into this row's own CheckBool; the readonly field cannot be
      // pointed at oData's instance.
      this.moCheckDisp.Data = oData.moCheckDisp.Data;
      this.msItemName = oData.msItemName;
      this.msContent = oData.msContent;
      this.Active = oData.Active;
    }

    /// <summary>
    /// オブジェクトを複製します。
    /// </summary>
    /// <returns>自身と同じ内容を持った、新たなオブジェクト。</returns>
    public RecordMeasureInfo Clone()
    {
      RecordMeasureInfo other = new RecordMeasureInfo();
      // The default constructor's CheckBool starts true, and Copy then overwrites it with this
      // row's flag.
      other.Copy(this);
      return other;
    }

    #endregion
  }
}
