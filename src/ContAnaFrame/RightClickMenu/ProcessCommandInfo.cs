/*
 * Holds a fixed pair of values: a function process type for the source screen and a ContAna
 * process type to switch to. Both are set once in the constructor from its arguments, kept in
 * readonly fields and only read back through the two properties, so an instance never changes
 * after it is built.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RightClickMenu
{
    /// <summary>
    /// 元の画面種別と変更先のプロセス種別の情報を保持するクラス
    /// </summary>
    internal class ProcessCommandInfo
    {
        // 元の画面種別
        private readonly E_FunctionProcessType mePageType;
        // プロセス種別
        private readonly E_ContAnaProcessType meProcessType;

        /// <summary>
        /// 引数で指定された値を設定するコンストラクタ
        /// </summary>
        /// <param name="ePageType">画面種別</param>
        /// <param name="eProcessType">プロセス種別</param>
        internal ProcessCommandInfo(E_FunctionProcessType ePageType, E_ContAnaProcessType eProcessType)
        {
            this.mePageType = ePageType;
            this.meProcessType = eProcessType;
        }

        /// <summary>
        /// 画面種別を取得する
        /// </summary>
        internal E_FunctionProcessType PageType
        {
            get { return mePageType; }
        }
        /// <summary>
        /// プロセス種別を取得する
        /// </summary>
        internal E_ContAnaProcessType ProcessType
        {
            get { return meProcessType; }
        }
    }
}
