using System;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace CentralManagement.Common
{
    /// <summary>
    /// Daily timer: each call schedules one run and re-arms itself after it, so the method runs
    /// once per day until the process exits; there is no way to cancel it.
    /// </summary>
    public class Timer
    {
        //This function sets the callback function for the timer. 
        //At the next alert time, the given method will run
        //This is a recursive function becuase we call it within it (last line) 
        //to reset the timer for the next day
        public void SetUpTimer(TimeSpan alertTime, Action method)
        {
            //get todays date & time
            DateTime current = DateTime.Now;
            //create a cariable for the next day (not yet but will become next day) with only the time
            DateTime d = new DateTime(current.Year, current.Month, current.Day, alertTime.Hours, alertTime.Minutes, alertTime.Seconds);

            // An alert time equal to now is treated as missed, so it fires tomorrow rather than
            // immediately.
            TimeSpan timeToGo;
            //if the current time is not before the alert time, meaning we missed it
            if (d <= current)
            {
                //set the date object to the next day effectively d = DateTime.Now.Add(1 day)
                d = d.AddDays(1);
                //now get the time span between the alert time tomorrow and now
                timeToGo = d - current;
            }
            //get the time span between
            else
                timeToGo = d - current; //this is the alert time today - now

            // The continuation runs on a thread-pool thread; the finally re-arms the timer even
            // when method throws, so one failed run does not stop the daily chain.
            Task.Delay(timeToGo).ContinueWith(x =>
            {
                try
                {
                    method.Invoke();
                }
                finally
                {
                    // Re-arming uses the same time of day; since this runs just after d, the next run
                    // is computed from the new current time and lands on the following day.
                    SetUpTimer(d.AddDays(1).TimeOfDay, method);
                }
            });
        }
    }

    //This class method provides an equivalent way to set up timers and intervals as they are 
    //used in Javascript in the form of the methods `setInterval` and `setTimeout`.
    public static class EasyTimer
    {
        /// <summary>
        /// Repeats every delayInMilliseconds until the returned handle is disposed; Elapsed runs on
        /// the thread pool, so slow callbacks can overlap.
        /// </summary>
        public static IDisposable SetInterval(Action method, int delayInMilliseconds)
        {
            System.Timers.Timer timer = new System.Timers.Timer(delayInMilliseconds);
            timer.Elapsed += (source, e) =>
            {
                method.Invoke();
            };
            timer.Enabled = true;
            timer.Start();

            // Returns a stop handle which can be used for stopping
            // the timer
            return timer;
        }

        /// <summary>
        /// AutoReset false makes the timer fire once; disposing the handle before it fires cancels
        /// the call.
        /// </summary>
        public static IDisposable SetTimeout(Action method, int delayInMilliseconds)
        {
            System.Timers.Timer timer = new System.Timers.Timer(delayInMilliseconds);
            timer.Elapsed += (source, e) =>
            {
                method.Invoke();
            };
            timer.AutoReset = false;
            timer.Enabled = true;
            timer.Start();

            // Returns a stop handle which can be used for stopping
            // the timer
            return timer;

        }
    }
}
