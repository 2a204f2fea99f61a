/*
 * Prints facts about the running machine from EnvironmentHelper, then the Display name of each
 * CMLoggers member and one Description text, and then starts the three timer helpers. The one-shot
 * timeout is due at 500 ms, the interval is due every 700 ms, and the daily alert is set four
 * seconds ahead. Main then blocks on the alert's event for up to ten seconds. This keeps the
 * process alive until the later timer callbacks have had their chance to run.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Threading;

namespace CentralManagement.Common.Example
{
    public static class Program
    {
        private enum Greeting
        {
            [Description("Hello from GetDescription")]
            Hello
        }

        public static void Main()
        {
            Console.WriteLine("Edition:       " + EnvironmentHelper.getWindowsEdition());
            Console.WriteLine("Service pack:  " + EnvironmentHelper.getWindowsServicePack());
            Console.WriteLine("System type:   " + EnvironmentHelper.getOSSystemType());
            Console.WriteLine("Processor:     " + EnvironmentHelper.getProcessor());
            Console.WriteLine("Installed RAM: " + EnvironmentHelper.GetInstalledMemoryRAM());
            Console.WriteLine("User:          " + EnvironmentHelper.getWindowsLoggedInUser());

            foreach (string name in Enum.GetNames<Enums.CMLoggers>())
            {
                // GetCustomAttribute returns null for a member without a DisplayAttribute, so any
                // such member would make .Name throw here.
                Console.WriteLine("Logger " + name + ": " + typeof(Enums.CMLoggers).GetField(name).GetCustomAttribute<DisplayAttribute>().Name);
            }
            Console.WriteLine(Greeting.Hello.GetDescription());

            EasyTimer.SetTimeout(() => Console.WriteLine("SetTimeout ran"), 500);
            int intervalRuns = 0;
            // The variable is set to null first so the lambda can capture it; the lambda only
            // reads it on a later run, after SetInterval has returned the handle.
            IDisposable interval = null;
            interval = EasyTimer.SetInterval(() =>
            {
                // Interlocked gives each run its own count even if runs land on different threads.
                int run = Interlocked.Increment(ref intervalRuns);
                Console.WriteLine("SetInterval run " + run);
                if (run == 3)
                {
                    // Disposing the handle on the third run, about 2.1 s in, ends the repeats.
                    interval.Dispose();
                }
            }, 700);

            var alerted = new ManualResetEventSlim();
            TimeSpan alertTime = DateTime.Now.AddSeconds(4).TimeOfDay;
            new Timer().SetUpTimer(alertTime, () =>
            {
                Console.WriteLine("SetUpTimer alert ran at " + DateTime.Now.ToString("HH:mm:ss.fff") + " for " + alertTime.ToString(@"hh\:mm\:ss"));
                alerted.Set();
            });
            // Done shows the alert ran within ten seconds; otherwise the other message prints.
            Console.WriteLine(alerted.Wait(TimeSpan.FromSeconds(10)) ? "Done" : "The alert did not run");
        }
    }
}
