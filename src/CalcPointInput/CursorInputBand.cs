namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// カーソルの大きさ情報
    /// </summary>
    public class CursorInputBand
    {
        /// <summary>
        /// 縦
        /// </summary>
        private double mdHeight;

        /// <summary>
        /// 横
        /// </summary>
        private double mdWidth;

        /// <summary>
        /// 縦、大きさ
        /// </summary>
        public double Height
        {
            get
            {
                return mdHeight;
            }
        }
        /// <summary>
        /// 横、大きさ
        /// </summary>
        public double Width
        {
            get
            {
                return mdWidth;
            }
        }

        /// <summary>
        /// 縦横の大きさを設定
        /// </summary>
        /// <param name="dHeight">縦の大きさ</param>
        /// <param name="dWidth">横の大きさ</param>
        public CursorInputBand(double dHeight, double dWidth)
        {
            mdHeight = dHeight;
            mdWidth = dWidth;
        }
    }
}
