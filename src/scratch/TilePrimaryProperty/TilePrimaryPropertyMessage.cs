namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertyMessage : ProtobufMessage
	{
		// Type of primary property for the given tile.
		[ProtoMember(1)]
		public int type;
		
		// Have we been colored? Belongs to Colored property.
		[ProtoMember(2)]
		public TilePrimaryPropertyColoredMessage colored;
		
		// Is this Tile attached to the special system?  Belongs to Special property.
		[ProtoMember(3)]
		public TilePrimaryPropertySpecialMessage special;
		
		[ProtoMember(4)]
		public TilePrimaryPropertyDropIngredientMessage dropIngredient;
		
		[ProtoMember(5)]
		public TilePrimaryPropertyBreakableMessage breakable;
		
		[ProtoMember(6)]
		public TilePrimaryPropertyChargeableMessage chargeable;
		
		[ProtoMember(7)]
		public TilePrimaryPropertyPinataMessage pinata;
		
		[ProtoMember(8)]
		public TilePrimaryPropertySplitterMessage splitter;
		
		[ProtoMember(9)]
		public TilePrimaryPropertySpreadableMessage spreadable;
		
		[ProtoMember(10)]
		public TilePrimaryPropertyControlMessage control;

		// Ignore id 11; it is removed.
		
		[ProtoMember(12)]
		public TilePrimaryPropertyBurrowMessage burrow;
		
		[ProtoMember(13)]
		public TilePrimaryPropertySpreadablePlusMessage spreadablePlus;

        public TilePrimaryPropertyMessage()
		{
		}

        public TilePrimaryPropertyMessage(TilePrimaryPropertyMessage other)
		{
            type = other.type;
            if (other.colored != null)
            {
                colored = new TilePrimaryPropertyColoredMessage(other.colored);
            }
            if (other.special != null)
            {
                special = new TilePrimaryPropertySpecialMessage(other.special);
            }
            if (other.dropIngredient != null)
            {
                dropIngredient = new TilePrimaryPropertyDropIngredientMessage(other.dropIngredient);
            }
            if (other.breakable != null)
            {
                breakable = new TilePrimaryPropertyBreakableMessage(other.breakable);
            }
            if (other.chargeable != null)
            {
                chargeable = new TilePrimaryPropertyChargeableMessage(other.chargeable);
            }
            if (other.pinata != null)
            {
                pinata = new TilePrimaryPropertyPinataMessage(other.pinata);
            }
            if (other.splitter != null)
            {
                splitter = new TilePrimaryPropertySplitterMessage(other.splitter);
            }
            if (other.spreadable != null)
            {
                spreadable = new TilePrimaryPropertySpreadableMessage(other.spreadable);
            }
            if (other.control != null)
            {
                control = new TilePrimaryPropertyControlMessage(other.control);
            }
            if (other.burrow != null)
            {
                burrow = new TilePrimaryPropertyBurrowMessage(other.burrow);
            }
            if (other.spreadablePlus != null)
            {
                spreadablePlus = new TilePrimaryPropertySpreadablePlusMessage(other.spreadablePlus);
            }
		}
	}
}
