/*
 * Wires the CollectionChanged event of INotifyCollectionChanged to a Windows Runtime object. Vtbl
 * fixes the native table: six header slots, then add_CollectionChanged at 6 and
 * remove_CollectionChanged at 7. RCWAdapter forwards subscribing and unsubscribing to Stubs.
 * Subscribing returns an EventRegistrationToken, and unsubscribing needs that same token back.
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

using global::System.Collections.Specialized;

namespace System.Collections.Specialized
{
    public static partial class INotifyCollectionChanged__Impl
    {
        // Struct used for Vtbl corresponding to the native COM interface INotifyCollectionChanged.
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Specialized.INotifyCollectionChanged))]
        [McgRootsType(typeof(global::System.Collections.Specialized.INotifyCollectionChanged))]
        [StructLayout(LayoutKind.Sequential)]
        internal struct Vtbl
        {
            /// <summary>
            /// Slots 0 to 5 are the IUnknown and IInspectable entries, which is why the first
            /// interface method falls at index 6.
            /// </summary>
            private global::System.IntPtr pfnQueryInterface;
            private global::System.IntPtr pfnAddRef;
            private global::System.IntPtr pfnRelease;
            private IntPtr pfnGetIids;
            private IntPtr pfnGetRuntimeClassName;
            private IntPtr pfnGetTrustLevel;
            /// <summary>
            /// On a 64-bit process these are at bytes 48 and 56. Their order must match the slot
            /// numbers 6 and 7 used by Stubs.
            /// </summary>
            private global::System.IntPtr pfnadd_CollectionChanged_;
            private global::System.IntPtr pfnremove_CollectionChanged_;
            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Collections_Specialized_INotifyCollectionChanged__Impl_Vtbl__s_staticVtable")]
            private static INotifyCollectionChanged__Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }

        // Class used to implement the INotifyCollectionChanged COM interface.
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Specialized.INotifyCollectionChanged))]
        internal unsafe abstract class Dispatcher : __ComObject, global::System.Collections.Specialized.INotifyCollectionChanged
        {
            /// <summary>
            /// This is a field-like event, so subscribing to it directly stores the handler in this
            /// object's own delegate field and calls no stub.
            /// </summary>
            [method:global::Internal.Reflection.MetadataTransformedAttribute(global::Internal.Reflection.MetadataTransformation.RemoveType)]
            public event global::System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged ;

        }

        /// <summary>
        /// Each event accessor takes the object as an argument and forwards it to Stubs unchanged.
        /// </summary>
        public static class RCWAdapter
        {
            public static EventRegistrationToken add_CollectionChanged(__ComObject _this, global::System.Collections.Specialized.NotifyCollectionChangedEventHandler handler)
            {
                // The handler is passed to slot 6, and the token returned is what identifies this
                // registration later.
                return Stubs.add_CollectionChanged(_this, handler);
            }

            public static void remove_CollectionChanged(__ComObject _this, EventRegistrationToken token)
            {
                // Removal is by token, not by handler, so a caller that loses the token returned
                // by add_CollectionChanged cannot unsubscribe through this method.
                Stubs.remove_CollectionChanged(_this, token);
            }
        }

        public static partial class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static EventRegistrationToken add_CollectionChanged(__ComObject __this, global::System.Collections.Specialized.NotifyCollectionChangedEventHandler handler)
            {
                // Slot 6 is pfnadd_CollectionChanged_.
                return global::__Interop.ForwardComStubs.Stub_32<global::System.Collections.Specialized.INotifyCollectionChanged, global::System.Collections.Specialized.NotifyCollectionChangedEventHandler>(__this, handler, 6) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void remove_CollectionChanged(__ComObject __this, EventRegistrationToken token)
            {
                // Slot 7 is pfnremove_CollectionChanged_. It takes the EventRegistrationToken
                // through the same helper used for the other remove_ stubs.
                global::__Interop.ForwardComStubs.Stub_29<global::System.Collections.Specialized.INotifyCollectionChanged>(__this, token, 7) ;
            }
        }
    }

}
