using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SDK.Tools
{
	public static class SdkTools
	{
		//
		// Binary image of a serializable object
		//
		public static byte[] SerializeObject (object obj)
		{
			using (MemoryStream ms = new MemoryStream ())
			{
				new BinaryFormatter ().Serialize (ms, obj);
				return ms.ToArray ();
			}
		}

		//
		// The object back from SerializeObject's bytes; null for data it cannot read
		//
		public static object DeSerializeObject (byte[] dat)
		{
			if (dat == null || dat.Length == 0) {return null;}

			try
			{
				using (MemoryStream ms = new MemoryStream (dat))
				{
					return new BinaryFormatter ().Deserialize (ms);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}

	public interface sdkIIdentical
	{
		bool IsIdentical (sdkIIdentical obj);
	}
}
