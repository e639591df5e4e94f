using System;
using System.Runtime.InteropServices;
using std;

namespace Com.CybeNo.Service.VendorSDK
{
	public class ArecontSDK : IDisposable
	{
		private unsafe AV2000F* m_pUMObj;

		private void ReleaseManagedResources()
		{
			this.ReleaseNativeObject();
		}

		private unsafe void ReleaseNativeObject()
		{
			// Nothing is released when m_pUMObj is null; after the release it is cleared, so it is
			// released only once.
			if (this.m_pUMObj != null)
			{
				AV2000F* nativeObject = this.m_pUMObj;
				if (nativeObject != null)
				{
					Module1.DestroyCamera(nativeObject, 1u);
					this.m_pUMObj = null;
				}
			}
		}

		/// <summary>
		/// Both paths end in ReleaseNativeObject; disposing only adds the route through
		/// ReleaseManagedResources.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseManagedResources();
				return;
			}
			this.ReleaseNativeObject();
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Runs after Dispose(true), so finalization is skipped only once release has happened.
			GC.SuppressFinalize(this);
		}
	}
}
