/*
 * Declares a field attribute that holds a server default as an untyped object, and an empty marker
 * interface.
 */
using System;

namespace Belsavel.Core
{
    // Records the server's default for a field
    [AttributeUsage(AttributeTargets.Field)]
    public class S8ServerDefaultValueAttribute : Attribute
    {
        public S8ServerDefaultValueAttribute(Object value)
        {
            this.value = value;
        }

        public readonly Object value;
    }
}
namespace Belsavel.Core
{
    public interface ISerializableByteArray
    {
    }
}
