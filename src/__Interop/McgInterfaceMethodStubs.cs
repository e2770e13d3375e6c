/*
 * Forwarding stubs that call one method of a native COM or Windows Runtime object through
 * ComCallHelpers.Call, given the interface type TThis, the vtable slot __targetIndex and the
 * marshalled arguments. Each stub converts managed arguments to native form, passes pointers to
 * locals for out values and the return value, then converts those back. Most stubs that create or
 * receive a native reference or HSTRING keep it in a local declared outside a try and release it
 * in a finally, so it is freed on every exit. Extension methods on __ComObject, such as the
 * EventHandler Invoke below, pick a stub and a slot. A marker attribute for classes and methods
 * ends the file.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Internal.Runtime.Augments;

namespace __Interop
{
    internal static class ForwardComStubs
    {
        /// <summary>
        /// Returns a string read from the HSTRING the callee writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe string Stub_1<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            // Declared outside the try so the finally can free whatever handle arrived; it stays
            // default when Call throws before writing one.
            System.Runtime.InteropServices.HSTRING  _return_value__localHandle = default(System.Runtime.InteropServices.HSTRING );
            try
            {
                System.Runtime.InteropServices.HSTRING  _return_value__returnToNativeHandle = default(System.Runtime.InteropServices.HSTRING );
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
                // Copying into the outer local is what hands the received HSTRING to the finally
                // for freeing.
                _return_value__localHandle = _return_value__returnToNativeHandle;
                // The text is copied into a managed string here, before the finally frees the
                // handle.
                return System.Runtime.InteropServices.McgMarshal.HStringToString(_return_value__returnToNativeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.FreeHString(_return_value__localHandle.handle);
            }
        }
        /// <summary>
        /// Returns the interface pointer the callee writes as a managed object of type TResult,
        /// releasing that native reference in the finally after conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe TResult Stub_2<TThis, TResult>(__ComObject __this, Int32 __targetIndex)
        {
            void* _return_value__localHandle = default(void* );
            try
            {
                void* _return_value__returnToNativeHandle = null;
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
                _return_value__localHandle = _return_value__returnToNativeHandle;
                // The cast throws InvalidCastException when the converted object is not a TResult.
                return (TResult)System.Runtime.InteropServices.McgMarshal.ComInterfaceToObject((System.IntPtr)_return_value__returnToNativeHandle, typeof(TResult).TypeHandle);
            }
            finally
            {
                // If the call throws before writing, the released local is still the null it
                // started as.
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_return_value__localHandle));
            }
        }
        /// <summary>
        /// A blittable result is read straight from the local the callee writes, with nothing to
        /// release; Stub_5, Stub_13 to Stub_19, Stub_21, Stub_23 to Stub_26 and Stub_36 have the
        /// same shape for other fixed-layout types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Int32 Stub_3<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Int32 _return_value__returnToNativeHandle = default(Int32);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        /// <summary>
        /// Passes index by value and returns the IInspectable the callee writes as a managed
        /// object, releasing the native reference once converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Object Stub_4<TThis>(__ComObject __this, UInt32 index, Int32 __targetIndex)
        {
            void* _return_value__localHandle = default(void* );
            try
            {
                void* _return_value__returnToNativeHandle = null;
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, &_return_value__returnToNativeHandle);
                _return_value__localHandle = _return_value__returnToNativeHandle;
                return System.Runtime.InteropServices.McgMarshal.IInspectableToObject((System.IntPtr)_return_value__returnToNativeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_return_value__localHandle));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe UInt32 Stub_5<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            UInt32 _return_value__returnToNativeHandle = default(UInt32);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        /// <summary>
        /// Passes the value as a temporary IInspectable released afterwards; the found flag crosses
        /// as one byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Boolean Stub_6<TThis>(__ComObject __this, Object value, out UInt32 index, Int32 __targetIndex)
        {
            void* _value__localHandle = default(void* );
            try
            {
                // ObjectToIInspectable creates a native reference for value that this stub
                // releases in the finally, after the call.
                void* _value__returnToNativeHandle = (void* )System.Runtime.InteropServices.McgMarshal.ObjectToIInspectable(value);
                _value__localHandle = _value__returnToNativeHandle;
                UInt32 _index__returnToNativeHandle = default(UInt32);
                sbyte _return_value__returnToNativeHandle = default(sbyte);
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, _value__returnToNativeHandle, &_index__returnToNativeHandle, &_return_value__returnToNativeHandle);
                // index is copied out from the local whether or not the flag reports a match.
                index = _index__returnToNativeHandle;
                // Any nonzero byte reads as true, for example 1 or 255.
                return _return_value__returnToNativeHandle != 0;
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_value__localHandle));
            }
        }
        /// <summary>
        /// Sets the item at index; value crosses as a temporary IInspectable released when the call
        /// returns or throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe void Stub_7<TThis>(__ComObject __this, UInt32 index, Object value, Int32 __targetIndex)
        {
            void* _value__localHandle = default(void* );
            try
            {
                void* _value__returnToNativeHandle = (void* )System.Runtime.InteropServices.McgMarshal.ObjectToIInspectable(value);
                _value__localHandle = _value__returnToNativeHandle;
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, _value__returnToNativeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_value__localHandle));
            }
        }
        /// <summary>
        /// Takes only an index by value, so nothing needs converting or releasing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_8<TThis>(__ComObject __this, UInt32 index, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index);
        }
        /// <summary>
        /// Same temporary IInspectable handling as Stub_7, without an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe void Stub_9<TThis>(__ComObject __this, Object value, Int32 __targetIndex)
        {
            void* _value__localHandle = default(void* );
            try
            {
                void* _value__returnToNativeHandle = (void* )System.Runtime.InteropServices.McgMarshal.ObjectToIInspectable(value);
                _value__localHandle = _value__returnToNativeHandle;
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, _value__returnToNativeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_value__localHandle));
            }
        }
        /// <summary>
        /// Passes no arguments beyond the target and slot and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_10<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex);
        }
        /// <summary>
        /// Same as Stub_4 without the index: the returned IInspectable becomes a managed object and
        /// its native reference is then released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Object Stub_11<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            void* _return_value__localHandle = default(void* );
            try
            {
                void* _return_value__returnToNativeHandle = null;
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
                _return_value__localHandle = _return_value__returnToNativeHandle;
                return System.Runtime.InteropServices.McgMarshal.IInspectableToObject((System.IntPtr)_return_value__returnToNativeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_return_value__localHandle));
            }
        }
        /// <summary>
        /// The Boolean result crosses as one signed byte and reads as true when nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Boolean Stub_12<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            sbyte _return_value__returnToNativeHandle;
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle != 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Byte Stub_13<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Byte _return_value__returnToNativeHandle = default(Byte);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Int16 Stub_14<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Int16 _return_value__returnToNativeHandle = default(Int16);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe UInt16 Stub_15<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            UInt16 _return_value__returnToNativeHandle = default(UInt16);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Int64 Stub_16<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Int64 _return_value__returnToNativeHandle = default(Int64);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe UInt64 Stub_17<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            UInt64 _return_value__returnToNativeHandle = default(UInt64);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Single Stub_18<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            float _return_value__returnToNativeHandle = default(float);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Double Stub_19<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            double _return_value__returnToNativeHandle = default(double);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        /// <summary>
        /// Char comes back as its 16-bit code unit and is cast unchanged, so 0x41 becomes 'A'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Char Stub_20<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            ushort _return_value__returnToNativeHandle;
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return (Char)_return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Guid Stub_21<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Guid _return_value__returnToNativeHandle = default(Guid);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        /// <summary>
        /// The native value is a struct carrying a UniversalTime tick count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe DateTimeOffset Stub_22<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            DateTimeOffset__Impl.UnsafeType _return_value__returnToNativeHandle;
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            // UniversalTime is shifted by a fixed tick constant, read as UTC through the zero
            // offset, then converted to the local time zone, so the result carries the local
            // offset.
            return new System.DateTimeOffset(_return_value__returnToNativeHandle.UniversalTime + 504911232000000000L, System.TimeSpan.Zero).ToLocalTime();
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe TimeSpan Stub_23<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            TimeSpan _return_value__returnToNativeHandle = default(TimeSpan);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Windows.Foundation.Point Stub_24<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Windows.Foundation.Point _return_value__returnToNativeHandle = default(Windows.Foundation.Point);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Windows.Foundation.Size Stub_25<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Windows.Foundation.Size _return_value__returnToNativeHandle = default(Windows.Foundation.Size);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Windows.Foundation.Rect Stub_26<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Windows.Foundation.Rect _return_value__returnToNativeHandle = default(Windows.Foundation.Rect);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        /// <summary>
        /// Index and blittable value both go by value; Stub_37 and Stub_39 to Stub_44 have the same
        /// shape for other value types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_27<TThis>(__ComObject __this, UInt32 index, Byte value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        /// <summary>
        /// Char is passed as its 16-bit code unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_28<TThis>(__ComObject __this, UInt32 index, Char value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, (ushort)value);
        }
        /// <summary>
        /// Passes by value the same EventRegistrationToken type that Stub_32 returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_29<TThis>(__ComObject __this, System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken token, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, token);
        }
        /// <summary>
        /// Both objects become temporary IInspectables; both locals start as default, so the
        /// finally releases whichever were created even when the second conversion or the call
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe void Stub_30<TThis>(__ComObject __this, Object sender, Object args, Int32 __targetIndex)
        {
            void* _sender__localHandle = default(void* );
            void* _args__localHandle = default(void* );
            try
            {
                void* _sender__returnToNativeHandle = (void* )System.Runtime.InteropServices.McgMarshal.ObjectToIInspectable(sender);
                _sender__localHandle = _sender__returnToNativeHandle;
                void* _args__returnToNativeHandle = (void* )System.Runtime.InteropServices.McgMarshal.ObjectToIInspectable(args);
                _args__localHandle = _args__returnToNativeHandle;
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, _sender__returnToNativeHandle, _args__returnToNativeHandle);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_sender__localHandle));
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_args__localHandle));
            }
        }
        /// <summary>
        /// The native type is a name plus a kind, resolved back into a managed Type; the name's
        /// HSTRING is owned by this stub and freed once read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Type Stub_31<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Type _return_value__unmarshalled;
            Type__Impl.UnsafeType _return_value__returnToNativeHandle;
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            // Conversion runs before the free because TypeNameToType reads the name's HSTRING.
            _return_value__unmarshalled = System.Runtime.InteropServices.McgMarshal.TypeNameToType(_return_value__returnToNativeHandle.Name, _return_value__returnToNativeHandle.Kind);
            System.Runtime.InteropServices.McgMarshal.FreeHString(_return_value__returnToNativeHandle.Name.handle);
            return _return_value__unmarshalled;
        }
        /// <summary>
        /// The native exception is a single HRESULT value, which GetExceptionForHR turns into a
        /// managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Exception Stub_33<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            Exception__Impl.UnsafeType _return_value__returnToNativeHandle = default(Exception__Impl.UnsafeType);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return System.Runtime.InteropServices.McgMarshal.GetExceptionForHR(_return_value__returnToNativeHandle.Value, true);
        }
        /// <summary>
        /// Converts asyncInfo to the TArg0 interface for the call and releases that reference
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe void Stub_34<TThis, TArg0>(__ComObject __this, TArg0 asyncInfo, Int32 asyncStatus, Int32 __targetIndex)
        {
            void* _asyncInfo__localHandle = default(void* );
            try
            {
                void* _asyncInfo__returnToNativeHandle = (void* )System.Runtime.InteropServices.McgMarshal.ObjectToComInterface(asyncInfo, typeof(TArg0).TypeHandle);
                _asyncInfo__localHandle = _asyncInfo__returnToNativeHandle;
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, _asyncInfo__returnToNativeHandle, asyncStatus);
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_asyncInfo__localHandle));
                // Keeps asyncInfo reachable until the native call has returned, so the managed
                // object behind the pointer is not collected while native code may use it.
                System.GC.KeepAlive(asyncInfo);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_35<TThis>(__ComObject __this, UInt32 index, Boolean value, Int32 __targetIndex)
        {
            // Boolean is sent as a signed byte, 1 for true and 0 for false.
            sbyte value_local = value ? (sbyte)1 : (sbyte)0;
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value_local);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe SByte Stub_36<TThis>(__ComObject __this, Int32 __targetIndex)
        {
            sbyte _return_value__returnToNativeHandle;
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, &_return_value__returnToNativeHandle);
            return _return_value__returnToNativeHandle;
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_37<TThis>(__ComObject __this, UInt32 index, Int64 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_38<TThis>(__ComObject __this, Int64 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_39<TThis>(__ComObject __this, UInt32 index, UInt64 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_40<TThis>(__ComObject __this, UInt32 index, SByte value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_41<TThis>(__ComObject __this, UInt32 index, UInt32 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_42<TThis>(__ComObject __this, UInt32 index, Int16 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_43<TThis>(__ComObject __this, UInt32 index, UInt16 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_44<TThis>(__ComObject __this, UInt32 index, Int32 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_45<TThis>(__ComObject __this, Int32 value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, value);
        }
        /// <summary>
        /// Passes the handler as a native delegate released after the call, and returns the token
        /// that removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken Stub_32<TThis, TArg0>(__ComObject __this, TArg0 handler, Int32 __targetIndex)
        {
            void* _handler__localHandle = default(void* );
            try
            {
                // The handler becomes a native reference of interface TArg0, released in the
                // finally after the callee has written the token.
                void* _handler__returnToNativeHandle = (void* )System.Runtime.InteropServices.McgMarshal.ObjectToComInterface(handler, typeof(TArg0).TypeHandle);
                _handler__localHandle = _handler__returnToNativeHandle;
                System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken _return_value__returnToNativeHandle = default(System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken);
                Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, _handler__returnToNativeHandle, &_return_value__returnToNativeHandle);
                // The token is read from the local before the finally releases the handler
                // reference.
                return _return_value__returnToNativeHandle;
            }
            finally
            {
                System.Runtime.InteropServices.McgMarshal.ComSafeRelease(new System.IntPtr(_handler__localHandle));
            }
        }
        /// <summary>
        /// Only the exception's HResult crosses; a null exception sends 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_46<TThis>(__ComObject __this, UInt32 index, Exception value, Int32 __targetIndex)
        {
            Exception__Impl.UnsafeType value_local_unsafe = default(Exception__Impl.UnsafeType);
            if (value == null)
                value_local_unsafe.Value = 0;
            else
                value_local_unsafe.Value = value.HResult;
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, index, value_local_unsafe);
        }
        /// <summary>
        /// The found flag crosses as one byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Boolean Stub_47<TThis>(__ComObject __this, Byte value, out UInt32 index, Int32 __targetIndex)
        {
            UInt32 _index__returnToNativeHandle = default(UInt32);
            sbyte _return_value__returnToNativeHandle = default(sbyte);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, value, &_index__returnToNativeHandle, &_return_value__returnToNativeHandle);
            // As in Stub_6, index is copied out whatever the flag says.
            index = _index__returnToNativeHandle;
            return _return_value__returnToNativeHandle != 0;
        }
        /// <summary>
        /// Char is sent as its 16-bit code unit; the found flag crosses as one byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static unsafe Boolean Stub_48<TThis>(__ComObject __this, Char value, out UInt32 index, Int32 __targetIndex)
        {
            UInt32 _index__returnToNativeHandle = default(UInt32);
            sbyte _return_value__returnToNativeHandle = default(sbyte);
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, (ushort)value, &_index__returnToNativeHandle, &_return_value__returnToNativeHandle);
            index = _index__returnToNativeHandle;
            return _return_value__returnToNativeHandle != 0;
        }
        /// <summary>
        /// Value-only counterparts of Stub_27 and Stub_28: Byte goes by value and Char goes as its
        /// 16-bit code unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_49<TThis>(__ComObject __this, Byte value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining), McgGeneratedMarshallingCode]
        internal static void Stub_50<TThis>(__ComObject __this, Char value, Int32 __targetIndex)
        {
            Int32 _hresultOrExceptionCode = ComCallHelpers.Call(__this, typeof(TThis).TypeHandle, __targetIndex, (ushort)value);
        }
    }
}

namespace System
{
    internal static class EventHandler_A__o__V___Impl
    {
        [McgGeneratedMarshallingCode]
        public static void Invoke(this __ComObject __this, Object sender, Object args)
        {
            // Forwards sender and args to vtable slot 3 through Stub_30, which converts both and
            // releases them after the call.
            global::__Interop.ForwardComStubs.Stub_30<EventHandler<Object>>(__this, sender, args, 3);
        }
    }
}

#pragma warning restore 1591
#pragma warning restore 649
#pragma warning restore 169

namespace System.Runtime.InteropServices
{
    /// <summary>
    /// Carries no data; it only marks the classes and methods it is applied to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    [Internal.Reflection.MetadataTransformedAttribute(Internal.Reflection.MetadataTransformation.RemoveType)]
    internal sealed class McgIntrinsicsAttribute : Attribute
    {
        public McgIntrinsicsAttribute() { }
    }
}
