/*
 * Lets a Windows Runtime object be enumerated as a non-generic IEnumerable of chars.
 * DynamicRCWAdapter.GetEnumerator gets an IIterator<char> from Stubs.First and yields each Current
 * until the iterator reports no more elements. Each char is boxed because the enumerator is
 * object-typed.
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
    public static partial class IEnumerable_A_char_V___Impl
    {
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.IEnumerable<global::System.Char>))]
        [global::Internal.Reflection.MetadataTransformedAttribute(global::Internal.Reflection.MetadataTransformation.RemoveType)]
        public sealed partial class DynamicRCWAdapter : global::System.Runtime.InteropServices.ComInterfaceDynamicAdapter, global::System.Collections.IEnumerable
        {
            public DynamicRCWAdapter() {}

            public global::System.Collections.IEnumerator GetEnumerator()
            {
                // This line runs lazily, on the first MoveNext of the returned enumerator, because
                // the enclosing method uses yield return.
                global::Windows.Foundation.Collections.IIterator<global::System.Char> iterator = Stubs.First(ComObject);
                // The loop starts from HasCurrent, so a collection with no elements yields nothing
                // and MoveNext is never called. Each later step relies on MoveNext returning false
                // past the last element. For example, three elements produce three yields and
                // three MoveNext calls, the last of which returns false.
                for (bool hasCurrent = iterator.HasCurrent; hasCurrent; hasCurrent = iterator.MoveNext())
                {
                    yield return iterator.Current;
                }
            }

        }

        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static global::Windows.Foundation.Collections.IIterator<global::System.Char> First(__ComObject __this)
            {
                // Slot 6 follows the six IUnknown and IInspectable header slots, 0 to 5, and is
                // the First method.
                return global::__Interop.ForwardComStubs.Stub_2<global::System.Collections.Generic.IEnumerable<global::System.Char>, global::Windows.Foundation.Collections.IIterator<global::System.Char>>(__this, 6) ;
            }
        }
    }
}
