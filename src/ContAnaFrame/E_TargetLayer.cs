/*
 * Names the two layers that a drawing call can target.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 描画する先のレイヤー
    /// </summary>
	public enum E_TargetLayer
	{
        Result,
        Selection,
	}
}
