using System;
using ProtoBuf.Meta;

namespace ProtoBuf
{
    // The game's own mark for a ProtobufDictionary or ProtobufList subclass: protobuf-net knows only
    // [ProtoContract], so Apply() tells its default model how to write each marked class
    [AttributeUsage(AttributeTargets.Class)]
    public class ProtoContractTemplateAttribute : Attribute
    {
        static bool applied;

        // Call once before the first Serializer call
        public static void Apply()
        {
            lock (typeof(ProtoContractTemplateAttribute))
            {
                if (applied) return;
                foreach (Type type in typeof(ProtoContractTemplateAttribute).Assembly.GetTypes())
                {
                    if (!type.IsDefined(typeof(ProtoContractTemplateAttribute), false)) continue;
                    MetaType meta = RuntimeTypeModel.Default.Add(type, false);
                    if (type.GetField("items") != null)
                    {
                        meta.Add(1, "items");
                        continue;
                    }
                    meta.Add(1, "keys");
                    meta.Add(2, "values");
                    meta.SetCallbacks("BeforeProtobufSerialize", null, null, "AfterProtobufDeserialize");
                }
                applied = true;
            }
        }
    }
}
