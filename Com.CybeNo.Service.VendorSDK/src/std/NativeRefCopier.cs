/*
 * Assign forwards its destination and source pointers, in that order, unchanged to
 * Module1.AssignNativeRef.
 */
namespace std
{
	internal struct NativeRefCopier
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void Assign(NativeRefCopier* destination, NativeRefCopier* source)
		{
			Module1.AssignNativeRef(destination, source);
		}
	}
}
