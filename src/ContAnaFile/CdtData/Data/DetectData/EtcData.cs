/*
 * Supplies constant settings for device code Etc via the IDetectData properties. It is the only
 * device class here whose three read flags for K, LH2/LV2 and XScale are all false, and it also
 * disables the Lv adjust and stylus change options.
 */
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
    /// <summary>装置コードEtc用のデータ振り分けクラス</summary>
    /// <remarks>装置コードEtc用のデータ振り分けを行うクラス。</remarks>
    public class EtcData : IDetectData
    {
        /// <summary>計測結果 フォルダからKデータの読み込み有無</summary>
        public bool IsReadK
        {
            get { return false; }
        }

        /// <summary>計測結果 フォルダからLH2,LV2データの読み込み有無</summary>
        /// <value>true:データ読み込みを行う, false:読み込みを行わない</value>
        public bool IsReadLH2LV2
        {
            // False; only S2000, S3000 and S5000 return true.
            get { return false; }
        }

        /// <summary>計測結果 フォルダからXScaleデータの読み込み有無</summary>
        /// <value>true:データ読み込みを行う, false:読み込みを行わない</value>
        public bool IsReadXScale
        {
            // False only in this class; every other device class here reads XScale data.
            get { return false; }
        }

        /// <summary>計測結果データ１点目計測位置データは、測定データフォームの最小値・最大値ファンクションで取得した値を使用するか</summary>
        /// <value>true:最小値・最大値ファンクションを使用する, false:最小値・最大値ファンクションを使用しない</value>
        public bool IsMeasureRange
        {
            get { return false; }
        }

        /// <summary>装置コード名の使用リソース</summary>
        /// <value>各装置における装置名リソース番号</value>
        public string MachineName
        {
            // Resource name string, following the Res_MachineName_ pattern with Etc as its suffix.
            get { return "Res_MachineName_Etc"; }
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
            // 1, shared with PS200 and Piston; the other device classes return values from 13000
            // to 156000.
            get { return 1; }
        }

        /// <summary>XScaleデータの補正値取得</summary>
        /// <value>XScaleデータの補正値</value>
        public double XScaleCorrect
        {
            // 1.0, as for every device class except C1710.
            get { return 1.0; }
        }

        /// <summary>測定方向取得</summary>
        /// <value>測定方向(3Dセンサ有無)</value>
        public E_MeasureRangeType MeasureRangeType
        {
            // Type1, shared only with PS200.
            get { return E_MeasureRangeType.Type1; }
        }

        /// <summary>Lvアジャスト調整機能の有効設定取得</summary>
        /// <value>Lvアジャスト調整機能の有効設定</value>
        public bool IsZCoefficient
        {
            // False; only Piston and S2000 return true.
            get { return false; }
        }

        /// <summary>スタイラス情報変更オプション設定取得</summary>
        /// <value>スタイラス情報変更オプション設定</value>
        public bool IsChangeStylusParameter
        {
            // False, as for PS200 and Piston.
            get { return false; }
        }
    }
}
