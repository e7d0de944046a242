/*
 * Stores X and Z coordinate text right-aligned to a width of 13 characters, so values printed one
 * under another line up.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
	/// <summary>
	/// 座標の文字列を提供するクラスです。
	/// </summary>
	public class PointString
	{
        // X
        private readonly string msX;
        public string X
        {
            get { return msX; }
        }

        // Z
        private readonly string msZ;
        public string Z
        {
            get { return msZ; }
        }

        /// <summary>
        /// PointStringを作成します。
        /// </summary>
        public PointString(string sX, string sZ)
        {
            // PadLeft never truncates: "1.5" gains ten leading spaces, while longer strings stay
            // as they are.
            msX = sX.PadLeft(13, ' ');
            msZ = sZ.PadLeft(13, ' ');
        }
	}
}
