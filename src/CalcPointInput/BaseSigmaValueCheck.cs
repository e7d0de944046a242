/*
 * Abstract base for checks that judge whether an (X, Z) value lies within a range tied to σ. It
 * stores one sigma at construction and shows it read-only to subclasses. Each subclass supplies
 * both the distance measure and the in-range judgment built on it.
 */
namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    public abstract class BaseSigmaValueCheck : ISigmaValueCheck
    {
        #region メンバ変数宣言
        private double mdSigma;
        #endregion

        #region プロパティ
        /// <summary>
        /// σ（標準偏差）取得
        /// </summary>
        protected double Sigma
        {
            get
            {
                return this.mdSigma;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Sigma is fixed here and has no setter, so using a different σ means building a new
        /// instance.
        /// </summary>
        protected BaseSigmaValueCheck(double dSigma)
        {
            this.mdSigma = dSigma;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 距離計算
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dZ"></param>
        /// <returns></returns>
        protected abstract double CalcDistance(double dX, double dZ);

        /// <summary>
        /// 正常値計算
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dZ"></param>
        /// <returns></returns>
        public abstract bool IsInJudge(double dX, double dZ);
        #endregion
    }
}
