/*
 * Holds an ordered collection of resource-key and integer-index pairs, exposed through
 * FormResKeyCollection and managed through Add, Clear, Count and Copy.
 */
using System.ComponentModel;

using Attr = Brasanor.Selrazo.Attributes.StandardSerializableAttribute;
using XmlIgnore = System.Xml.Serialization.XmlIgnoreAttribute;
using XmlInclude = System.Xml.Serialization.XmlIncludeAttribute;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
	/// <summary>
	/// Description of DataCollectionList.
	/// </summary>
	public class FormDataCollectionList
	{
		#region 座標軸リソースキーコレクション

		public ResKeyCollection FormResKeyCollection
		{
			get
			{
				return moFormResKeyCollection;
			}
		}

		#endregion

		#region プロパティ
		
		private ResKeyCollection moFormResKeyCollection = new ResKeyCollection();
		
		#endregion
		
		#region コンストラクタ

		public FormDataCollectionList()
		{
		}

		#endregion

		#region 作業条件表示関数

        public void CheckData()
        {
       	}
 
        #endregion

		#region データコピー
		
		/// <summary>
		/// Replaces the contents rather than appending: the list is cleared, then each item of obj
		/// is re-added as a new ResKeyListItem with its Value cast to int. The two lists therefore
		/// share no item objects.
		/// </summary>
		public void Copy(FormDataCollectionList obj)
		{
			Clear();
			for (int i = 0; i < obj.FormResKeyCollection.Count; i++){
				var ResKeyListItem = (ResKeyListItem)obj.FormResKeyCollection[i];
				Add(ResKeyListItem.ResKey, (int)ResKeyListItem.Value);
			}
		}
		
		#endregion
		
		#region コレクションの操作
		
		/// <summary>
		/// Appends at the end; duplicate keys or indexes are not checked here.
		/// </summary>
		public void Add(string sResKey, int index)
		{
			FormResKeyCollection.Add(new ResKeyListItem(sResKey, index));
		}

        public void Clear()
        {
			FormResKeyCollection.Clear();
        }

		public int Count
		{
			get
			{
				return FormResKeyCollection.Count;
			}
		}

        #endregion

	}
}
