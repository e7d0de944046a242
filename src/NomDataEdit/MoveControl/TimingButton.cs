/*
 * Turns a button into an auto-repeat button: a press raises DoAction at once, again after
 * FirstDelay milliseconds, then every ActionInterval milliseconds until release or focus loss. The
 * press fires the first action by calling OnTick directly, and the first timer tick then drops the
 * interval to the repeat rate. Moving the pointer off the button pauses repeating, and moving back
 * resumes it.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component; 

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl
{
    public class TimingButton:MLangNormalButton
    {
        /// <summary>
        /// Milliseconds before the first repeat; with the defaults a press fires at 0, 800, 900,
        /// 1000 ms and so on.
        /// </summary>
        private int miFirstDelay =800;
        private int miActionInterval=100;

        private enum E_TimerState
        {
            None=0,
            Started,
            Suspended,
        }
        private E_TimerState meState;
        /// <summary>
        /// Set on press so that the direct OnTick call only clears it, which leaves the first timer
        /// tick to shorten the interval.
        /// </summary>
        private bool mtFirs;
        private Timer moTimer;

        public TimingButton()
        {
            moTimer=new Timer();
            moTimer.Stop();
            moTimer.Interval =miActionInterval;
            moTimer.Tick +=new EventHandler(OnTick);
        }
        public int FirstDelay
        {
            get { return miFirstDelay; }
            set { miFirstDelay = value; }
        }
        public int ActionInterval
        {
            get { return miActionInterval; }
            set { miActionInterval = value; }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            mtFirs = true;
            // DoAction handlers receive null event args for this immediate call.
            OnTick(this, null);
            moTimer.Interval=miFirstDelay;
            moTimer.Start();
            meState = E_TimerState.Started;
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            moTimer.Stop();
            meState = E_TimerState.None;
            base.OnMouseUp(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.ClientRectangle.Contains(e.X, e.Y))
            {
                // Only a running timer is suspended, so moving outside after release changes
                // nothing.
                if (meState == E_TimerState.Started)
                {
                    moTimer.Stop();
                    meState = E_TimerState.Suspended;
                }
            }
            else
            {
                if (meState == E_TimerState.Suspended)
                {
                    moTimer.Start();
                    meState = E_TimerState.Started;
                }
            
            }
            base.OnMouseMove(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            moTimer.Stop();
            meState = E_TimerState.None;
            base.OnLostFocus(e);
        }
        public event EventHandler DoAction;
        private  void OnTick(object sender, EventArgs e)
        {
            if(!mtFirs){
                // Read on every tick, so a new ActionInterval takes effect from the next tick.
                moTimer.Interval =miActionInterval;
            }else{
                mtFirs = false;
            }
            if(DoAction!=null){
                DoAction(this, e);
            }
        }
    }
}
