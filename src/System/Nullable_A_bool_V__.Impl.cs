/*
 * Reads a bool out of a Windows Runtime IReference<bool> object. Stubs.get_Value calls slot 6
 * through a ForwardComStubs helper, and Vtbl gives the native layout: six header slots, then
 * pfnget_Value_ at index 6.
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
    public static unsafe class Nullable_A_bool_V___Impl
    {
        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static bool get_Value(__ComObject __this)
            {
                // Slot 6 is pfnget_Value_; the helper returns the value as a bool.
                return global::__Interop.ForwardComStubs.Stub_12<IReference<bool>>(__this, 6);
            }
        }

        /// <summary>
        /// Sequential layout keeps pfnget_Value_ seventh, at index 6, which is byte 48 on a 64-bit
        /// process. The field order must not change, or the slot number 6 used above would no
        /// longer point at get_Value.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(IReference<bool>))]
        [McgRootsType(typeof(IReference<bool>))]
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

            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Nullable_A_bool_V___Impl_Vtbl__s_staticVtable")]
            private static Nullable_A_bool_V___Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }
    }
}
