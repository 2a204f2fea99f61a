/*
 * Checks Timer.SetUpTimer and EasyTimer against wall-clock waits. Callbacks signal a
 * ManualResetEventSlim or bump a counter with Interlocked, and the ten-second Generous bound gives
 * slow machines time.
 */
using System;
using System.Threading;
using Xunit;

namespace CentralManagement.Common.Tests
{
    public class TimerTests
    {
        private static readonly TimeSpan Generous = TimeSpan.FromSeconds(10);

        [Fact]
        public void SetUpTimerRunsAtTheAlertTimeNotAtOnce()
        {
            var ran = new ManualResetEventSlim();
            new Timer().SetUpTimer(DateTime.Now.AddSeconds(2).TimeOfDay, ran.Set);

            // Not running in the first 500 ms of a two-second delay shows the callback was not
            // fired at once.
            Assert.False(ran.Wait(TimeSpan.FromMilliseconds(500)));
            Assert.True(ran.Wait(Generous));
        }

        [Fact]
        public void SetUpTimerWithAnAlertTimeAlreadyPassedTodayDoesNotRun()
        {
            var ran = new ManualResetEventSlim();
            // By the time SetUpTimer runs, this alert time is already past, so nothing may fire
            // within the 1.5 s watched.
            new Timer().SetUpTimer(DateTime.Now.TimeOfDay, ran.Set);

            Assert.False(ran.Wait(TimeSpan.FromMilliseconds(1500)));
        }

        [Fact]
        public void SetIntervalRepeatsUntilItsHandleIsDisposed()
        {
            int runs = 0;
            var ranThrice = new ManualResetEventSlim();
            IDisposable interval = EasyTimer.SetInterval(() =>
            {
                if (Interlocked.Increment(ref runs) == 3)
                {
                    ranThrice.Set();
                }
            }, 50);

            Assert.True(ranThrice.Wait(Generous));
            interval.Dispose();
            // The 200 ms sleep lets a run already under way finish; the next 300 ms must add no
            // runs.
            Thread.Sleep(200);
            int runsAfterDispose = Volatile.Read(ref runs);
            Thread.Sleep(300);
            Assert.Equal(runsAfterDispose, Volatile.Read(ref runs));
        }

        [Fact]
        public void SetTimeoutRunsOnceAndNeverOnceDisposed()
        {
            int runs = 0, cancelledRuns = 0;
            var ran = new ManualResetEventSlim();
            // Disposed long before its 50 ms delay, this timeout must never run, while the second
            // one runs exactly once.
            EasyTimer.SetTimeout(() => Interlocked.Increment(ref cancelledRuns), 50).Dispose();
            EasyTimer.SetTimeout(() =>
            {
                Interlocked.Increment(ref runs);
                ran.Set();
            }, 50);

            Assert.True(ran.Wait(Generous));
            Thread.Sleep(300);
            Assert.Equal(1, Volatile.Read(ref runs));
            Assert.Equal(0, Volatile.Read(ref cancelledRuns));
        }
    }
}
