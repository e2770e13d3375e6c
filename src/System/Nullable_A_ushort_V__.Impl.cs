/*
 * Reads a ushort out of a Windows Runtime IReference<ushort> object. Stubs.get_Value calls slot 6,
 * and Vtbl lays out the native table as six header slots followed by pfnget_Value_ at index 6.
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
    public static unsafe class Nullable_A_ushort_V___Impl
    {
        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static ushort get_Value(__ComObject __this)
            {
                // Slot 6, pfnget_Value_, read through the helper that returns a 16-bit unsigned
                // value.
                return global::__Interop.ForwardComStubs.Stub_15<IReference<ushort>>(__this, 6);
            }
        }

        /// <summary>
        /// Sequential layout keeps pfnget_Value_ as the seventh pointer, at index 6, which is byte
        /// 48 on a 64-bit process. The slot number used by get_Value depends on this order staying
        /// fixed.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(IReference<ushort>))]
        [McgRootsType(typeof(IReference<ushort>))]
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

            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Nullable_A_ushort_V___Impl_Vtbl__s_staticVtable")]
            private static Nullable_A_ushort_V___Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }
    }
}
