/*
 * Reads a short out of a Windows Runtime IReference<short> object. Stubs.get_Value calls slot 6,
 * and Vtbl records the native layout: six header entries, then pfnget_Value_ at index 6.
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
    public static unsafe class Nullable_A_short_V___Impl
    {
        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static short get_Value(__ComObject __this)
            {
                // Slot 6, pfnget_Value_, read through the short-returning helper.
                return global::__Interop.ForwardComStubs.Stub_14<IReference<short>>(__this, 6);
            }
        }

        /// <summary>
        /// Sequential layout puts pfnget_Value_ at index 6, which is byte 48 on a 64-bit process.
        /// The slot 6 passed by get_Value relies on that position, so the field order has to stay
        /// as it is.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(IReference<short>))]
        [McgRootsType(typeof(IReference<short>))]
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

            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Nullable_A_short_V___Impl_Vtbl__s_staticVtable")]
            private static Nullable_A_short_V___Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }
    }
}
