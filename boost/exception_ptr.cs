/*
 * Models an 8-byte native struct; Release reads a 32-bit control-block value at byte offset 4 and
 * passes it on when nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace boost
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct exception_ptr
	{
		[SpecialName]
		public unsafe static void Release(exception_ptr* self)
		{
			uint controlBlock = *(uint*)((byte*)self + 4);
			// A zero value means there is no control block, so the call is skipped.
			if (controlBlock != 0)
			{
				Module1.ReleaseControlBlock(controlBlock);
			}
		}
	}
}
