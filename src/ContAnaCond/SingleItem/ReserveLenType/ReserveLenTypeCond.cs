using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ReserveLenType
{
	/// <summary>
	/// 自動設定の外側・内側の条件クラスです。
	/// </summary>
	[Serializable]
	public class ReserveLenTypeCond
	{
      /// <summary>
      /// 自動設定の外側・内側種類
      /// </summary>
		public enum E_ReserveLenType
		{
         /// <summary>
         /// 内側
         /// </summary>
			[EnumResKey("内側", "Res_InSide")]
			InSide,

         /// <summary>
         /// 外側
         /// </summary>
			[EnumResKey("外側", "Res_OutSide")]
			OutSide,
		}

      /// <summary>
      /// 自動設定の外側・内側の条件
      /// </summary>
		[NonSerialized]
		private readonly CheckEnum<E_ReserveLenType> moCheckReserveLenType =
			new CheckEnum<E_ReserveLenType>(E_ReserveLenType.OutSide);
      /// <summary>
      /// 自動設定の外側・内側の条件を取得します。
      /// </summary>
		public CheckEnum<E_ReserveLenType> CheckReserveLenType
		{
			get { return moCheckReserveLenType; }
		}

      /// <summary>
      /// 自動設定の外側・内側の条件を取得または設定します。
      /// </summary>
		[XmlElement(ElementName = "ReserveLenType")]
		public E_ReserveLenType ReserveLenType
		{
			// ReserveLenType reads and writes through moCheckReserveLenType; the default is
			// OutSide.
			get { return moCheckReserveLenType.Data; }
			set { moCheckReserveLenType.Data = value; }
		}

      /// <summary>
      /// 条件のチェックを行います。
      /// </summary>
		public void CheckData()
		{
		}

      /// <summary>
      /// 引数から条件をコピーします。
      /// </summary>
      /// <param name="obj">自動設定の外側・内側の条件</param>
		public void Copy(ReserveLenTypeCond obj)
		{
			this.ReserveLenType = obj.ReserveLenType;
		}

		/// <summary>
		/// 再算出条件チェック
		/// </summary>
		/// <param name="obj">自動設定の外側・内側の条件</param>
		/// <returns>
		/// trueは、再算出条件
		/// falseは、再算出条件ではない
		/// </returns>
		public bool RecalcCondCheck(ReserveLenTypeCond obj)
		{
			// 測定時のデータと条件が異なる場合は、再算出条件
			if (ReserveLenType != obj.ReserveLenType)
			{
				// Any difference from the condition at measuring time means the result must be
				// calculated again.
				return true;
			}

			return false;
		}
	}
}
