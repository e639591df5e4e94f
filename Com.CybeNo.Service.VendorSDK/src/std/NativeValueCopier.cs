/*
 * Assign passes its destination and source pointers, in that order, straight through to
 * Module1.AssignNativeValue.
 */
namespace std
{
	internal struct NativeValueCopier
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void Assign(NativeValueCopier* destination, NativeValueCopier* source)
		{
			Module1.AssignNativeValue(destination, source);
		}
	}
}
