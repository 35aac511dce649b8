using System;
using System.Threading;

namespace RGBSyncStudio.Helper
{
    public static class TryReallyHard
    {
        /// <summary>
        /// Failures are swallowed: after tryTimes failed attempts it returns normally without
        /// reporting, and it sleeps even after the last failure; with tryTimes of zero or less the
        /// code never runs.
        /// </summary>
        public static void ToRun(Action thisCode, int tryTimes = 10, int andPauseBetweenRetries = 1000)
        {
            var success = false;
            var tries = 0;
            while (!success && tries < tryTimes)
            {
                try
                {
                    thisCode();
                    success = true;
                }
                catch
                {
                    tries++;
                    Thread.Sleep(andPauseBetweenRetries);
                }
            }
        }

        public static T ToRun<T>(Func<T> thisCode, int tryTimes = 10, int andPauseBetweenRetries = 1000)
        {
            var tries = 0;
            do
            {
                try
                {
                    return thisCode();
                }
                catch
                {
                    tries++;
                    // The final failure is rethrown without sleeping; since tries is at least 1
                    // here, tryTimes of 1 or less means one attempt then rethrow.
                    if (tries < tryTimes)
                        Thread.Sleep(andPauseBetweenRetries);
                    else
                        throw;
                }
            } while (true);
        }
    }
}
