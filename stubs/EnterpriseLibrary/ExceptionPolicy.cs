// Stand-in for the Enterprise Library exception handling block
// (Microsoft.Practices.EnterpriseLibrary.ExceptionHandling), which no registry serves.
// Every policy the code names is a logging policy: the exception is written to standard error.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
	public static class ExceptionPolicy
	{
		//
		// Logs the exception under the policy's name; returns false: the caller need not rethrow
		//
		public static bool HandleException (Exception exceptionToHandle, string policyName)
		{
			Console.Error.WriteLine ("[{0}] {1}", policyName, exceptionToHandle);
			return false;
		}
	}
}
