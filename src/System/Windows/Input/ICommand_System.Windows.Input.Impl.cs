/*
 * Maps ICommand onto a Windows Runtime command object. Vtbl fixes the native slots: six header
 * entries, then add_CanExecuteChanged at 6, remove_CanExecuteChanged at 7, CanExecute at 8 and
 * Execute at 9. Stubs forwards remove_CanExecuteChanged through slot 7 and Execute through slot 9.
 * Dispatcher implements ICommand explicitly, and every member of it throws NotSupportedException.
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

using global::System.Windows.Input;

namespace System.Windows.Input
{
    public static partial class ICommand__Impl
    {
        // Struct used for Vtbl corresponding to the native COM interface ICommand.
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Windows.Input.ICommand))]
        [McgRootsType(typeof(global::System.Windows.Input.ICommand))]
        [StructLayout(LayoutKind.Sequential)]
        internal struct Vtbl
        {
            private global::System.IntPtr pfnQueryInterface;
            private global::System.IntPtr pfnAddRef;
            private global::System.IntPtr pfnRelease;
            private IntPtr pfnGetIids;
            private IntPtr pfnGetRuntimeClassName;
            private IntPtr pfnGetTrustLevel;
            /// <summary>
            /// These are indices 6 to 9. On a 64-bit process pfnExecute_ is at byte 72, and its
            /// index has to equal the 9 that Stubs.Execute passes.
            /// </summary>
            private global::System.IntPtr pfnadd_CanExecuteChanged_;
            private global::System.IntPtr pfnremove_CanExecuteChanged_;
            private global::System.IntPtr pfnCanExecute_;
            private global::System.IntPtr pfnExecute_;
            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Windows_Input_ICommand__Impl_Vtbl__s_staticVtable")]
            private static ICommand__Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }

        // Class used to implement the ICommand COM interface.
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Windows.Input.ICommand))]
        internal unsafe abstract partial class Dispatcher : __ComObject, global::System.Windows.Input.ICommand
        {
            /// <summary>
            /// Both accessors throw, so subscribing to or unsubscribing from CanExecuteChanged
            /// through this type always fails.
            /// </summary>
            event global::System.EventHandler global::System.Windows.Input.ICommand.CanExecuteChanged
            {
                add { throw new global::System.NotSupportedException() ; }
                remove { throw new global::System.NotSupportedException() ; }
            }

            /// <summary>
            /// CanExecute and Execute throw for any parameter, including null.
            /// </summary>
            bool global::System.Windows.Input.ICommand.CanExecute(object parameter)
            {
                throw new NotSupportedException();
            }

            void global::System.Windows.Input.ICommand.Execute(object parameter)
            {
                throw new NotSupportedException();
            }

        }

        public static class RCWAdapter
        {
            /// <summary>
            /// A ConditionalWeakTable holds its keys weakly, so an EventHandler entry here does not
            /// keep that handler alive. Its paired EventHandler&lt;Object&gt; stays reachable only
            /// while the key handler is.
            /// </summary>
            private static ConditionalWeakTable<EventHandler, EventHandler<Object>> m_weakTable;
        }

        public static class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static void remove_CanExecuteChanged(__ComObject __this, EventRegistrationToken token)
            {
                // Slot 7 is pfnremove_CanExecuteChanged_, and removal is by
                // EventRegistrationToken.
                global::__Interop.ForwardComStubs.Stub_29<global::System.Windows.Input.ICommand>(__this, token, 7) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void Execute(__ComObject __this, global::System.Object parameter)
            {
                // Slot 9 is pfnExecute_. The parameter travels as object through the same helper
                // as IList's Append stub.
                global::__Interop.ForwardComStubs.Stub_9<global::System.Windows.Input.ICommand>(__this, parameter, 9) ;
            }
        }
    }
}
