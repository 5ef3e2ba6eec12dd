/*
 * Lets a dictionary or list travel as a protobuf message. ProtobufDictionary keeps live entries in
 * data and mirrors them into parallel keys and values arrays, which protobuf-net writes and reads
 * once ProtoContractTemplateAttribute.Apply registers them and the two callbacks.
 * BeforeProtobufSerialize fills the arrays from data, and AfterProtobufDeserialize rebuilds data
 * from them. Each marked subclass fixes the key and value types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Belsavel.Core.Protobuf
{
    // Base of every message of the game
    public abstract class ProtobufMessage
    {
    }
}
namespace Belsavel.Core.Protobuf
{
    // Written as its keys (field 1) and values (field 2); data is filled back from them after reading
    public class ProtobufDictionary<K, V> : ProtobufMessage
    {
        /// <summary>
        /// Code reads and writes this dictionary, while the arrays match it only right after a
        /// callback has run.
        /// </summary>
        public Dictionary<K, V> data = new Dictionary<K, V>();
        public K[] keys;
        public V[] values;

        public void BeforeProtobufSerialize()
        {
            data.CopyTo(out keys, out values);
        }

        public void AfterProtobufDeserialize()
        {
            data.CopyFrom(keys, values);
        }
    }
}
namespace Belsavel.Core.Protobuf
{
    // Written as its items (field 1)
    public class ProtobufList<T> : ProtobufMessage
    {
        public List<T> items = new List<T>();
    }
}
namespace Belsavel.Core.Protobuf
{
    [ProtoContractTemplate, Serializable]
    public class IntToIntDictionaryMessage : ProtobufDictionary<Int32, Int32>
    {
        public IntToIntDictionaryMessage()
        {
        }

        public IntToIntDictionaryMessage(IntToIntDictionaryMessage other)
        {
            // Copies the entries into a new dictionary, so later changes to either object stay
            // separate; keys and values are left unset here.
            data = new Dictionary<Int32, Int32>(other.data);
        }
    }
}
namespace Belsavel.Core.Protobuf
{
    [ProtoContractTemplate, Serializable]
    public class IntToStringDictionaryMessage : ProtobufDictionary<Int32, String>
    {
    }
}
namespace Belsavel.Core.Protobuf
{
    [ProtoContractTemplate, Serializable]
    public class IntToFloatDictionaryMessage : ProtobufDictionary<Int32, Single>
    {
    }
}
namespace Belsavel.Core.Protobuf
{
    [ProtoContractTemplate, Serializable]
    public class StringToStringDictionaryMessage : ProtobufDictionary<String, String>
    {
    }
}
