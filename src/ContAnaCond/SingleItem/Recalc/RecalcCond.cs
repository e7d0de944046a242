using System;
using System.Xml.Serialization;
using System.IO;
using Brasanor.Selrazo.Tims;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Recalc
{
	/// <summary>再計算条件クラス。</summary>
	[Serializable]
	public class RecalcCond
	{
		/// <summary>
		/// 再計算メッセージ格納用ファイル名
		/// </summary>
		const string RecalcMessageFileName = "RecalcMessage.dat";


		/// <summary>表示制御を行うかどうか。</summary>
		[NonSerialized]
		private bool moDisplayMode = true;
		
		/// <summary>
		/// プロパティ getter/setter。
		/// </summary>
		[XmlIgnore]
		public bool DisplayMode
		{
			get{ return moDisplayMode; }
			set{ moDisplayMode = value; }
		}


		/// <summary>
		/// 再計算マニュアル設定の有無。
		/// </summary>
		[NonSerialized]
		private readonly CheckBool moCheckRecalcManualFlag = new CheckBool(false);
		/// <see cref="moCheckRecalcManualFlag"/>
		public CheckBool CheckRecalcManualFlag{ get { return moCheckRecalcManualFlag; } }
		/// <see cref="moCheckRecalcManualFlag"/>
		[XmlElement(ElementName = "RecalcManualFlag")]
		public bool RecalcManualFlag{ get { return moCheckRecalcManualFlag.Data; } set { moCheckRecalcManualFlag.Data = value; } }

		/// <summary>
		/// 再計算メッセージ。
		/// </summary>
		[NonSerialized]
		private CheckString moRecalcMessage = new CheckString("", System.Windows.Forms.CharacterCasing.Normal, 1000);
		/// <see cref="moRecalcMessage"/>
		public CheckString CheckRecalcMessage { get { return moRecalcMessage; } }
		/// <see cref="moRecalcMessage"/>
		[XmlIgnore]
		public string RecalcMessage { get { return moRecalcMessage.Data; } set { moRecalcMessage.Data = value; } }

		/// <summary>
		/// 再計算時前回ディスプレイ条件復活の有無。
		/// </summary>
		[NonSerialized]
		private readonly CheckBool moCheckRecalcDispSetRevivalFlag = new CheckBool(false);
		/// <see cref="moCheckRecalcDispSetRevivalFlag"/>
		public CheckBool CheckRecalcDispSetRevivalFlag { get { return moCheckRecalcDispSetRevivalFlag; } }
		/// <see cref="moCheckRecalcDispSetRevivalFlag"/>
		[XmlElement(ElementName = "RecalcDispSetRevivalFlag")]
		public bool RecalcDispSetRevivalFlag { get { return moCheckRecalcDispSetRevivalFlag.Data; } set { moCheckRecalcDispSetRevivalFlag.Data = value; } }


		/// @brief コンストラクタ。
		/// @param なし
		/// @return
		/// @retval なし
		/// @exception
		/// @attention なし
		public RecalcCond()
		{
		}


		/// @brief このオブジェクトが保持できる値かを確認する。
		/// @param なし
		/// @return
		/// @retval なし
		/// @exception
		/// @attention なし
		public void CheckData()
		{
		}


		/// @brief 比較オブジェクトの値をコピーする。
		/// @param obj (R)比較オブジェクト
		/// @return
		/// @retval なし
		/// @exception
		/// @attention なし
		public void Copy(RecalcCond obj)
		{
			// The display mode is copied even though it is neither XML-serialized nor saved to the
			// archive.
			DisplayMode = obj.DisplayMode;

			// Only the flags and the message are copied; the message goes through the CheckString
			// setter and its 1000-character limit.
			RecalcManualFlag = obj.RecalcManualFlag;
			RecalcMessage = obj.RecalcMessage;
			RecalcDispSetRevivalFlag = obj.RecalcDispSetRevivalFlag;
		}


		/// <summary>
		/// 読込メソッド。
		/// </summary>
		/// <param name="oStreamCont">データストリーム</param>
		/// <param name="sLoadPath">読込フォルダパス</param>
		public void DocLoad(Document.File.Zip.DocStreamController oStreamCont, string sLoadPath)
		{
			// The stream is held outside the using block so the finally clause can dispose it if
			// the reader is never created.
			Stream s = null;
			try
			{
				s = oStreamCont.GetReader(sLoadPath + @"\" + RecalcMessageFileName);
				if (s != null)
				{
					using (BinaryReader br = new BinaryReader(s))
					{
						// From here the BinaryReader owns the stream and closes it on dispose;
						// clearing the local keeps the finally clause from disposing it a second
						// time.
						s = null;
						// ReadString expects the length-prefixed string written by DocSave; when
						// the entry is absent the message keeps its current value.
						RecalcMessage = br.ReadString();
					}
				}
			}
			finally
			{
				if (s != null)
				{
					s.Dispose();
				}
			}
		}

		/// <summary>
		/// 保存メソッド。
		/// </summary>
		/// <param name="oStreamCont">データストリーム</param>
		/// <param name="sSavePath">保存フォルダパス</param>
		public void DocSave(Document.File.Zip.DocStreamController oStreamCont, string sSavePath)
		{
			// 保存するメッセージがある場合のみ
			if (RecalcMessage.Length > 0)
			{
				// Nothing is written for an empty message, so on load a missing entry must be read
				// as "no message", not as an error.
				using (BinaryWriter bw = new BinaryWriter(oStreamCont.GetWriter(sSavePath + @"\" + RecalcMessageFileName)))
				{
					bw.Write(RecalcMessage);
				}
			}
		}
	}
}
