/*
 * Blocks the calling thread for a random 100 to 1099 ms, since Next(1000) returns 0 to 999.
 */
using System;
using System.Threading;

namespace SharedClasses
{
    public static class TimeUtil
    {
        public static void SleepRandomTime()
        {
            Random r = new Random();
            int sleepTime;
            sleepTime = r.Next(1000);
            Thread.Sleep(100 + sleepTime);
        }
    }
}
