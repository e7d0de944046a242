using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// パラメータ計算結果のインターフェース
    /// </summary>
    public interface IResultParamData
    {
        /// <summary>
        /// パラメータの値のタイプを取得
        /// </summary>
        UnitManager.E_ValueType ValueType { get; }

        /// <summary>
        /// 照合のタイプを取得
        /// </summary>
        E_CollationType CollationType { get; }

        /// <summary>
        /// パラメータの記号を取得
        /// </summary>
        string Symbol { get; }

        /// <summary>
        /// 実測値の寸法変換した単位付きの文字列表現
        /// </summary>
        string ActualToSystemStringUnit { get; }

        /// <summary>
        /// 基準値の寸法変換した単位付きの文字列表現
        /// </summary>
        string NominalToSystemStringUnit { get; }

        /// <summary>
        /// 偏差の寸法変換した単位付きの文字列表現
        /// </summary>
        string DeviationToSystemStringUnit { get; }

        /// <summary>
        /// 上限公差の寸法変換した文字列表現
        /// </summary>
        string UpperToSystemString { get; }

        /// <summary>
        /// 下限公差の寸法変換した文字列表現
        /// </summary>
        string LowerToSystemString { get; }

        /// <summary>
        /// 上限公差の寸法変換した単位付きの文字列表現
        /// </summary>
        string UpperToSystemStringUnit { get; }

        /// <summary>
        /// 下限公差の寸法変換した単位付きの文字列表現
        /// </summary>
        string LowerToSystemStringUnit { get; }

        /// <summary>
        /// オーバー量の単位を取得
        /// </summary>
        string OverQuantityUnit { get; }

        /// <summary>
        /// システム単位で扱う実測値の文字列表現
        /// </summary>
        string ActualToSystemString { get; }

        /// <summary>
        /// システム単位で扱う基準値の文字列表現
        /// </summary>
        string NominalToSystemString { get; }

        /// <summary>
        /// システム単位で扱う偏差の文字列表現
        /// </summary>
        string DeviationToSystemString { get; }

        /// <summary>
        /// システム単位で扱う上限の文字列表現
        /// </summary>
        string UppertoleranceToSystemString { get; }

        /// <summary>
        /// システム単位で扱う下限の文字列表現
        /// </summary>
        string LowertoleranceToSystemString { get; }

        /// <summary>
        /// システム単位で扱うオーバー量の文字列表現
        /// </summary>
        string OverQuantitySystem { get; }

        /// <summary>
        /// 規格単位で扱う実測値の文字列表現
        /// </summary>
        string ActualToStandardString { get; }

        /// <summary>
        /// 規格単位で扱う基準値の文字列表現
        /// </summary>
        string NominalToStandardString { get; }

        /// <summary>
        /// 規格単位で扱う偏差の文字列表現
        /// </summary>
        string DeviationToStandardString { get; }

        /// <summary>
        /// 規格単位で扱う上限の文字列表現
        /// </summary>
        string UpperToStandardString { get; }

        /// <summary>
        /// 規格単位で扱う下限の文字列表現
        /// </summary>
        string LowerToStandardString { get; }

        /// <summary>
        /// 規格単位で扱うオーバー量の文字列表現
        /// </summary>
        string OverQuantityStandard { get; }

        /// <summary>
        /// 桁数を取得
        /// </summary>
        int Digit { get; }

        /// <summary>
        /// 計算時の規格単位(単位系)を取得
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// 寸法線表示時の単位を取得
        /// </summary>
        string UnitDeviation { get; }

        /// <summary>
        /// パラメータの状態を取得
        /// </summary>
        E_ParameterCondition Status { get; }

        /// <summary>
        /// 表示可能かどうかを取得および設定する
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// パラメータ計算結果エリアに表示が可能かどうかを取得
        /// </summary>
        bool ParamAreaVisible { get; }

        /// <summary>
        /// 寸法線表示が可能かどうかを取得
        /// </summary>
        bool FrameResultVisible { get; }

        /// <summary>偏差下限公差タイプを取得</summary>
        E_LowerToleranceType LowerToleranceType { get; }

        /// <summary>偏差上限公差タイプを取得</summary>
        E_UpperToleranceType UpperToleranceType { get; }

        /// <summary>
        /// 寸法線の表示情報を取得
        /// </summary>
        /// <returns></returns>
        E_DisplayInfo MakeGetDimensionLineDisplayInfo();

        /// <summary>
        /// 寸法線の情報をセットする
        /// </summary>
        /// <param name="eDisplayInfo">寸法線の情報</param>
        void SetDimensionLineDisplayInfo(E_DisplayInfo eDisplayInfo);

        /// <summary>
        /// リストから一時的ときに削除しているかどうか
        /// </summary>
        bool IsRemoveIndex { get; }

        /// <summary>
        /// システム単位で扱う偏差
        /// </summary>
        double Deviation { get; }

        /// <summary>
        /// システム単位で扱う上限公差付き値
        /// </summary>
        double Upper { get; }

        /// <summary>
        /// システム単位で扱う下限公差付き値
        /// </summary>
        double Lower { get; }
    }
}
