/*
 * Reads a ulong out of a Windows Runtime IReference<ulong> object. Stubs.get_Value calls slot 6,
 * and Vtbl gives the native table: six header slots, then pfnget_Value_ at index 6.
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
    public static unsafe class Nullable_A_ulong_V___Impl
    {
        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static ulong get_Value(__ComObject __this)
            {
                // Slot 6, pfnget_Value_, read through the helper that returns the full 64-bit
                // unsigned value.
                return global::__Interop.ForwardComStubs.Stub_17<IReference<ulong>>(__this, 6);
            }
        }

        /// <summary>
        /// Seven IntPtr fields in sequential order put pfnget_Value_ at 6 times IntPtr.Size, which
        /// is byte 48 on 64-bit. Moving a field would change which native method slot 6 reaches.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(IReference<ulong>))]
        [McgRootsType(typeof(IReference<ulong>))]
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

            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Nullable_A_ulong_V___Impl_Vtbl__s_staticVtable")]
            private static Nullable_A_ulong_V___Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }
    }
}
