using System;
using System.Diagnostics.CodeAnalysis;

namespace Jayrock
{ 
    #region Imports
    
    using System;

    #endregion

    /// <summary>
    /// Masking utility.
    /// </summary>

    [ SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable") ]
    internal sealed class Mask
    {
        /// <summary>
        /// Masks null.
        /// </summary>

        public static string NullString(string actual)
        {
            // Null becomes String.Empty so callers can use the result without a null check; any
            // non-null string, empty included, comes back unchanged.
            return actual == null ? String.Empty : actual;
        }

        /// <summary>
        /// Masks null.
        /// </summary>

        public static string NullString(string actual, string mask)
        {
            return actual == null ? mask : actual;
        }

        /// <summary>
        /// Masks emptiness.
        /// </summary>

        public static string EmptyString(string actual, string emptyValue)
        {
            // Both null and "" map to emptyValue; NullString runs first so Length is never read on
            // null.
            return NullString(actual).Length == 0 ? emptyValue : actual;
        }

        /// <summary>
        /// Prevents unintended instantiation of this class.
        /// </summary>

        private Mask() { throw new NotSupportedException(); }
   }


}
