/*
 * Maps a Windows Runtime vector of bytes onto .NET collection calls. Stubs holds one static method
 * per native vector method; each forwards the __ComObject and its arguments to a ForwardComStubs
 * helper, with a fixed slot number from 7 to 15. ICollectionRCWAdapter builds ICollection<byte>
 * semantics from those stubs: Add calls Append, Clear calls Clear, and Contains calls IndexOf.
 * Dispatcher implements IList<byte> explicitly, but every member of it throws
 * NotSupportedException.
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
    public static partial class IList_A_byte_V___Impl
    {
        public static partial class Stubs
        {
            /// <summary>
            /// Slot 7 returns the element count as an unsigned 32-bit value, so it cannot be
            /// negative.
            /// </summary>
            [McgGeneratedMarshallingCodeAttribute]
            public static global::System.UInt32 get_Size(__ComObject __this)
            {
                return global::__Interop.ForwardComStubs.Stub_5<global::System.Collections.Generic.IList<global::System.Byte>>(__this, 7) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static global::System.Collections.Generic.IReadOnlyList<global::System.Byte> GetView(__ComObject __this)
            {
                // Slot 8 returns a read-only view typed as IReadOnlyList<byte>.
                return global::__Interop.ForwardComStubs.Stub_2<global::System.Collections.Generic.IList<global::System.Byte>, global::System.Collections.Generic.IReadOnlyList<global::System.Byte>>(__this, 8) ;
            }

            /// <summary>
            /// Slot 9 reports through its bool result whether the value was found, and writes the
            /// unsigned position into index.
            /// </summary>
            [McgGeneratedMarshallingCodeAttribute]
            public static bool IndexOf(__ComObject __this, global::System.Byte value, out global::System.UInt32 index)
            {
                return global::__Interop.ForwardComStubs.Stub_47<global::System.Collections.Generic.IList<global::System.Byte>>(__this, value, out index, 9) ;
            }

            /// <summary>
            /// SetAt, at slot 10, and InsertAt, at slot 11, pass the same argument shape to the
            /// same helper. The slot number alone selects which native method runs, so swapping the
            /// two numbers would swap the two behaviours.
            /// </summary>
            [McgGeneratedMarshallingCodeAttribute]
            public static void SetAt(__ComObject __this, global::System.UInt32 index, global::System.Byte value)
            {
                global::__Interop.ForwardComStubs.Stub_27<global::System.Collections.Generic.IList<global::System.Byte>>(__this, index, value, 10) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void InsertAt(__ComObject __this, global::System.UInt32 index, global::System.Byte value)
            {
                global::__Interop.ForwardComStubs.Stub_27<global::System.Collections.Generic.IList<global::System.Byte>>(__this, index, value, 11) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void RemoveAt(__ComObject __this, global::System.UInt32 index)
            {
                // Slot 12 takes only the unsigned index.
                global::__Interop.ForwardComStubs.Stub_8<global::System.Collections.Generic.IList<global::System.Byte>>(__this, index, 12) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void Append(__ComObject __this, global::System.Byte value)
            {
                // Slot 13 is the call that ICollectionRCWAdapter.Add uses to add an item.
                global::__Interop.ForwardComStubs.Stub_49<global::System.Collections.Generic.IList<global::System.Byte>>(__this, value, 13) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void RemoveAtEnd(__ComObject __this)
            {
                // RemoveAtEnd, at slot 14, and Clear, at slot 15, share a no-argument helper and
                // differ only by slot.
                global::__Interop.ForwardComStubs.Stub_10<global::System.Collections.Generic.IList<global::System.Byte>>(__this, 14) ;
            }

            [McgGeneratedMarshallingCodeAttribute]
            public static void Clear(__ComObject __this)
            {
                global::__Interop.ForwardComStubs.Stub_10<global::System.Collections.Generic.IList<global::System.Byte>>(__this, 15) ;
            }
        }

        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.IList<global::System.Byte>))]
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.ICollection<global::System.Byte>))]
        internal unsafe abstract partial class Dispatcher : global::System.__ComObject, global::System.Collections.Generic.IList<global::System.Byte>
        {
            /// <summary>
            /// Every member of Dispatcher throws NotSupportedException, so any call that reaches
            /// these explicit IList&lt;byte&gt; and ICollection&lt;byte&gt; implementations fails
            /// whatever its arguments are. The working calls in this file are those in Stubs and
            /// ICollectionRCWAdapter.
            /// </summary>
            int global::System.Collections.Generic.ICollection<global::System.Byte>.Count
            {
                get { throw new NotSupportedException(); }
            }

            bool global::System.Collections.Generic.ICollection<global::System.Byte>.IsReadOnly
            {
                get { throw new NotSupportedException(); }
            }

            /// <summary>
            /// Both accessors throw for every index, including negative or out-of-range ones. The
            /// caller gets NotSupportedException, not ArgumentOutOfRangeException.
            /// </summary>
            global::System.Byte global::System.Collections.Generic.IList<global::System.Byte>.this[int index]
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

            int global::System.Collections.Generic.IList<global::System.Byte>.IndexOf(global::System.Byte item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.IList<global::System.Byte>.Insert(int index, global::System.Byte item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.IList<global::System.Byte>.RemoveAt(int index)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.ICollection<global::System.Byte>.Add(global::System.Byte item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.ICollection<global::System.Byte>.Clear()
            {
                throw new NotSupportedException();
            }

            bool global::System.Collections.Generic.ICollection<global::System.Byte>.Contains(global::System.Byte item)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// CopyTo throws before looking at array or arrayIndex, so a null array also gives
            /// NotSupportedException.
            /// </summary>
            void global::System.Collections.Generic.ICollection<global::System.Byte>.CopyTo(global::System.Byte[] array, int arrayIndex)
            {
                throw new NotSupportedException();
            }

            bool global::System.Collections.Generic.ICollection<global::System.Byte>.Remove(global::System.Byte item)
            {
                throw new NotSupportedException();
            }

            global::System.Collections.Generic.IEnumerator<global::System.Byte> global::System.Collections.Generic.IEnumerable<global::System.Byte>.GetEnumerator()
            {
                throw new NotSupportedException();
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                throw new NotSupportedException();
            }

        }

        /// <summary>
        /// Each method takes the target object as its first argument and either forwards to Stubs
        /// or returns a fixed value.
        /// </summary>
        public static class ICollectionRCWAdapter
        {
            public static bool IsReadOnly(__ComObject _this)
            {
                // Always false, and the object is never contacted.
                return false;
            }

            public static void Add(__ComObject _this, global::System.Byte item)
            {
                // Add maps to Append at slot 13, so an item is added at the end.
                IList_A_byte_V___Impl.Stubs.Append(_this, item);
            }

            public static void Clear(__ComObject _this)
            {
                IList_A_byte_V___Impl.Stubs.Clear(_this);
            }

            public static bool Contains(__ComObject _this, global::System.Byte item)
            {
                // Only the found flag is returned; the position written to dummy is dropped.
                // Contains is therefore true exactly when IndexOf reports a match.
                global::System.UInt32 dummy;
                return IList_A_byte_V___Impl.Stubs.IndexOf(_this, item, out dummy);
            }

        }
    }
}
