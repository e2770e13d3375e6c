/*
 * Wires the PropertyChanged event of INotifyPropertyChanged to a Windows Runtime object. Vtbl
 * places add_PropertyChanged at slot 6 and remove_PropertyChanged at slot 7, after the six header
 * slots. RCWAdapter forwards both calls to Stubs. The token returned when a handler is added is
 * the only key for removing it again.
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

using global::System.ComponentModel;

namespace System.ComponentModel
{
    public static partial class INotifyPropertyChanged__Impl
    {
        // Struct used for Vtbl corresponding to the native COM interface INotifyPropertyChanged.
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.ComponentModel.INotifyPropertyChanged))]
        [McgRootsType(typeof(global::System.ComponentModel.INotifyPropertyChanged))]
        [StructLayout(LayoutKind.Sequential)]
        internal struct Vtbl
        {
            /// <summary>
            /// Slots 0 to 5 hold the IUnknown and IInspectable methods, in this order.
            /// </summary>
            private global::System.IntPtr pfnQueryInterface;
            private global::System.IntPtr pfnAddRef;
            private global::System.IntPtr pfnRelease;
            private IntPtr pfnGetIids;
            private IntPtr pfnGetRuntimeClassName;
            private IntPtr pfnGetTrustLevel;
            /// <summary>
            /// These are indices 6 and 7, matching the numbers that Stubs passes. On a 64-bit
            /// process they are at bytes 48 and 56.
            /// </summary>
            private global::System.IntPtr pfnadd_PropertyChanged_;
            private global::System.IntPtr pfnremove_PropertyChanged_;
            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_ComponentModel_INotifyPropertyChanged__Impl_Vtbl__s_staticVtable")]
            private static INotifyPropertyChanged__Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }

        // Class used to implement the INotifyPropertyChanged COM interface.
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.ComponentModel.INotifyPropertyChanged))]
        internal unsafe abstract class Dispatcher : __ComObject, global::System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// As a field-like event, direct subscription keeps handlers in this object's delegate
            /// field, not on the native object.
            /// </summary>
            [method:global::Internal.Reflection.MetadataTransformedAttribute(global::Internal.Reflection.MetadataTransformation.RemoveType)]
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged ;

        }

        /// <summary>
        /// These static methods take the object explicitly and pass everything straight through to
        /// Stubs.
        /// </summary>
        public static class RCWAdapter
        {
            public static EventRegistrationToken add_PropertyChanged(__ComObject _this, global::System.ComponentModel.PropertyChangedEventHandler handler)
            {
                // Returns the token produced by slot 6, and the caller must keep it for removal.
                return Stubs.add_PropertyChanged(_this, handler);
            }

            public static void remove_PropertyChanged(__ComObject _this, EventRegistrationToken token)
            {
                // Only the token identifies what to remove, so passing a token from another object
                // or registration does not refer to this handler.
                Stubs.remove_PropertyChanged(_this, token);
            }
        }

        public static partial class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static EventRegistrationToken add_PropertyChanged(__ComObject __this, global::System.ComponentModel.PropertyChangedEventHandler handler)
            {
                // Slot 6 is pfnadd_PropertyChanged_.
                return global::__Interop.ForwardComStubs.Stub_32<global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.PropertyChangedEventHandler>(__this, handler, 6) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void remove_PropertyChanged(__ComObject __this, EventRegistrationToken token)
            {
                // Slot 7 is pfnremove_PropertyChanged_, reached through the same token-taking
                // helper as the other remove_ stubs.
                global::__Interop.ForwardComStubs.Stub_29<global::System.ComponentModel.INotifyPropertyChanged>(__this, token, 7) ;
            }
        }
    }
}
