/*
 * Runs an action until it succeeds, making at most retryCount attempts with retryInterval between
 * them. When no attempt succeeds, it throws an AggregateException holding every failure in order.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace SharedClasses
{
    public static class Retry
    {
        public static void Do(Action action, TimeSpan retryInterval, int retryCount)
        {
            Do<object>(() =>
            {
                action();
                return null;
            }, retryInterval, retryCount);
        }

        public static T Do<T>(Func<T> action, TimeSpan retryInterval, int retryCount)
        {
            var exceptions = new List<Exception>();

            // With a count of 3 and a 2 s interval, attempts start at about 0, 2 and 4 s. A count
            // of zero or less makes no attempt and throws an empty AggregateException.
            for (int retry = 0; retry < retryCount; retry++)
            {
                try
                {
                    if (retry > 0)
                        Thread.Sleep(retryInterval);
                    return action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }

            throw new AggregateException(exceptions);
        }
    }
}
