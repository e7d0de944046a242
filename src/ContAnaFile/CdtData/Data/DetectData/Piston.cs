/*
 * Supplies constant settings for device code Piston through the IDetectData properties, keeping no
 * state. Together with S2000 it is one of only two device classes that read K data, use the
 * min/max functions for the first measure position and enable the Lv adjust option.
 */
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
    /// <summary>装置コードPiston用のデータ振り分けクラス</summary>
    /// <remarks>装置コードPiston用のデータ振り分けを行うクラス。</remarks>
	public class Piston : IDetectData
    {
        /// <summary>計測結果 フォルダからKデータの読み込み有無</summary>
        public bool IsReadK
        {
            // True here and in S2000 only.
            get { return true; }
        }

        /// <summary>計測結果 フォルダからLH2,LV2データの読み込み有無</summary>
        /// <value>true:データ読み込みを行う, false:読み込みを行わない</value>
        public bool IsReadLH2LV2
        {
            // False, so LH2/LV2 come only from the constants below.
            get { return false; }
        }

        /// <summary>計測結果 フォルダからXScaleデータの読み込み有無</summary>
        /// <value>true:データ読み込みを行う, false:読み込みを行わない</value>
        public bool IsReadXScale
        {
            get { return true; }
        }

        /// <summary>計測結果データ１点目計測位置データは、測定データフォームの最小値・最大値ファンクションで取得した値を使用するか</summary>
        /// <value>true:最小値・最大値ファンクションを使用する, false:最小値・最大値ファンクションを使用しない</value>
        public bool IsMeasureRange
        {
            // True here and in S2000; every other device class returns false.
            get { return true; }
        }

        /// <summary>装置コード名の使用リソース</summary>
        /// <value>各装置における装置名リソース番号</value>
        public string MachineName
        {
            // Resource name string with the Piston suffix.
            get { return "Res_MachineName_Piston"; }
        }

        /// <summary>X測定方向のZ測定補正定数取得</summary>
        /// <value>X測定方向のZ測定補正定数</value>
        public double ZCoefficient
        {
            get { return 1; }
        }

        /// <summary>Lv2取得</summary>
        /// <value>Lv2</value>
        public double Lv2
        {
            get { return 0; }
        }

        /// <summary>Lh2取得</summary>
        /// <value>Lh2</value>
        public double Lh2
        {
            // 1, the same as EtcData and PS200.
            get { return 1; }
        }

        /// <summary>XScaleデータの補正値取得</summary>
        /// <value>XScaleデータの補正値</value>
        public double XScaleCorrect
        {
            get { return 1.0; }
        }

        /// <summary>測定方向取得</summary>
        /// <value>測定方向(3Dセンサ有無)</value>
        public E_MeasureRangeType MeasureRangeType
        {
            // Type6 is returned by no other device class here.
            get { return E_MeasureRangeType.Type6; }
        }

        /// <summary>Lvアジャスト調整機能の有効設定取得</summary>
        /// <value>Lvアジャスト調整機能の有効設定</value>
        public bool IsZCoefficient
        {
            // True here and in S2000 only.
            get { return true; }
        }

        /// <summary>スタイラス情報変更オプション設定取得</summary>
        /// <value>スタイラス情報変更オプション設定</value>
        public bool IsChangeStylusParameter
        {
            // False, as for EtcData and PS200.
            get { return false; }
        }
    }
}
