/*
 * Describes a tile's primary property: an int type plus one optional sub-message per property
 * kind, each under its own protobuf field number. The copy constructor deep-copies every non-null
 * sub-message through that class's own copy constructor, so the copy shares no sub-objects with
 * the source. Equals and GetHashCode cover the type and all eleven sub-messages, treating a null
 * sub-message as distinct from a present one.
 */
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

        /// <summary>
        /// other must not be null; sub-messages that are null in other stay null here.
        /// </summary>
        public TilePrimaryPropertyMessage(TilePrimaryPropertyMessage other)
		{
            type = other.type;
            // Each branch checks for null because the sub-message copy constructors read fields of
            // their argument without a check.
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

        /// <summary>
        /// Uses static object.Equals for sub-messages, which is true when both are null, false when
        /// only one is, and otherwise calls the sub-message's own value Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Null and objects of other classes compare unequal.
            if (obj == null) return false;
            TilePrimaryPropertyMessage o = obj as TilePrimaryPropertyMessage;
            if ((object)o == null) return false;
            if (type != o.type) return false;
            if (!Equals(colored, o.colored)) return false;
            if (!Equals(special, o.special)) return false;
            if (!Equals(breakable, o.breakable)) return false;
            if (!Equals(chargeable, o.chargeable)) return false;
            if (!Equals(pinata, o.pinata)) return false;
            if (!Equals(splitter, o.splitter)) return false;
            if (!Equals(spreadable, o.spreadable)) return false;
            if (!Equals(control, o.control)) return false;
            if (!Equals(burrow, o.burrow)) return false;
            if (!Equals(spreadablePlus, o.spreadablePlus)) return false;
            // dropIngredient has no Equals override, so reference comparison would fail for a
            // copy; these two lines instead require both null or both present with the same type.
            if ((dropIngredient == null) != (o.dropIngredient == null)) return false;
            if (dropIngredient != null && dropIngredient.type != o.dropIngredient.type) return false;
            return true;
        }

        /// <summary>
        /// Folds type and then each sub-message in the same order as Equals, multiplying by 397
        /// before each XOR so position changes the result; a null sub-message adds 0 but still
        /// shifts the earlier value.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            // With type 0 and every sub-message null the result is 0.
            hash = (hash * 397) ^ type;
            hash = (hash * 397) ^ (colored != null ? colored.GetHashCode() : 0);
            hash = (hash * 397) ^ (special != null ? special.GetHashCode() : 0);
            hash = (hash * 397) ^ (breakable != null ? breakable.GetHashCode() : 0);
            hash = (hash * 397) ^ (chargeable != null ? chargeable.GetHashCode() : 0);
            hash = (hash * 397) ^ (pinata != null ? pinata.GetHashCode() : 0);
            hash = (hash * 397) ^ (splitter != null ? splitter.GetHashCode() : 0);
            // A spreadable sub-message hashes to 0, the same as null, so its presence alone never
            // changes this hash; Equals still tells them apart.
            hash = (hash * 397) ^ (spreadable != null ? spreadable.GetHashCode() : 0);
            hash = (hash * 397) ^ (control != null ? control.GetHashCode() : 0);
            hash = (hash * 397) ^ (burrow != null ? burrow.GetHashCode() : 0);
            hash = (hash * 397) ^ (spreadablePlus != null ? spreadablePlus.GetHashCode() : 0);
            // Uses dropIngredient.type rather than a hash, matching the type-only comparison in
            // Equals so equal messages hash alike.
            hash = (hash * 397) ^ (dropIngredient != null ? dropIngredient.type : 0);
            return hash;
        }
	}
}
