using System;

namespace Com.CybeNo.Foundation.Multimedia
{
	//
	// An argument out of its allowed range
	//
	public class InvalidArgsException : ArgumentException
	{
	}
}
