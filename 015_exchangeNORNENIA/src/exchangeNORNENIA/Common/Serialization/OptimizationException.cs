#region

using System;

#endregion

namespace exchangeNORNENIA.Common.Serialization
{
    /// <summary>
    ///     Signals that serialization-based performance optimizations are not possible at run-time.
    /// </summary>
    public class OptimizationException : Exception
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="OptimizationException" /> class.
        /// </summary>
        /// <param name="message">The message to attach to the exception.</param>
        public OptimizationException(string message)
            : base(message)
        {
        }
    }
}
