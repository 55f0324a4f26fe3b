/*
 * Captures an exception as a plain serializable record of its type name, message and stack trace,
 * with inner exceptions copied recursively into a chain of nested Error objects.
 */
using System;

namespace CodeNGen.Shared
{
	[Serializable]
	public class Error
	{
		string errorType = String.Empty;
		string message = String.Empty;
		string stackTrace = String.Empty;
		Error innerErrorReport;

		public Error()
		{
		}

		/// <summary>
		/// Each level of the inner-exception chain becomes its own Error, so an exception wrapped
		/// twice yields three linked records; a null message or stack trace leaves the empty-string
		/// default.
		/// </summary>
		public Error(Exception Exception)
		{
			this.ErrorType = Exception.GetType().ToString();

			if (null != Exception.Message)
				this.message = Exception.Message;

			if (null != Exception.StackTrace)
				this.stackTrace = Exception.StackTrace;

			if (null != Exception.InnerException)
			{
				this.innerErrorReport = new Error(Exception.InnerException);
			}
		}

		public String ErrorType
		{
			get { return this.errorType; }
			set { this.errorType = value; }
		}

		public String Message
		{
			get { return this.message; }
			set { this.message = value; }
		}

		public String StackTrace
		{
			get { return this.stackTrace; }
			set { this.stackTrace = value; }
		}

		public Error InnerErrorReport
		{
			get { return this.innerErrorReport; }
			set { this.innerErrorReport = value; }
		}
	}

}
