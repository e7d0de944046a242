using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
	/// <summary>
	/// データの背景色を記録
	/// </summary>
	public class CommandChangeDataBackColor : CommandBaseChangeBackColor
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="oReference">対象フレーム</param>
		/// <param name="oNewData">設定データ</param>
		public CommandChangeDataBackColor(FrameContAna oReference, Color oNewData)
			: base(oReference, oNewData, oReference.DataBackColor)
		{
		}

		/// <summary>
		/// アクション実行
		/// </summary>
		/// <param name="oData">背景色</param>
		protected override void DoAction(Color oData)
		{
			((FrameContAna)TargetFrame).DataBackColor = oData;
		}
	}
}
