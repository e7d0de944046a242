namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
    /// <summary>
    /// Dtpインストールファイルからの取得値取得インターフェース
    /// </summary>
    public interface IDetectData
    {
        /// <summary>
        /// K値有無
        /// </summary>
        bool IsReadK { get; }
        /// <summary>
        /// サーフとコンターのLv2、Lh2差分値有無
        /// </summary>
        bool IsReadLH2LV2 { get; }
        /// <summary>
        /// XSCALE有無
        /// </summary>
        bool IsReadXScale { get; }
        /// <summary>
        /// 測定レンジ有無
        /// </summary>
        bool IsMeasureRange { get; }
        /// <summary>
        /// 機種コンボボックスの文字列
        /// </summary>
        string MachineName { get; }
        /// <summary>
        /// Zの押付け係数
        /// </summary>
        double ZCoefficient { get; }
        /// <summary>
        /// 縦要素の光学定数差分値
        /// </summary>
        double Lv2 { get; }
        /// <summary>
        /// 横要素の光学定数差分値
        /// </summary>
        double Lh2 { get; }
        /// <summary>
        /// Xスケール補正値
        /// </summary>
        double XScaleCorrect { get; }
        /// <summary>
        /// 測定レンジモード取得
        /// </summary>
        E_MeasureRangeType MeasureRangeType { get; }
        /// <summary>
        /// Zの押付け係数有無
        /// </summary>
        bool IsZCoefficient { get; }
        /// <summary>
        /// スタイラスの径長入力有無
        /// </summary>
        bool IsChangeStylusParameter { get; }
    }
}
