/*
 * Times an operation with a stopwatch started at construction. It writes the elapsed milliseconds
 * with a message through TraceWriter, under the given object or, when no object was given, under
 * the given type. Stop and Start pause and resume the count, Restart zeroes and runs it, and Reset
 * zeroes and stops it.
 */
using System.Diagnostics;
using System;

namespace SharedClasses
{
    public class TraceWriterPerf
    {
        private Type _type;
        private Object _obj;
        private String _methodName;
        private String _message;
        private Stopwatch _stopWatch;
        public TraceWriterPerf(Object obj, String methodName, String message="")
        {
            _obj = obj;
            _methodName = methodName;
            _message = message;
            _stopWatch = new Stopwatch();
            _stopWatch.Start();
        }
        public TraceWriterPerf(Type type, String methodName, String message = "")
        {
            _type = type;
            _methodName = methodName;
            _message = message;
            _stopWatch = new Stopwatch();
            _stopWatch.Start();
        }
        public void Trace()
        {
            _stopWatch.Stop();
            // A message "Load" after 250 ms gives "Load # PERF # = 250 ms.". Trace stops the
            // watch, so a second call reports the same total unless Start runs in between.
            string s = string.Format("{0} # PERF # = {1} ms.", _message, _stopWatch.ElapsedMilliseconds);
            if (_obj != null)
            {
                exchangeNORNENIA.TraceWriter.Write(_obj, _methodName, s);
            }
            else
            {
                if (_type != null)
                    exchangeNORNENIA.TraceWriter.Write(_type, _methodName, s);
            }
        }
        public void Stop()
        {
            _stopWatch.Stop();
        }
        public void Start()
        {
            _stopWatch.Start();
        }
        public void Restart()
        {
            _stopWatch.Restart();
        }
        public void Reset()
        {
            _stopWatch.Reset();
        }
    }
}
