// Stand-in for the C++/CLI module's native part: the real module is compiled C++ and is not part of
// this repository. It provides only ReleaseControlBlock(uint), which exception_ptr.Release calls to
// drop one reference on the shared-pointer control block it hands over.
using System.Collections.Generic;

namespace boost
{
    /// <summary>Stand-in for the native module: keeps a reference count per control block.</summary>
    internal static class Module1
    {
        /// <summary>Reference counts by control-block address.</summary>
        private static readonly Dictionary<uint, int> refCounts = new Dictionary<uint, int>();

        /// <summary>Releases one reference on the control block; the entry goes when none is left.</summary>
        /// <param name="controlBlock">control-block address</param>
        internal static void ReleaseControlBlock(uint controlBlock)
        {
            lock (refCounts)
            {
                refCounts.TryGetValue(controlBlock, out int count);
                if (count <= 1)
                {
                    refCounts.Remove(controlBlock);
                }
                else
                {
                    refCounts[controlBlock] = count - 1;
                }
            }
        }
    }
}
