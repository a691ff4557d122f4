/*
 * An ApplicationException subclass with the usual three constructors, taking nothing, a message,
 * or a message plus the inner exception that caused it.
 */
using System;

namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    public class FunctionNotSupportedException : System.ApplicationException
    {
        public FunctionNotSupportedException()
        {
        }


        public FunctionNotSupportedException(string message) : base(message)
        {
        }


        public FunctionNotSupportedException(string message, Exception innerException) : base(message, innerException)
        {
        }


    }
}
