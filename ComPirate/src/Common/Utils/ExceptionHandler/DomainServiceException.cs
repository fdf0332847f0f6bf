/*
 * Exception type derived from ApplicationException whose constructors pass the message and inner
 * exception through to the base class.
 */
using System; 

namespace Com.Pirate.Common.Utils.ExceptionHandler
{
    public class DomainServiceException : ApplicationException
    {
        public DomainServiceException()
        {
        }

        public DomainServiceException(string message)
            : base(message)
        {

        }

        public DomainServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        /// <summary>
        /// Also assigns Source, which otherwise defaults to the name of the assembly or application
        /// that raised the exception.
        /// </summary>
        public DomainServiceException(string message, Exception innerException, string source)
            : base(message, innerException)
        {
            this.Source = source; 
        }

      
    }
}
