using System.Collections.Generic;
using System.Drawing;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Recalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// 計算結果クラスのインターフェース
    /// (BaseContAnaProcessの子クラスに必要なインターフェース)
    /// </summary>
    public interface IResultCalcData
    {
        /// <summary>
        /// プロセスのタイプを取得
        /// </summary>
        E_ContAnaProcessType ProcessType { get; }

        /// <summary>
        /// 計算結果表示エリアのタイプを取得
        /// </summary>
        E_CalcResultAreaOutputType ResultOutputType { get; }

        /// <summary>
        /// 名称の情報を取得
        /// </summary>
        string NameInfo { get; }

        /// <summary>
        /// アイコンを取得
        /// </summary>
        Icon Icon { get; }

        /// <summary>
        /// プロセスの状態を取得
        /// </summary>  
        E_ProcessCondition Status { get; }

        /// <summary>
        /// Lines of calculation information for this result, one string per line.
        /// </summary>
        List<string> CalcInfo { get; }

        /// <summary>
        /// 計算条件が変更の項目が表示されているかどうかを取得
        /// </summary>
        bool IsChangeCalcCondMenu { get; }

        /// <summary>
        /// 再計算実行の項目が表示されているかどうかを取得
        /// </summary>
        bool IsRecalcExecuteMenu { get; }

        /// <summary>
        /// 計算データ削除の項目が表示されているかどうかを取得
        /// </summary>
        bool IsDeleteCalcDataMenu { get; }

        /// <summary>
        /// パラメータの計算結果のリスト
        /// </summary>
        List<IResultParamData> ResultParameterList { get; }

        /// <summary>
        /// 計算結果表示のツリーのノードを追加
        /// </summary>
        /// <param name="oList">計算結果表示ツリーのノードリスト</param>
        void MakeResultTreeNode(ResultTreeNodeList oList);

        /// <summary>
        /// 条件の表示可否を取得
        /// </summary>
        /// <returns>
        /// true、false
        /// </returns>
        bool CondShow();

        /// <summary>
        /// プロセスを取得
        /// </summary>
        /// <returns></returns>
        BaseContAnaProcess CreateContAnaProcess();

        /// <summary>
        /// 寸法線を表示が可能かどうかを取得
        /// </summary>
        bool IsFrameResultVisible { get; }

        /// <summary>
        /// パラメータごとの情報(表示情報)を取得
        /// </summary>
        /// <returns>
        /// パラメータごとの情報(表示情報)
        /// </returns>
        ParameterDisplayInfo MakeGetParameterDisplayInfo();

        /// <summary>
        /// パラメータごとの情報(表示情報)をセットする
        /// </summary>
        /// <param name="oParameterDisplayInfo">パラメータごとの情報(表示情報)</param>
        void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo);

        /// <summary>
        /// 要素のデータ情報を取得
        /// </summary>
        /// <returns>要素のデータ情報</returns>
        ElementDisplayInfo MakeGetElementDisplayInfo();

        /// <summary>
        /// 要素のデータ情報をセット
        /// </summary>
        /// <param name="oElementDisplayInfo">要素データ情報</param>
        void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo);

        /// <summary>
        /// グループ要素かどうかを取得
        /// </summary>
        bool IsGroupElement { get; }
        /// <summary>
        /// 子要素の取得
        /// </summary>
        List<IResultCalcData> ResultCalcDataList { get; }
        /// <summary>
        /// 再計算の条件を取得
        /// </summary>
        RecalcCond RecalcCond { get; }
        /// <summary>
        /// 展開しているかどうかを取得および設定します
        /// </summary>
        bool Expand { get; set; }
    }
}
