/*
 * Gives a __ComObject an explicit IReadOnlyList<string> implementation. Dispatcher is abstract,
 * and each of its members throws NotSupportedException, so counting, indexing and enumerating all
 * fail through this type.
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
    public static partial class IReadOnlyList_A_string_V___Impl
    {
        [DependencyReductionConditionallyDependentAttribute(typeof(global::System.Collections.Generic.IReadOnlyList<global::System.String>))]
        internal unsafe abstract partial class Dispatcher : global::System.__ComObject, global::System.Collections.Generic.IReadOnlyList<global::System.String>
        {
            int global::System.Collections.Generic.IReadOnlyCollection<global::System.String>.Count
            {
                // Throws instead of returning a count, so even an empty collection cannot report 0
                // here.
                get { throw new NotSupportedException(); }
            }

            /// <summary>
            /// The indexer has only a getter, as IReadOnlyList requires, and it throws for every
            /// index.
            /// </summary>
            global::System.String global::System.Collections.Generic.IReadOnlyList<global::System.String>.this[int index]
            {
                get
                {
                    throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Both enumerator overloads throw, so a foreach fails as soon as it asks for the
            /// enumerator.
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
