/*
 * Protobuf message with a single charge value, a copy constructor and value equality on charge.
 */
namespace Belsavel.Game
{
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertyChargeableMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int charge;
		
		public TilePrimaryPropertyChargeableMessage()
		{
		}

        public TilePrimaryPropertyChargeableMessage(TilePrimaryPropertyChargeableMessage other)
		{
            charge = other.charge;
		}

        /// <summary>
        /// Null and objects of any other class give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertyChargeableMessage o = obj as TilePrimaryPropertyChargeableMessage;
            if ((object)o == null) return false;
            if (charge != o.charge) return false;
            return true;

        }

        /// <summary>
        /// With one field the fold reduces to the value itself: 0 * 397 ^ charge is charge, so
        /// charge 5 hashes to 5.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ charge;
            return hash;
        }
	}

}
