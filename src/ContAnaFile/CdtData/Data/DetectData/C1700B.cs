namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
    /// <summary>
    /// C1700B形状測定機検出データクラス
    /// </summary>
    public class C1700B : IDetectData
    {

        ///<summary>
        /// ケータイルファイルのK値を読み込みするか
        /// </summary>
        public bool IsReadK
        {
            //----
            // Get
            get { return true; }
        }
        
        ///<summary>
        /// ケータイルファイルのH値、V値を読み込むか
        /// </summary>
        public bool IsReadLH2LV2
        {
            //----
            // Get
            get { return false; }
        }
        
        ///<summary>
        /// x方向スケールの補正
        /// </summary>
        public bool IsReadXScale
        {
            //----
            // Get
            get { return true; }
        }

        ///<summary>
        /// 測定領域判定
        /// </summary>
        public bool IsMeasureRange
        {
            //----
            // Get
            get { return true; }
        }
        
        ///<summary>
        /// 機械名
        /// </summary>
        public string MachineName
        {
            //----
            // Get
            get { return "Res_MachineName_C1700B"; }
        }
        
        ///<summary>
        /// ケータイルファイルのZ軸キャリブレーション係数
        /// </summary>
        public double ZCoefficient
        {
            //----
            // Get

            get { return 1.0; }
        }
        
        ///<summary>
        /// ｙ方向移動距離（Default）
        /// </summary>
        public double Lv2
        {
            //----
            // Get
            get { return 0.0; }
        }

        ///<summary>
        /// ｘ方向移動距離（Default）
        /// </summary>
        public double Lh2
        {
            //----
            // Get
            get { return 9000; }
        }

        ///<summary>
        /// x軸キャリブレーション係数
        /// </summary>
        public double XScaleCorrect
        {
            //----
            // Get

            get { return 1.0; }
        }

        ///<summary>
        /// 測定領域判定タイプ
        /// </summary>
        public E_MeasureRangeType MeasureRangeType
        {
            //----
            // Get

            get { return E_MeasureRangeType.Type1; }
        }

        ///<summary>
        /// Z軸キャリブレーション係数を使用するか
        /// </summary>
        public bool IsZCoefficient
        {
            //----
            // Get

            get { return true; }
        }
                
        ///<summary>
        /// スタイラス補正を実施したかどうか
        /// </summary>
        public bool IsChangeStylusParameter
        {
            //----
            // Get
            get { return true; }
        }
    }
}
