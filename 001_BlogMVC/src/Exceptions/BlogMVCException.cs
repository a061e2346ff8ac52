/*
 * Application exception carrying a message and, optionally, the exception that caused it.
 */
using System;

namespace BlogMVC.Exceptions
{
    public class BlogMVCException : Exception
    {
        public BlogMVCException(string message) : base (message) { }
        public BlogMVCException(string message,Exception innerException) : base(message,innerException) { }
    }
}
