/*
 * Protobuf message for one vignette script, made up of a character position, a delay and the
 * script text.
 */
using System;

using ProtoBuf;

namespace Belsavel.Game
{
    [ProtoContract]
    [Serializable]
    public class WorldMapVignetteScriptMessage : Belsavel.Core.Protobuf.ProtobufMessage
    {
        [ProtoMember(1)]
        public int characterPosition;

        [ProtoMember(2)]
        public float delay;

        [ProtoMember(3)]
        public string script;
    }
}
