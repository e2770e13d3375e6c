// Stand-in for the native platform: the vtable slots, from slot 3 on, of the interfaces that the
// native side answers, keyed by interface type or generic definition. The slots act on the
// wrapper's managed target.
using System.Collections.Generic;

namespace System.Runtime.InteropServices
{
    internal static unsafe class Vtables
    {
        internal static readonly Dictionary<Type, IntPtr[]> Slots = new Dictionary<Type, IntPtr[]>
        {
        };
    }
}
