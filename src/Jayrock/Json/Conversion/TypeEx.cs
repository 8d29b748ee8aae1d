/*
 * Provides one shared zero-length Type array that callers can reuse instead of allocating a new
 * one.
 */
#region Using Directives

using System;

#endregion

namespace Jayrock.Json.Conversion
{
    public static class TypeEx
    {
        public static readonly Type[] EmptyTypes = new Type[0];
    }
}
