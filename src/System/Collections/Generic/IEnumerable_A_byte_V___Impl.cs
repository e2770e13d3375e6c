/*
 * Lets a Windows Runtime object be enumerated as a non-generic IEnumerable of bytes.
 * DynamicRCWAdapter.GetEnumerator gets the object's iterator through Stubs.First and walks it with
 * HasCurrent and MoveNext. Each byte is boxed as it is yielded through the object-typed
 * IEnumerator.
 */
using global::System;
using global::System.Runtime;
using global::System.Threading;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices.WindowsRuntime;

using global::Internal.Runtime.Augments;

using global::Windows.UI.Xaml.Interop;

namespace System.Collections.Generic
{
    public static partial class IEnumerable_A_byte_V___Impl
    {
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.IEnumerable<global::System.Byte>))]
        [global::Internal.Reflection.MetadataTransformedAttribute(global::Internal.Reflection.MetadataTransformation.RemoveType)]
        public sealed partial class DynamicRCWAdapter : global::System.Runtime.InteropServices.ComInterfaceDynamicAdapter, global::System.Collections.IEnumerable
        {
            public DynamicRCWAdapter() {}

            public global::System.Collections.IEnumerator GetEnumerator()
            {
                // GetEnumerator is an iterator method, so this call does not run when
                // GetEnumerator returns. It runs on the first MoveNext of the enumerator that
                // GetEnumerator handed back.
                global::Windows.Foundation.Collections.IIterator<global::System.Byte> iterator = Stubs.First(ComObject);
                // HasCurrent is read once so that an empty collection yields nothing. After that,
                // MoveNext both advances and reports whether an element exists. With two elements:
                // HasCurrent is true, so the first is yielded; MoveNext is true, so the second is
                // yielded; MoveNext is false, so the loop stops.
                for (bool hasCurrent = iterator.HasCurrent; hasCurrent; hasCurrent = iterator.MoveNext())
                {
                    yield return iterator.Current;
                }
            }

        }

        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static global::Windows.Foundation.Collections.IIterator<global::System.Byte> First(__ComObject __this)
            {
                // The trailing 6 is the slot index. It is the first method after the six IUnknown
                // and IInspectable entries at slots 0 to 5.
                return global::__Interop.ForwardComStubs.Stub_2<global::System.Collections.Generic.IEnumerable<global::System.Byte>, global::Windows.Foundation.Collections.IIterator<global::System.Byte>>(__this, 6) ;
            }
        }
    }
}
