namespace Belsavel.Game
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertiesMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<int> types;
		
		[ProtoMember(2)]
		public TileSlotPropertyGlassMessage glass;
		
		[ProtoMember(3)]
		public TileSlotPropertyTrappedMessage trapped;
		
		[ProtoMember(4)]
		public TileSlotPropertyWallMessage wallRight;
		
		[ProtoMember(5)]
		public TileSlotPropertyWallMessage wallTop;
		
		[ProtoMember(6)]
		public TileSlotPropertyChainMessage chain;
		
		public Dictionary<int, ProtobufMessage> properties;

        public TileSlotPropertiesMessage()
		{
			types = new List<int>();
		}

        public TileSlotPropertiesMessage(TileSlotPropertiesMessage other)
        {
            types = new List<int>(other.types);
            if (other.glass != null)
            {
                glass = new TileSlotPropertyGlassMessage(other.glass);
            }
            if (other.trapped != null)
            {
                trapped = new TileSlotPropertyTrappedMessage(other.trapped);
            }
            if (other.wallRight != null)
            {
                wallRight = new TileSlotPropertyWallMessage(other.wallRight);
            }
            if (other.wallTop != null)
            {
                wallTop = new TileSlotPropertyWallMessage(other.wallTop);
            }
            if (other.chain != null)
            {
                chain = new TileSlotPropertyChainMessage(other.chain);
            }
        }
	}
}
