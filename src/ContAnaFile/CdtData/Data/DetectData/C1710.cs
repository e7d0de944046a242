/*
 * Supplies the fixed settings for device code C1710 through the IDetectData properties. Every
 * getter returns a constant, so the class keeps no state and any instance gives the same answers.
 */
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData.Data.DetectData
{
    /// <summary>装置コードC1710用のデータ振り分けクラス</summary>
    /// <remarks>装置コードC1710用のデータ振り分けを行うクラス。</remarks>
	public class C1710 : IDetectData
    {
        /// <summary>計測結果 フォルダからKデータの読み込み有無</summary>
        public bool IsReadK
        {
            // False here; of the device classes in this folder, only Piston and S2000 return true.
            get { return false; }
        }

        /// <summary>計測結果 フォルダからLH2,LV2データの読み込み有無</summary>
        /// <value>true:データ読み込みを行う, false:読み込みを行わない</value>
        public bool IsReadLH2LV2
        {
            get { return false; }
        }

        /// <summary>計測結果 フォルダからXScaleデータの読み込み有無</summary>
        /// <value>true:データ読み込みを行う, false:読み込みを行わない</value>
        public bool IsReadXScale
        {
            // True for every device class here except EtcData.
            get { return true; }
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
            // Returns the resource name string itself, following the Res_MachineName_ plus device
            // code pattern that all the device classes share.
            get { return "Res_MachineName_C1710"; }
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
            // Returns 70000 regardless of IsReadLH2LV2, which is false for this device; C2700
            // returns the same value.
            get { return 70000; }
        }

        /// <summary>XScaleデータの補正値取得</summary>
        /// <value>XScaleデータの補正値</value>
        public double XScaleCorrect
        {
            // 0.0 here, while every other device class in this folder returns 1.0.
            get { return 0.0; }
        }

        /// <summary>測定方向取得</summary>
        /// <value>測定方向(3Dセンサ有無)</value>
        public E_MeasureRangeType MeasureRangeType
        {
            // Type3 is shared with C2600D, C2600E and C2700.
            get { return E_MeasureRangeType.Type3; }
        }

        /// <summary>Lvアジャスト調整機能の有効設定取得</summary>
        /// <value>Lvアジャスト調整機能の有効設定</value>
        public bool IsZCoefficient
        {
            get { return false; }
        }

        /// <summary>スタイラス情報変更オプション設定取得</summary>
        /// <value>スタイラス情報変更オプション設定</value>
        public bool IsChangeStylusParameter
        {
            // True, as for every device class here except EtcData, PS200 and Piston.
            get { return true; }
        }
    }
}
