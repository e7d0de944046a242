/*
 * Enables repeat menu items unless CalcResultListNothing is set. When it is set, IsStateEnable
 * returns false without consulting the base rule; otherwise BasicState decides.
 */
namespace Brasanor.Selrazo.Tims.ContAna.MenuItem.EnableState
{
    /// <summary>
    /// リピートメニュー要素無効条件
    /// </summary>
    public class RepeatState : BasicState
    {
        /// <summary>算出結果に入力がないフラグ</summary>
        private bool mtCalcResultListNothing;


        /// <summary>
        /// 算出中は、入力がないフラグ
        /// </summary>
        public bool CalcResultListNothing 
        {
            get { return mtCalcResultListNothing; }
            set { mtCalcResultListNothing = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RepeatState()
        {
        }


        /// <summary>
        /// この設定で、操作が有効化どうかを取得する
        /// </summary>
        /// <returns></returns>
        public override bool IsStateEnable()
        {
            // The field starts false, so a new instance defers entirely to the base check until a
            // caller sets the flag.
            if (CalcResultListNothing == true) { return false; }
            
            return base.IsStateEnable();
        }
    }
}
