/*
 * Holds the display and processing switches for contour analysis, the list of display items chosen
 * for the contour analysis screen, and a helper type that pairs one display item with its name.
 * Each switch lives in a CheckBool wrapper that is kept out of serialization. A plain bool
 * property reads and writes the wrapper's Data and is the one written to XML, while a second
 * property exposes the wrapper itself. Clone builds a fresh instance and then overwrites it
 * through Copy. RecodeDataDispItem bases equality on the enum value alone and can turn an enum
 * name back into a value.
 */
using System;
using System.Text;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem
{
	/// <summary>
	/// 表示項目情報
	/// </summary>
	[Serializable()]
	public class DisplayItemsInfo
	{
		/// <summary>
		/// Each member carries an EnumResKey attribute whose second argument is the resource key
		/// that RecodeDataDispItem's one-argument constructor looks up for the display name.
		/// </summary>
		public enum E_DisplayItems
		{
			// 輪郭解析画面

			/// <summary>
			/// 輪郭解析：輪郭形状
			/// </summary>
			[EnumResKey("輪郭形状", "Res_ContAnaFrame")]
			ContAnaFrame,

			// 測定内容

			/// <summary>
			/// データ情報
			/// </summary>
			[EnumResKey("データ情報", "Res_DataInfoDisp")]
			DataInfoDisp,
		}

		#region 反映要フィールド
		/// <summary>
		/// 解析用データ作成
		/// </summary>
		[NonSerialized()]
		private CheckBool moCheckCreateAnalysisData = new CheckBool(true);

		/// <summary>
		/// 検査用ノミナルデータ作成
		/// </summary>
		[NonSerialized()]
		private CheckBool moCheckCreateNominal = new CheckBool(false);

		/// <summary>
		/// ワーク取り出し後にトレース
		/// </summary>
		[NonSerialized()]
		private CheckBool moCheckAutoContAna = new CheckBool(true);

		/// <summary>
		/// 重複測定照合
		/// </summary>
		[NonSerialized()]
		private CheckBool moCheckIsOverlapContAna = new CheckBool(false);
		#endregion // 反映要フィールド

		/// <summary>
		/// 解析用データ作成チェック情報
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CheckBool CheckCreateAnalysisData { get { return moCheckCreateAnalysisData; } }

		/// <summary>
		/// 解析用データ作成
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "IsCreateAnalysisData")]
		public bool IsCreateAnalysisData { get { return moCheckCreateAnalysisData.Data; } set { moCheckCreateAnalysisData.Data = value; } }

		/// <summary>
		/// ノミナル作成チェック情報
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CheckBool CheckCreateNominal { get { return moCheckCreateNominal; } }

		/// <summary>
		/// ノミナル作成
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "IsCreateNominalData")]
		public bool IsCreateNominalData { get { return moCheckCreateNominal.Data; } set { moCheckCreateNominal.Data = value; } }

		/// <summary>
		/// 自動輪郭測定　選択チェックボックス情報
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CheckBool CheckAutoContAna { get { return moCheckAutoContAna; } }

		/// <summary>
		/// ワーク取り出し後にトレースチェック情報
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "IsAutoContAna")]
		public bool IsAutoContAna { get { return moCheckAutoContAna.Data; } set { moCheckAutoContAna.Data = value; } }

		/// <summary>
		/// 輪郭測定　画面表示（コンテキストメニュー）
		/// </summary>
		[NonSerialized()]
		private SerializableCollection<E_DisplayItems> moContAnaDispItem;
		/// <summary>
		/// 輪郭測定　画面表示（コンテキストメニュー）
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "ContAnaDispItem")]
		public SerializableCollection<E_DisplayItems> ContAnaDispItem { get { return moContAnaDispItem; } set { moContAnaDispItem = value; } }

		/// <summary>
		/// 重複測定照合チェック情報
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public CheckBool CheckIsOverlapContAna { get { return moCheckIsOverlapContAna; } }

		/// <summary>
		/// 重複測定照合
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "IsOverlapContAna")]
		public bool IsOverlapContAna { get { return moCheckIsOverlapContAna.Data; } set { moCheckIsOverlapContAna.Data = value; } }



		//=====================================================================
		/// <summary>
		/// インスタンス初期化処理
		/// </summary>
		public DisplayItemsInfo()
		{
			// A new instance shows only the contour shape item by default; Clone relies on Copy to
			// replace this starting list.
			moContAnaDispItem = new SerializableCollection<E_DisplayItems>();
			// 輪郭測定　画面表示
			this.moContAnaDispItem.Add(E_DisplayItems.ContAnaFrame);
		}

		/// <summary>
		/// 実体コピー
		/// </summary>
		/// <param name="obj">コピー元</param>
		public void Copy(DisplayItemsInfo obj)
		{
			// Values are copied through the bool properties, so each one goes into this instance's
			// own CheckBool instead of sharing the source's wrapper.
			this.IsCreateAnalysisData = obj.IsCreateAnalysisData;
			this.IsCreateNominalData = obj.IsCreateNominalData;

			this.IsAutoContAna = obj.IsAutoContAna;

			// 要素を削除
			if (this.moContAnaDispItem.Count > 0)
			{
				// Clearing before adding makes the result an exact copy of the source list rather
				// than an append; for example, a target holding [ContAnaFrame] copied from
				// [DataInfoDisp] ends as [DataInfoDisp] alone.
				this.moContAnaDispItem.Clear();
			}
			foreach (var item in obj.moContAnaDispItem)
			{
				this.moContAnaDispItem.Add(item);
			}

			this.IsOverlapContAna = obj.IsOverlapContAna;
		}

		/// <summary>
		/// クローン作成
		/// </summary>
		/// <returns>クローン</returns>
		public DisplayItemsInfo Clone()
		{
			// Copy discards the constructor's default list item, so the clone's list equals this
			// instance's list but is held in a separate collection.
			DisplayItemsInfo obj = new DisplayItemsInfo();
			obj.Copy(this);
			return obj;
		}

		/// <summary>
		/// 設定値判定処理
		/// </summary>
		public void CheckData()
		{
		}
	}

	/// <summary>
	/// コンテキストメニュー　選択項目
	/// </summary>
	public class RecodeDataDispItem
	{
		/// <summary>
		/// 表示項目列挙体インデックス
		/// </summary>
		private DisplayItemsInfo.E_DisplayItems meDispItemKey = new DisplayItemsInfo.E_DisplayItems();

		/// <summary>
		/// 表示項目名称
		/// </summary>
		private string msDispItemName;

		//=====================================================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RecodeDataDispItem()
		{
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="eKey">表示項目列挙体インデックス</param>
		public RecodeDataDispItem(DisplayItemsInfo.E_DisplayItems eKey)
		{
			// The name comes from the enum member's EnumResKey attribute, so each key gets the
			// text ResManager returns for its resource key.
			this.meDispItemKey = eKey;
			this.msDispItemName = ResManager.GetString(EnumResKeyAttribute.GetResKeyAttribute(eKey).ResKey);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="eKey">表示項目列挙体インデックス</param>
		/// <param name="sName">表示項目名称</param>
		public RecodeDataDispItem(DisplayItemsInfo.E_DisplayItems eKey, string sName)
		{
			// The name is taken as given, with no resource lookup, so it need not match the key.
			this.meDispItemKey = eKey;
			this.msDispItemName = sName;
		}

		/// <summary>
		/// 表示項目列挙体インデックス プロパティ
		/// </summary>
		public DisplayItemsInfo.E_DisplayItems DispItemKey
		{
			get { return this.meDispItemKey; }
			set { this.meDispItemKey = value; }
		}

		/// <summary>
		/// 表示項目名称 プロパティ
		/// </summary>
		public string DispItemName
		{
			get { return this.msDispItemName; }
			set { this.msDispItemName = value; }
		}

		/// <summary>
		/// 実態コピー
		/// </summary>
		/// <param name="obj">コピー元オブジェクト</param>
		public void Copy(RecodeDataDispItem obj)
		{
			this.meDispItemKey = obj.meDispItemKey;
			this.msDispItemName = obj.msDispItemName;
		}

		/// <summary>
		/// クローンを作る
		/// </summary>
		/// <returns>クローン</returns>
		public RecodeDataDispItem Clone()
		{
			// Starts from the parameterless constructor, whose key is the enum default
			// ContAnaFrame and whose name is null, and then overwrites both fields.
			RecodeDataDispItem obj = new RecodeDataDispItem();
			obj.Copy(this);
			return obj;
		}

		/// <summary>
		/// 等価比較物理名
		/// </summary>
		public bool Equals(RecodeDataDispItem obj)
		{
			// Only the keys are compared, so two items with the same key but different names are
			// equal. This overload does not override Object.Equals, and a null argument raises
			// NullReferenceException.
			return (this.meDispItemKey).Equals(obj.meDispItemKey);
		}

		/// <summary>
		/// 文字列から列挙型に変換
		/// </summary>
		/// <param name="sEnumDispItem">文字列</param>
		/// <returns>列挙型</returns>
		public DisplayItemsInfo.E_DisplayItems ConvertEnumStringToEnumDisplayItems(string sEnumDispItem)
		{
			// 輪郭形状
			if (sEnumDispItem.Equals(DisplayItemsInfo.E_DisplayItems.ContAnaFrame.ToString()))
			{
				// Matching is exact and case-sensitive against the enum member names:
				// "ContAnaFrame" returns ContAnaFrame, while "contanaframe" or any other text
				// falls through to the TimsErrorException. The method reads no instance state.
				return DisplayItemsInfo.E_DisplayItems.ContAnaFrame;
			}
			// データ情報
			else if (sEnumDispItem.Equals(DisplayItemsInfo.E_DisplayItems.DataInfoDisp.ToString()))
			{
				return DisplayItemsInfo.E_DisplayItems.DataInfoDisp;
			}
			else
			{
				// 予期しない文字列が存在する可能性
				throw new TimsErrorException("E0210800");
			}
		}
	}
}
