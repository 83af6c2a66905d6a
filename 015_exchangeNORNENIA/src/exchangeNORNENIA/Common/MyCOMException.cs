/*
 * Defines a serializable exception that records an HRESULT code, exposed read-only through HR.
 */
namespace exchangeNORNENIA.Common
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class MyCOMException : Exception
    {
        private int _hr;

        public MyCOMException()
        {
        }

        public MyCOMException(string message)
          : base(message)
        {
        }

        public MyCOMException(string msg, Exception inner)
          : base(msg, inner)
        {
            // Only this constructor fills _hr, copying this exception's own HResult at
            // construction; other constructors, including deserialization, leave HR at 0.
            _hr = this.HResult;
        }

        protected MyCOMException(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }

        public int HR
        {
            get
            {
                return _hr;
            }
        }
    }
}
