/*
 * Exposes a Windows Runtime bindable vector as a non-generic IList. Vtbl lays out the native
 * table: six header slots, then the ten vector methods from GetAt at 6 to Clear at 15. Stubs calls
 * each of those methods through ForwardComStubs with its slot number. RCWAdapter and
 * ICollectionRCWAdapter derive Contains, Clear, IsFixedSize, IsReadOnly, IsSynchronized and
 * SyncRoot from the stubs or from constants. Dispatcher implements IList explicitly, and every
 * member of it throws NotSupportedException.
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

namespace System.Collections
{
    public static partial class IList__Impl
    {
        /// <summary>
        /// Sixteen pointer-sized instance fields in declaration order. On a 64-bit process,
        /// pfnClear_ at slot 15 is at byte 120. Each index must equal the slot number that the
        /// matching stub passes.
        /// </summary>
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.IList))]
        [McgRootsType(typeof(global::System.Collections.IList))]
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
            /// GetAt is slot 6, get_Size 7, GetView 8, IndexOf 9, SetAt 10, InsertAt 11, RemoveAt
            /// 12, Append 13, RemoveAtEnd 14 and Clear 15. These are the numbers the Stubs methods
            /// below pass.
            /// </summary>
            private global::System.IntPtr pfnGetAt_;
            private global::System.IntPtr pfnget_Size_;
            private global::System.IntPtr pfnGetView_;
            private global::System.IntPtr pfnIndexOf_;
            private global::System.IntPtr pfnSetAt_;
            private global::System.IntPtr pfnInsertAt_;
            private global::System.IntPtr pfnRemoveAt_;
            private global::System.IntPtr pfnAppend_;
            private global::System.IntPtr pfnRemoveAtEnd_;
            private global::System.IntPtr pfnClear_;
            /// <summary>
            /// The attribute binds this static table instance to the named data blob. Being static,
            /// it is not part of the instance layout above.
            /// </summary>
            [InitDataBlobAttribute(typeof(StaticVtableData), "$$System_Collections_IList__Impl_Vtbl__s_staticVtable")]
            private static IList__Impl.Vtbl s_staticVtable;
            private static IntPtr s_cachedVtable;
        }

        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.IList))]
        internal unsafe abstract partial class Dispatcher : global::System.__ComObject, global::System.Collections.IList
        {
            /// <summary>
            /// Every explicit ICollection and IList member of Dispatcher throws
            /// NotSupportedException, so the working paths in this file are RCWAdapter,
            /// ICollectionRCWAdapter and Stubs.
            /// </summary>
            int global::System.Collections.ICollection.Count
            {
                get { throw new NotSupportedException(); }
            }

            bool global::System.Collections.ICollection.IsSynchronized
            {
                get { throw new NotSupportedException(); }
            }

            object global::System.Collections.ICollection.SyncRoot
            {
                get { throw new NotSupportedException(); }
            }

            bool global::System.Collections.IList.IsFixedSize
            {
                get { throw new NotSupportedException(); }
            }

            bool global::System.Collections.IList.IsReadOnly
            {
                get { throw new NotSupportedException(); }
            }

            /// <summary>
            /// Both accessors throw for any index, before any bounds check.
            /// </summary>
            object global::System.Collections.IList.this[int index]
            {
                get
                {
                    throw new NotSupportedException();
                }

                set
                {
                    throw new NotSupportedException();
                }
            }

            /// <summary>
            /// IList.Add normally returns the new index, but here it throws instead of returning
            /// anything.
            /// </summary>
            int global::System.Collections.IList.Add(object value)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.IList.Clear()
            {
                throw new NotSupportedException();
            }

            bool global::System.Collections.IList.Contains(object value)
            {
                throw new NotSupportedException();
            }

            int global::System.Collections.IList.IndexOf(object value)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.IList.Insert(int index, object value)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.IList.Remove(object value)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.IList.RemoveAt(int index)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// CopyTo throws without checking array, its rank or index.
            /// </summary>
            void global::System.Collections.ICollection.CopyTo(Array array, int index)
            {
                throw new NotSupportedException();
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                throw new NotSupportedException();
            }

        }

        public static class RCWAdapter
        {
            /// <summary>
            /// Contains is built on IndexOf at slot 9: the unsigned position in dummy is discarded,
            /// and the found flag is the result.
            /// </summary>
            public static bool Contains(__ComObject _this, object item)
            {
                uint dummy;
                return IList__Impl.Stubs.IndexOf(_this, item, out dummy);
            }

            public static void Clear(__ComObject _this)
            {
                // Forwards to slot 15.
                Stubs.Clear(_this);
            }

            /// <summary>
            /// IsFixedSize and IsReadOnly return false as constants and take no object, so they
            /// report the same answer for any vector.
            /// </summary>
            public static bool IsFixedSize()
            {
                return false;
            }

            public static bool IsReadOnly()
            {
                return false;
            }

        }

        public static class ICollectionRCWAdapter
        {
            /// <summary>
            /// Always false; no synchronization is provided.
            /// </summary>
            public static bool IsSynchronized()
            {
                return false;
            }

            public static object SyncRoot(__ComObject _this)
            {
                // SyncRoot is the wrapper object itself, so code that locks on SyncRoot locks on
                // that __ComObject.
                return _this;
            }

        }

        public static partial class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static object GetAt(__ComObject __this, global::System.UInt32 index)
            {
                // Slot 6 returns the element as object, and the index is unsigned.
                return global::__Interop.ForwardComStubs.Stub_4<global::System.Collections.IList>(__this, index, 6) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static global::System.UInt32 get_Size(__ComObject __this)
            {
                return global::__Interop.ForwardComStubs.Stub_5<global::System.Collections.IList>(__this, 7) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static global::Windows.UI.Xaml.Interop.IBindableVectorView GetView(__ComObject __this)
            {
                // Slot 8 returns the view as IBindableVectorView.
                return global::__Interop.ForwardComStubs.Stub_2<global::System.Collections.IList, global::Windows.UI.Xaml.Interop.IBindableVectorView>(__this, 8) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static bool IndexOf(__ComObject __this, object value, out global::System.UInt32 index)
            {
                // Slot 9 takes the value as object, returns whether it was found, and writes the
                // unsigned position into index.
                return global::__Interop.ForwardComStubs.Stub_6<global::System.Collections.IList>(__this, value, out index, 9) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void SetAt(__ComObject __this, global::System.UInt32 index, object value)
            {
                // SetAt, at slot 10, and InsertAt, at slot 11, both use the same helper with an
                // index and an object value, so the slot number decides which runs.
                global::__Interop.ForwardComStubs.Stub_7<global::System.Collections.IList>(__this, index, value, 10) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void InsertAt(__ComObject __this, global::System.UInt32 index, object value)
            {
                global::__Interop.ForwardComStubs.Stub_7<global::System.Collections.IList>(__this, index, value, 11) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void RemoveAt(__ComObject __this, global::System.UInt32 index)
            {
                // Slot 12 removes by unsigned index.
                global::__Interop.ForwardComStubs.Stub_8<global::System.Collections.IList>(__this, index, 12) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void Append(__ComObject __this, object value)
            {
                // Slot 13 passes an object value through the same helper shape that ICommand's
                // Execute stub uses.
                global::__Interop.ForwardComStubs.Stub_9<global::System.Collections.IList>(__this, value, 13) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void RemoveAtEnd(__ComObject __this)
            {
                // RemoveAtEnd, at slot 14, and Clear, at slot 15, share a no-argument helper;
                // RCWAdapter.Clear goes through slot 15.
                global::__Interop.ForwardComStubs.Stub_10<global::System.Collections.IList>(__this, 14) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void Clear(__ComObject __this)
            {
                global::__Interop.ForwardComStubs.Stub_10<global::System.Collections.IList>(__this, 15) ;
            }
        }
    }

}
