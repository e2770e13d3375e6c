/*
 * Makes raw calls through a native object's vtable for the Stubs classes. Each Call overload asks
 * the __ComObject for its interface pointer for the given type and fetches the function at
 * __targetIndex with Slot. It invokes that function as an unmanaged function pointer, passing the
 * interface pointer first and the arguments after it. It keeps the __ComObject alive across the
 * call and hands back the HRESULT unchecked. The overloads differ only in their argument types.
 * Those types must match the native method's signature exactly, since nothing converts or checks
 * them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;

namespace __Interop
{
    /// <summary>
    /// Calls slot __targetIndex of the vtable of __this's interface pointer for the type, passing
    /// that pointer and the arguments, and returns the HRESULT; one overload per argument list that
    /// the stubs pass.
    /// </summary>
    [McgIntrinsics]
    internal static unsafe class ComCallHelpers
    {
        /// <summary>
        /// Reads the vtable pointer from the first word of the interface pointer and returns the
        /// entry at the index, with no bounds check, so the index must lie inside that interface's
        /// vtable. Example: a NativeWrapper for IList puts Vtables' array at slot 3 on, and that
        /// array starts with three zeros, so index 6 gives GetAt and 7 gives GetSize.
        /// </summary>
        private static IntPtr Slot(IntPtr pComThis, Int32 __targetIndex)
        {
            return (*(IntPtr**)pComThis)[__targetIndex];
        }

        /// <summary>
        /// Fits methods that take only the interface pointer, such as the stub's RemoveAtEnd and
        /// Clear at slots 14 and 15 of an IList wrapper. A failure HRESULT such as E_BOUNDS is
        /// returned as is, for the caller to turn into an exception.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex)
        {
            // The slot index means something only in the layout of this one interface, so the
            // pointer must be the one for __typeHnd and not for any other interface the object
            // has.
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, Int32>)Slot(pComThis, __targetIndex))(pComThis);
            // Keeps __this reachable until the native call has returned. Without it, the object
            // could be collected as soon as pComThis has been read, and anything its collection
            // does to the native reference could happen during the call. Every overload below
            // repeats this step for the same reason.
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// A single pointer argument fits slots that take an object or write through an out
        /// pointer, such as the stub's GetValue, GetSize, GetView, Append, First and Execute.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, void* arg0)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, void*, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// Two pointers fit the stub's AddHandler (handler in, token out) and InvokeEventHandler
        /// (sender and args).
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, void* arg0, void* arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, void*, void*, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, void* arg0, void* arg1, void* arg2)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, void*, void*, void*, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1, arg2);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// Fits a pointer followed by an int, as in the stub's InvokeAsyncActionCompletedHandler,
        /// where the int is the AsyncStatus value, for example 1 for Completed.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, void* arg0, Int32 arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, void*, Int32, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// An index alone, as in the stub's RemoveAt and its byte and char variants; the uint is
        /// passed as is, and the native side's cast to int decides the range.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// An index plus a pointer, as in the bindable vector's GetAt (item written out) and its
        /// SetAt and InsertAt (item passed in).
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, void* arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, void*, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// An index plus a typed element value: indexed SetAt and InsertAt on typed vectors. The
        /// value's type must be the element's native type, Byte here for a byte vector.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, Byte arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, Byte, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, SByte arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, SByte, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, Int16 arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, Int16, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// UInt16 is the form for a char element, which crosses as its 16-bit unit; the stub's
        /// CharVectorSetAt casts it back to char.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, UInt16 arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, UInt16, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, Int32 arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, Int32, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, UInt32 arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, UInt32, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, Int64 arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, Int64, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, UInt64 arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, UInt64, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// The exception crosses by value as its one-int native form, the HRESULT.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt32 arg0, global::System.Exception__Impl.UnsafeType arg1)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt32, global::System.Exception__Impl.UnsafeType, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// A byte alone, as in the stub's ByteVectorAppend.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, Byte arg0)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, Byte, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// A byte value with two out pointers, as in ByteVectorIndexOf: the index and the found
        /// flag are written through them.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, Byte arg0, void* arg1, void* arg2)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, Byte, void*, void*, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1, arg2);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// A 16-bit unit alone, as in CharVectorAppend.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt16 arg0)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt16, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// The char counterpart of the Byte IndexOf overload: a 16-bit value, then the index and
        /// found out pointers.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, UInt16 arg0, void* arg1, void* arg2)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, UInt16, void*, void*, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0, arg1, arg2);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, Int32 arg0)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, Int32, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0);
            GC.KeepAlive(__this);
            return hr;
        }

        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, Int64 arg0)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, Int64, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0);
            GC.KeepAlive(__this);
            return hr;
        }

        /// <summary>
        /// The token goes by value, as the stub's RemoveHandler takes it, not through a pointer.
        /// </summary>
        internal static int Call(__ComObject __this, RuntimeTypeHandle __typeHnd, Int32 __targetIndex, EventRegistrationToken arg0)
        {
            IntPtr pComThis = __this.QueryInterface(__typeHnd);
            Int32 hr = ((delegate* unmanaged<IntPtr, EventRegistrationToken, Int32>)Slot(pComThis, __targetIndex))(pComThis, arg0);
            GC.KeepAlive(__this);
            return hr;
        }
    }
}
