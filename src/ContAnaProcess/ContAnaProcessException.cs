/*
 * Exception type for the ContAna process, with a shared message for a canceled calculation and the
 * usual constructor set, including one used when the exception is deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// Serializable lets the private deserialization constructor rebuild the exception; sealed is
    /// why that constructor can be private.
    /// </summary>
    [Serializable]
    public sealed class ContAnaProcessException : Exception
    {
        /// <summary>
        /// No constructor here applies this text itself; callers must pass it in.
        /// </summary>
        public const string CalcCancelMsg = "The Calculation was canceled";
        #region Constructors

        public ContAnaProcessException()
        {

        }

        public ContAnaProcessException(string message)
            : base(message)
        {

        }

        public ContAnaProcessException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        #endregion Constructors

        #region Serialization

        /// <summary>
        /// Deserialize Constructor.
        /// </summary>
        /// <param name="info">Class in charge of information</param>
        /// <param name="context">Class in charge of target data context</param>
        private ContAnaProcessException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        #endregion Serialization
    }
}
