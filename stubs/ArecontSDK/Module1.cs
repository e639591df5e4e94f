// Stand-in for the native half of the Arecont camera SDK wrapper (Module1 and the native camera
// object AV2000F), compiled into the part's assembly. No camera is driven: it releases the native
// objects it is given and copies the std helper values.
using System;
using System.Runtime.InteropServices;

//
// The native camera object
//
[StructLayout (LayoutKind.Sequential)]
internal struct AV2000F
{
	public IntPtr m_hCamera;
}

internal static unsafe class Module1
{
	//
	// Destroys a camera object; bit 0 of flags frees its memory (allocated with AllocHGlobal)
	//
	public static void DestroyCamera (AV2000F* p, uint flags)
	{
		if (p != null && (flags & 1u) != 0) {Marshal.FreeHGlobal ((IntPtr) p);}
	}

	public static void AssignNativeValue (std.NativeValueCopier* destination, std.NativeValueCopier* source) {*destination = *source;}

	public static void AssignNativeRef (std.NativeRefCopier* destination, std.NativeRefCopier* source) {*destination = *source;}
}
