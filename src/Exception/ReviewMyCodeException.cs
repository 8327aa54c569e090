using System;
using System.Runtime.Serialization;

namespace ReviewMyCode.Exception
{
    // All custom exceptions are derived from ReviewMyCode exception
    [Serializable]
    public class ReviewMyCodeException : System.Exception
    {
        /// <summary>
        /// Standard exception constructors, kept so the type can be serialized across boundaries.
        /// </summary>
        public ReviewMyCodeException() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message to be included</param>
        public ReviewMyCodeException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message to be included</param>
        /// <param name="inner">Inner exception</param>
        public ReviewMyCodeException(string message, System.Exception inner) : base(message, inner) { }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected ReviewMyCodeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
