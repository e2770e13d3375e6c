/*
 * Exposes a Windows Runtime iterable object as a non-generic IEnumerable. Vtbl lays out the native
 * method table: six header slots, then First at slot 6. DynamicRCWAdapter.GetEnumerator calls
 * Stubs.First, which forwards through slot 6, and wraps the resulting IBindableIterator in an
 * IBindableIterator_PrivateRCWAdapter that serves as the IEnumerator.
 */
using global::System;
using global::System.Runtime;
using global::System.Threading;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices.WindowsRuntime;

using global::Internal.Runtime.Augments;

using global::System.Collections;

namespace System.Collections
{
    public static partial class IEnumerable__Impl
    {
        /// <summary>
        /// Sequential layout keeps the IntPtr fields in declaration order, so slot n sits at n
        /// times IntPtr.Size; on a 64-bit process, pfnFirst_ is at byte 48. Static fields take no
        /// space in this layout. Reordering the instance fields would shift every slot after the
        /// change.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.IEnumerable))]
        [McgRootsType(typeof(global::System.Collections.IEnumerable))]
        [StructLayout(LayoutKind.Sequential)]
        internal struct Vtbl
        {
            private global::System.IntPtr pfnQueryInterface;
            private global::System.IntPtr pfnAddRef;
            private global::System.IntPtr pfnRelease;
            private IntPtr pfnGetIids;
            private IntPtr pfnGetRuntimeClassName;
            private IntPtr pfnGetTrustLevel;
            /// <summary>
            /// This is index 6, the slot number that Stubs.First passes.
            /// </summary>
            private global::System.IntPtr pfnFirst_;
            /// <summary>
            /// The attribute associates this static copy of the table with the named data blob.
            /// </summary>
            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Collections_IEnumerable__Impl_Vtbl__s_staticVtable")]
            private static IEnumerable__Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }

        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.IEnumerable))]
        [global::Internal.Reflection.MetadataTransformedAttribute(global::Internal.Reflection.MetadataTransformation.RemoveType)]
        public sealed partial class DynamicRCWAdapter : global::System.Runtime.InteropServices.ComInterfaceDynamicAdapter, global::System.Collections.IEnumerable
        {
            public DynamicRCWAdapter() {}

            public global::System.Collections.IEnumerator GetEnumerator()
            {
                // Unlike the byte and char adapters, this method is not an iterator, so First runs
                // as soon as GetEnumerator is called and not at the first MoveNext.
                return new global::System.Runtime.InteropServices.WindowsRuntime.IBindableIterator_PrivateRCWAdapter(Stubs.First(ComObject));
            }

        }

        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static global::Windows.UI.Xaml.Interop.IBindableIterator First(__ComObject __this)
            {
                // The trailing 6 selects pfnFirst_ in Vtbl.
                return global::__Interop.ForwardComStubs.Stub_2<global::System.Collections.IEnumerable, global::Windows.UI.Xaml.Interop.IBindableIterator>(__this, 6) ;
            }
        }
    }
}
