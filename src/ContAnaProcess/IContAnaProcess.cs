using System.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// コンタアナライズプロセスのインターフェース
    /// </summary>
    public interface IContAnaProcess
    {
        #region プロパティ

        /// <summary>
        /// コンタアナライズプロセスの種類
        /// </summary>
        E_ContAnaProcessType ProcessType { get; }

        /// <summary>
        /// コンタアナライズプロセスグループの表示名リソースキー名
        /// </summary>
        string ReskeyContAnaGroupName { get; }

        /// <summary>
        /// コンタアナライズプロセスの表示名リソースキー名
        /// </summary>
        string ResKeyContAnaProcessName { get; }

        /// <summary>
        /// プロセス作成ダイアログに表示するプロセスの表示名を文字列を取得する
        /// </summary>
        string Label { get; }

        /// <summary>
        /// プロセス作成ダイアログに表示するプロセスのアイコンを　Icon型で取得する
        /// </summary>
        Icon Icon { get; }

        /// <summary>
        /// 点入力表示の有無状態を取得する
        /// </summary>
        bool HasCalcPointInput { get; }

        #endregion
    }
}
