/*
 * Protobuf message for a world map vignette, made up of a level id, animation names and scripts.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace Belsavel.Game
{
    [ProtoContract]
    [Serializable]
    public class WorldMapVignetteMessage : Belsavel.Core.Protobuf.ProtobufMessage
    {
        [ProtoMember(1)]
        public int levelId;

        [ProtoMember(2)]
        public List<string> animationNames;

        [ProtoMember(3)]
        public List<WorldMapVignetteScriptMessage> scripts;

        public WorldMapVignetteMessage()
        {
            // Only animationNames is created here; scripts stays null until something sets it.
            this.animationNames = new List<string>();
        }
    }
}
