/*
 * Gives a __ComObject an explicit IList<string> implementation in which every member throws
 * NotSupportedException. Dispatcher is abstract and derives from __ComObject. The file has no
 * stubs or adapters, so any call that reaches these bodies fails the same way, whatever its
 * arguments are.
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
    public static partial class IList_A_string_V___Impl
    {
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.IList<global::System.String>))]
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.ICollection<global::System.String>))]
        internal unsafe abstract partial class Dispatcher : global::System.__ComObject, global::System.Collections.Generic.IList<global::System.String>
        {
            /// <summary>
            /// Count and IsReadOnly both throw, so callers cannot use them to test for emptiness or
            /// writability.
            /// </summary>
            int global::System.Collections.Generic.ICollection<global::System.String>.Count
            {
                get { throw new NotSupportedException(); }
            }

            bool global::System.Collections.Generic.ICollection<global::System.String>.IsReadOnly
            {
                get { throw new NotSupportedException(); }
            }

            /// <summary>
            /// Both accessors throw before the index is checked. An out-of-range index therefore
            /// gives NotSupportedException rather than ArgumentOutOfRangeException.
            /// </summary>
            global::System.String global::System.Collections.Generic.IList<global::System.String>.this[int index]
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
            /// A null item or an empty string gets no special handling; IndexOf throws for any
            /// value.
            /// </summary>
            int global::System.Collections.Generic.IList<global::System.String>.IndexOf(global::System.String item)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Insert and RemoveAt throw for every index, including 0 on an empty list.
            /// </summary>
            void global::System.Collections.Generic.IList<global::System.String>.Insert(int index, global::System.String item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.IList<global::System.String>.RemoveAt(int index)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Add, Clear and Remove all throw, so no mutation path succeeds through this type.
            /// </summary>
            void global::System.Collections.Generic.ICollection<global::System.String>.Add(global::System.String item)
            {
                throw new NotSupportedException();
            }

            void global::System.Collections.Generic.ICollection<global::System.String>.Clear()
            {
                throw new NotSupportedException();
            }

            bool global::System.Collections.Generic.ICollection<global::System.String>.Contains(global::System.String item)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// The array and arrayIndex are never examined, so a null array throws
            /// NotSupportedException and not ArgumentNullException.
            /// </summary>
            void global::System.Collections.Generic.ICollection<global::System.String>.CopyTo(global::System.String[] array, int arrayIndex)
            {
                throw new NotSupportedException();
            }

            bool global::System.Collections.Generic.ICollection<global::System.String>.Remove(global::System.String item)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Both the generic and non-generic enumerators throw, so a foreach over this type
            /// fails at its first step.
            /// </summary>
            global::System.Collections.Generic.IEnumerator<global::System.String> global::System.Collections.Generic.IEnumerable<global::System.String>.GetEnumerator()
            {
                throw new NotSupportedException();
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                throw new NotSupportedException();
            }

        }
    }
}
