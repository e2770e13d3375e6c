/*
 * Reads a Type out of a Windows Runtime IReference<Type> object. Stubs.get_Value calls slot 6, and
 * Vtbl lays out the table with six header slots followed by pfnget_Value_ at index 6.
 */
using global::System;
using global::System.Runtime;
using global::System.Threading;
using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices.WindowsRuntime;

using global::Internal.Runtime.Augments;

using global::Windows.Foundation;

namespace System
{
    public static unsafe class Nullable_A__s_Type_V___Impl
    {
        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static Type get_Value(__ComObject __this)
            {
                // Slot 6 is pfnget_Value_, the only method after the header, and the result comes
                // back already typed as Type.
                return global::__Interop.ForwardComStubs.Stub_31<IReference<Type>>(__this, 6);
            }
        }

        /// <summary>
        /// Seven IntPtr fields in sequential order, so get_Value sits at 6 times IntPtr.Size, which
        /// is byte 48 on a 64-bit process. Adding a field before it would move the slot that
        /// get_Value expects.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(IReference<Type>))]
        [McgRootsType(typeof(IReference<Type>))]
        [StructLayout(LayoutKind.Sequential)]
        internal struct Vtbl
        {
            private global::System.IntPtr pfnQueryInterface;
            private global::System.IntPtr pfnAddRef;
            private global::System.IntPtr pfnRelease;
            private global::System.IntPtr pfnGetIids;
            private global::System.IntPtr pfnGetRuntimeClassName;
            private global::System.IntPtr pfnGetTrustLevel;
            private global::System.IntPtr pfnget_Value_;

            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Nullable_A__s_Type_V___Impl_Vtbl__s_staticVtable")]
            private static Nullable_A__s_Type_V___Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }
    }
}
