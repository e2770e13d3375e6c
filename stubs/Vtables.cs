// Stand-in for the native platform: the vtable slots, from slot 3 on, of the interfaces that the
// native side answers, keyed by interface type or generic definition. The slots act on the
// wrapper's managed target; none lets an exception out.
using System.Collections.Generic;
using Windows.Foundation;

namespace System.Runtime.InteropServices
{
    internal static unsafe class Vtables
    {
        internal static readonly Dictionary<Type, IntPtr[]> Slots = new Dictionary<Type, IntPtr[]>
        {
            { typeof(IReference<>), new IntPtr[] { 0, 0, 0, (IntPtr)(delegate* unmanaged<IntPtr, void*, int>)&GetValue } },
        };

        /// <summary>
        /// IReference&lt;T&gt;.get_Value: writes the boxed target in its native form.
        /// </summary>
        [UnmanagedCallersOnly]
        private static int GetValue(IntPtr self, void* value)
        {
            return NativeWrapper.Try(() =>
            {
                object target = NativeWrapper.TargetOf(self);
                if (target is string text)
                    *(HSTRING*)value = NewHString(text);
                else if (target is Type type)
                    *(Type__Impl.UnsafeType*)value = new Type__Impl.UnsafeType { Name = NewHString(type.FullName) };
                else if (target is Exception exception)
                    *(Exception__Impl.UnsafeType*)value = new Exception__Impl.UnsafeType { Value = exception.HResult };
                else if (target is bool flag)
                    *(byte*)value = flag ? (byte)1 : (byte)0;
                else if (target is char unit)
                    *(ushort*)value = unit;
                else if (target is DateTimeOffset time)
                    *(DateTimeOffset__Impl.UnsafeType*)value = new DateTimeOffset__Impl.UnsafeType { UniversalTime = time.UtcTicks - 504911232000000000L };
                else
                {
                    GCHandle pinned = GCHandle.Alloc(target, GCHandleType.Pinned);
                    int size = Marshal.SizeOf(target.GetType());
                    Buffer.MemoryCopy((void*)pinned.AddrOfPinnedObject(), value, size, size);
                    pinned.Free();
                }
            });
        }

        /// <summary>
        /// A new HSTRING that the receiver owns and frees.
        /// </summary>
        private static HSTRING NewHString(string text)
        {
            HSTRING hstring;
            hstring.handle = (IntPtr)NativeMemory.Alloc((nuint)(sizeof(int) + text.Length * sizeof(char)));
            *(int*)hstring.handle = text.Length;
            text.AsSpan().CopyTo(new Span<char>((void*)(hstring.handle + sizeof(int)), text.Length));
            return hstring;
        }
    }
}
