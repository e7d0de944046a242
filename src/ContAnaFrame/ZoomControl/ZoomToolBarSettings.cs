namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
    /// <summary>
    /// ズーム系ツールバーの設定クラス
    /// </summary>
    public abstract class ZoomToolBarSettings
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected ZoomToolBarSettings()
        {
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public abstract double MaxValue { get;}

        /// <summary>
        /// 最小値
        /// </summary>
        public abstract double MinValue { get;}
    }
}
