/*
 * Holds the default form-process conditions, adding a DisplayCondArray to the base conditions. A
 * single static Default instance acts as the template: NewDefault hands out a clone of it, and
 * SaveDefault copies the current conditions into it. Later NewDefault calls therefore start from
 * the last saved values.
 */
using System;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;

using Attr = Brasanor.Selrazo.Attributes.StandardSerializableAttribute;
using XmlElement = System.Xml.Serialization.XmlElementAttribute;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess
{
	/// <summary>
	/// フォームプロセス条件
	/// </summary>
	[Serializable]
	public class FormProcessDefaultCond : ContAnaProcessDefaultCond
	{
		#region フォーム表示

		/// <summary>
		/// The setter replaces the array object, whereas Copy fills the existing array in place.
		/// </summary>
		[XmlElement(ElementName = "DisplayCondArray")]
		public DisplayCondArray DisplayCondArray
		{
			set
			{
				moDisplayCondArray = value;
			}
			get
			{
				return moDisplayCondArray;
			}
		}

		#endregion

		#region プロパティ

		private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

		#endregion

		#region コンストラクタ

		///<summary>
		/// フォームプロセス条件
		///</summary>
		public FormProcessDefaultCond() : base()
		{

		}

		#endregion

		#region データコピー

		/// <summary>
		/// The argument must be a FormProcessDefaultCond, or the cast throws. Base conditions are
		/// copied before the display array.
		/// </summary>
		public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
		{
			base.Copy(oContAnaProcessDefaultCond);
			
			FormProcessDefaultCond FormProcessDefaultCond = (FormProcessDefaultCond)oContAnaProcessDefaultCond;
			
			DisplayCondArray.Copy(FormProcessDefaultCond.DisplayCondArray);
		}

		#endregion
		
		#region 作業条件表示関数

        public override void CheckData()
        {
			base.CheckData();

			DisplayCondArray.CheckData();

        }
 
        #endregion

		#region 作業単位のデフォルト作業条件の表示

		static readonly FormProcessDefaultCond Default = new FormProcessDefaultCond();

		public static FormProcessDefaultCond NewDefault()
		{
			return (FormProcessDefaultCond)Default.Clone();
		}

		#endregion
		
		#region 現在の作業条件をデフォルト値として保存する
		
		public override void SaveDefault()
		{
			Default.Copy(this);
		}
		
		#endregion
	}
}
