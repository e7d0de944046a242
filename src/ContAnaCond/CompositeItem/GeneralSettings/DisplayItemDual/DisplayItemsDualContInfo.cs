/*
 * Holds the selected graph display items and the layout settings for the dual and continuous
 * views, and converts them to and from the shared DisplayItemsGeneralInfo used by a common
 * control. SetDisplayItemsGeneralInfo turns the control's selected item strings back into enum
 * values and copies the layout in. ConvertDisplayItemsGeneralInfo builds the selected and
 * unselected lists, plus a short-name map, from the icon list and the enum. Copy and Clone copy
 * the items and layout into existing objects, so both fields must stay non-null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.CommonFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem.DisplayItemsInfo;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItemDual
{
  public class DisplayItemsDualContInfo
  {
    /// <summary>
    /// 選択項目 双偏心、連続偏心
    /// </summary>
    [NonSerialized]
    SerializableCollection<E_DisplayItems>
      moDualContAnaDispItem;

    /// <summary>
    /// グラフ表示項目（後のせ部分含）
    /// </summary>
    [XmlElement(ElementName = "DualContAnaDispItem")]
    public SerializableCollection<E_DisplayItems>
      DualContAnaDispItem
    {
      get
      {
        return moDualContAnaDispItem;
      }
      set
      {
        moDualContAnaDispItem = value;
      }
    }

    /// <summary>
    /// グラフ表示項目
    /// </summary>
    [NonSerialized]
    GeneralSettingLayoutInfo moGeneralSetDualContLayoutCond;

    /// <summary>
    /// グラフ表示項目
    /// </summary>
    [XmlElement(ElementName = "GeneralSetDualContLayoutCond")]
    public GeneralSettingLayoutInfo GeneralSetDualContLayoutCond
    {
      get
      {
        return moGeneralSetDualContLayoutCond;
      }
      set
      {
        moGeneralSetDualContLayoutCond = value;
      }
    }

    /// <summary>
    /// コンストラクタです
    /// </summary>
    public DisplayItemsDualContInfo()
    {
      // A new instance starts with ContAnaFrame as the only selected item and an empty layout
      // object. Copy and SetDisplayItemsGeneralInfo rely on that layout object already existing.
      this.moDualContAnaDispItem = new SerializableCollection<E_DisplayItems>();
      this.moDualContAnaDispItem.Add( E_DisplayItems.ContAnaFrame );
      this.moGeneralSetDualContLayoutCond = new GeneralSettingLayoutInfo();
    }

    /// <summary>
    /// データを「グラフ表示項目」にセットする
    /// (Xmlシリアライズ用）
    /// </summary>
    /// <param name="oDualInfo">DisplayItemsGeneralInfo</param>
    internal void SetDisplayItemsGeneralInfo( DisplayItemsGeneralInfo oDualInfo )
    {
      // The list is cleared first, so the result holds only the control's current selection and
      // never repeats earlier entries.
      this.moDualContAnaDispItem.Clear();

      RecodeDataDispItem stDualData = new RecodeDataDispItem();
      foreach( string sSelectedItem in oDualInfo.SelectedItemList )
      {
        // Each selected string is converted back to its enum value, so the list keeps the order in
        // which the control supplied them.
        this.moDualContAnaDispItem.Add( 
          stDualData.ConvertEnumStringToEnumDisplayItems( sSelectedItem ) );
      }

      // The layout is copied into the existing object, not swapped for the incoming reference, so
      // later changes to oDualInfo do not reach this instance.
      this.moGeneralSetDualContLayoutCond.Copy( oDualInfo.GeneralSetLayoutInfo );
    }

    /// <summary>
    /// 「グラフ表示項目」に保持したデータを
    /// 共通コントロールに渡すデータに変換
    /// </summary>
    /// <returns>DisplayItemsGeneralInfo</returns>
    public DisplayItemsGeneralInfo ConvertDisplayItemsGeneralInfo()
    {
      #region　指定の型、数の配列を生成(ImageList、List<string>)

      var stImageList = DispItemIcons.ImageListContAna();
      List<string> UnselectedItemList = new List<string>();
      List<string> SelectedItemList = new List<string>();
      Dictionary<string, string> oItemShortNameList = new Dictionary<string, string>();
      string sEnumName;

      // 選択リストのセット
      foreach( E_DisplayItems oDispItem in this.moDualContAnaDispItem )
      {
        // Enum names are used as the keys here, and the image list is later matched against them
        // by name.
        SelectedItemList.Add( oDispItem.ToString() );
      }

      // 選択リスト以外を未選択リストにセット
      foreach( string sKeyName in stImageList.Images.Keys )
      {
        // Any image key that is not a selected enum name becomes an unselected item, so the two
        // lists split the icon list between them.
        if( !(SelectedItemList.Contains( sKeyName )) )
        {
          UnselectedItemList.Add( sKeyName );
        }
      }

      // 全項目のリソースデータを追加
      var oEType = typeof( E_DisplayItems );
      foreach( var oItemValue in System.Enum.GetValues( oEType ) )
      {
        sEnumName = oItemValue.ToString();
        // Every enum member gets an entry mapping its name to the resource key from its attribute.
        // Dictionary.Add throws if the same name is added twice.
        oItemShortNameList.Add(sEnumName,
          EnumResKeyAttribute.GetResKeyAttribute( oItemValue ).ResKey
          );
      }

      #endregion

      var oDispItemsGen = new DisplayItemsGeneralInfo( stImageList, UnselectedItemList,
        SelectedItemList, oItemShortNameList );

      // 保持レイアウト情報をセット
      oDispItemsGen.SetGeneralSetLayoutInfo( this.moGeneralSetDualContLayoutCond );

      return oDispItemsGen;
    }

    /// <summary>
    /// 複製
    /// </summary>
    public void Copy(DisplayItemsDualContInfo obj)
    {
      // The target list is cleared, then refilled item by item from the source, so the two
      // instances never share one collection.
      moDualContAnaDispItem.Clear();
      foreach(E_DisplayItems itm in obj.DualContAnaDispItem)
      {
        moDualContAnaDispItem.Add(itm);
      }

      moGeneralSetDualContLayoutCond.Copy(obj.GeneralSetDualContLayoutCond);
    }

    /// <summary>
    /// クローン　（COPYで対応できないもので使用）
    /// </summary>
    [SuppressMessage( "Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters" )]
    public DisplayItemsDualContInfo Clone()
    {
      // The constructor creates the layout object that Copy writes into, so Clone needs no null
      // checks.
      var setting = new DisplayItemsDualContInfo();

      setting.Copy( this );

      return setting;
    }

    /// <summary>
    /// データのチェック
    /// </summary>
    internal void CheckData()
    {
    }
  }
}
