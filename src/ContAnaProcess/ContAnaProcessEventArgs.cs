/*
 * Carries the process object an event refers to; it is given once to the constructor and can only
 * be read afterwards, as the field is readonly and the property has no setter.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// プロセスイベント引き渡しクラス
    /// </summary>
    public class ContAnaProcessEventArgs : System.EventArgs
    {
        /// <summary>
        /// プロセス
        /// </summary>
        private readonly IContAnaProcessExecute moContAnaProcess = null;

        /// <summary>
        /// プロセス
        /// </summary>
        public IContAnaProcessExecute ContAnaProcess
        {
            get { return this.moContAnaProcess; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oContAnaProcess">解析処理</param>
        public ContAnaProcessEventArgs(IContAnaProcessExecute oContAnaProcess)
        {
            this.moContAnaProcess = oContAnaProcess;
        }
    }

}
