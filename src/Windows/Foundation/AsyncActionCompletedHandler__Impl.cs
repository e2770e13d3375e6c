/*
 * Calls a native AsyncActionCompletedHandler from managed code: the Invoke extension hands
 * asyncInfo and the status to the shared forwarding stub Stub_34 for vtable slot 3 of the wrapped
 * object. The nested Vtbl struct lays out that vtable as QueryInterface, AddRef, Release and
 * Invoke, with a static copy taken from an init data blob.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Internal.Runtime.InteropServices;

// Disable C# compiler warnings that are normal for generated code.
#pragma warning disable 1591     // Missing XML comment for publicly visible type or member
#pragma warning disable 169      // The field '{blah}' is never used
#pragma warning disable 649      // Field '{blah}' is never assigned to, and will always have its default value

namespace Windows.Foundation
{
    public static class AsyncActionCompletedHandler__Impl
    {
        [McgGeneratedMarshallingCode]
        public static void Invoke(this __ComObject __this, IAsyncAction asyncInfo, AsyncStatus asyncStatus)
        {
            // Slot 3 follows the three IUnknown entries laid out in Vtbl; the status enum crosses
            // as its int value.
            global::__Interop.ForwardComStubs.Stub_34<AsyncActionCompletedHandler, IAsyncAction>(__this, asyncInfo, (int)asyncStatus, 3);
        }

        [StructLayout(LayoutKind.Sequential)]
        [McgRootsType(typeof(AsyncActionCompletedHandler))]
        internal unsafe struct Vtbl
        {
            private IntPtr pfnQueryInterface;
            private IntPtr pfnAddRef;
            private IntPtr pfnRelease;
            private IntPtr pfnInvoke_;

            [InitDataBlob(typeof(global::StaticVtableData), "$$Windows_Foundation_AsyncActionCompletedHandler__Impl_Vtbl__s_staticVtable")]
            private static Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }
    }
}
