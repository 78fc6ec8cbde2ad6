using UnityEngine;

namespace ValnoZa
{
    //timer manager is the timer pool..note : don't need to insert to Facade , every thing is running automatically

    public class MOMTimerManager
    {
        //single instance
        private static MOMTimerManager instance;

        //最大timer数量on
        static int MAX_TIMER_COUNT = 512;

        
        //timer array
        private MOMTimer[] timerArray = new MOMTimer[MAX_TIMER_COUNT];

        //single
        public static MOMTimerManager Instance
        {
            get
            {
                // Created lazily without locking. This manager is ticked by ValnoZaApp.process,
                // not by Facade.
                if (instance == null)
                {
                    instance = new MOMTimerManager();
                }
                return instance;
            }
        }
        //@of addTimer compare Delete first , check whether there is the Timer to exist , when Timer is finish , the timer will finish to delete 
        //if the timer is not finish , but in the program we want to delete the timer , here we change the timer to false , 
        //in order to avoid that the new arraies get insert in the first of the list
        //timer array need to be insert in the first position of the pool list

        /// <summary>
        ///  add a timer to pool
        /// </summary>
        /// <param name="timer"></param>
        public void AddTimer(MOMTimer timer)
        {
            // Takes the first empty slot. If all 512 slots are filled, the timer is not added and
            // nothing reports it.
            for (int i = 0; i < MAX_TIMER_COUNT; ++i)
            {
                if (timerArray[i] == null)
                {
                    timerArray[i] = timer;
                    break;
                }
            }
        }

        /// <summary>
        /// 移除到指定 timer
        /// </summary>
        /// <param name="timer"></param>
        public void RemoveTimer(MOMTimer timer)
        {
            // Clears only the first slot that holds this timer.
            for (int i = 0; i < MAX_TIMER_COUNT; i++)
            {
                if (timerArray[i] == timer)
                {
                    timerArray[i] = null;
                    break;
                }
            }
        }

        //Update the Timer
        public void Update()
        {
            // A timer that stops itself during its Update frees its slot at once. A timer added
            // during this loop is updated this frame only if it lands in a slot after i.
            for (int i = 0; i < MAX_TIMER_COUNT; ++i)
            {
                if (timerArray[i] != null)
                {
                    timerArray[i].Update();                    
                }
            }
        }

    }


}
