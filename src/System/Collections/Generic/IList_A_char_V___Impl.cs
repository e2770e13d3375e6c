/*
 * Maps a Windows Runtime vector of chars onto .NET collection calls. Stubs forwards each native
 * vector method through a ForwardComStubs helper at a fixed slot from 7 to 15.
 * ICollectionRCWAdapter builds Add, Clear and Contains from the Append, Clear and IndexOf stubs.
 * Dispatcher is an abstract __ComObject that implements IList<char> explicitly, and every one of
 * its members throws NotSupportedException.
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

namespace System.Collections.Generic
{
    public static partial class IList_A_char_V___Impl
    {
        public static partial class Stubs
        {
            [McgGeneratedMarshallingCodeAttribute]
            public static global::System.UInt32 get_Size(__ComObject __this)
            {
                // Slot 7 yields the size as UInt32.
                return global::__Interop.ForwardComStubs.Stub_5<global::System.Collections.Generic.IList<global::System.Char>>(__this, 7) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static global::System.Collections.Generic.IReadOnlyList<global::System.Char> GetView(__ComObject __this)
            {
                // Slot 8 returns the read-only view as IReadOnlyList<char>.
                return global::__Interop.ForwardComStubs.Stub_2<global::System.Collections.Generic.IList<global::System.Char>, global::System.Collections.Generic.IReadOnlyList<global::System.Char>>(__this, 8) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static bool IndexOf(__ComObject __this, global::System.Char value, out global::System.UInt32 index)
            {
                // Slot 9 returns true when the char is found and places its unsigned position in
                // index. The helper here differs from the byte version, which matches the
                // char-typed value argument.
                return global::__Interop.ForwardComStubs.Stub_48<global::System.Collections.Generic.IList<global::System.Char>>(__this, value, out index, 9) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void SetAt(__ComObject __this, global::System.UInt32 index, global::System.Char value)
            {
                // SetAt, at slot 10, and InsertAt, at slot 11, share the same helper, so the slot
                // number is the only thing that tells them apart.
                global::__Interop.ForwardComStubs.Stub_28<global::System.Collections.Generic.IList<global::System.Char>>(__this, index, value, 10) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void InsertAt(__ComObject __this, global::System.UInt32 index, global::System.Char value)
            {
                global::__Interop.ForwardComStubs.Stub_28<global::System.Collections.Generic.IList<global::System.Char>>(__this, index, value, 11) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void RemoveAt(__ComObject __this, global::System.UInt32 index)
            {
                // Slot 12 removes by unsigned index.
                global::__Interop.ForwardComStubs.Stub_8<global::System.Collections.Generic.IList<global::System.Char>>(__this, index, 12) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void Append(__ComObject __this, global::System.Char value)
            {
                // Slot 13 is the target of ICollectionRCWAdapter.Add.
                global::__Interop.ForwardComStubs.Stub_50<global::System.Collections.Generic.IList<global::System.Char>>(__this, value, 13) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void RemoveAtEnd(__ComObject __this)
            {
                // RemoveAtEnd uses slot 14 and Clear uses slot 15, through the same no-argument
                // helper.
                global::__Interop.ForwardComStubs.Stub_10<global::System.Collections.Generic.IList<global::System.Char>>(__this, 14) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void Clear(__ComObject __this)
            {
                global::__Interop.ForwardComStubs.Stub_10<global::System.Collections.Generic.IList<global::System.Char>>(__this, 15) ;
            }
        }

        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.IList<global::System.Char>))]
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.ICollection<global::System.Char>))]
        internal unsafe abstract partial class Dispatcher : global::System.__ComObject, global::System.Collections.Generic.IList<global::System.Char>
        {
            /// <summary>
            /// Each explicit member below throws NotSupportedException no matter what state the
            /// object is in, so calling it gives neither a count nor a read-only flag.
            /// </summary>
            int global::System.Collections.Generic.ICollection<global::System.Char>.Count
            {
                get { throw new NotSupportedException(); }
            }

            bool global::System.Collections.Generic.ICollection<global::System.Char>.IsReadOnly
            {
                get { throw new NotSupportedException(); }
            }

            /// <summary>
            /// Reads and writes both throw for every index, with no bounds check first.
            /// </summary>
            global::System.Char global::System.Collections.Generic.IList<global::System.Char>.this[int index]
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

            int global::System.Collections.Generic.IList<global::System.Char>.IndexOf(global::System.Char item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.IList<global::System.Char>.Insert(int index, global::System.Char item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.IList<global::System.Char>.RemoveAt(int index)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.ICollection<global::System.Char>.Add(global::System.Char item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.ICollection<global::System.Char>.Clear()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Contains throws here. The working Contains is ICollectionRCWAdapter.Contains, which
            /// goes through IndexOf at slot 9.
            /// </summary>
            bool global::System.Collections.Generic.ICollection<global::System.Char>.Contains(global::System.Char item)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// CopyTo does not check its arguments, so a null array or a negative arrayIndex still
            /// results in NotSupportedException.
            /// </summary>
            void global::System.Collections.Generic.ICollection<global::System.Char>.CopyTo(global::System.Char[] array, int arrayIndex)
            {
                throw new NotSupportedException();
            }

            bool global::System.Collections.Generic.ICollection<global::System.Char>.Remove(global::System.Char item)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Enumeration through this type throws rather than returning an empty enumerator.
            /// </summary>
            global::System.Collections.Generic.IEnumerator<global::System.Char> global::System.Collections.Generic.IEnumerable<global::System.Char>.GetEnumerator()
            {
                throw new NotSupportedException();
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                throw new NotSupportedException();
            }

        }

        public static class ICollectionRCWAdapter
        {
            /// <summary>
            /// Returns false for any object, without a native call.
            /// </summary>
            public static bool IsReadOnly(__ComObject _this)
            {
                return false;
            }

            public static void Add(__ComObject _this, global::System.Char item)
            {
                // Adding goes through Append, slot 13, so the new char lands at the end.
                IList_A_char_V___Impl.Stubs.Append(_this, item);
            }

            public static void Clear(__ComObject _this)
            {
                IList_A_char_V___Impl.Stubs.Clear(_this);
            }

            public static bool Contains(__ComObject _this, global::System.Char item)
            {
                global::System.UInt32 dummy;
                // The found flag from IndexOf becomes the result, and the unsigned position in
                // dummy is ignored.
                return IList_A_char_V___Impl.Stubs.IndexOf(_this, item, out dummy);
            }

        }
    }
}
