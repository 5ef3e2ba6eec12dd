/*
 * Protobuf message carrying one control state, with a copy constructor and value equality on that
 * state.
 */
namespace Belsavel.Game
{
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertyControlMessage : ProtobufMessage
	{
		[ProtoMember(1)] public int state;
		
		public TilePrimaryPropertyControlMessage()
		{
		}

        public TilePrimaryPropertyControlMessage(TilePrimaryPropertyControlMessage other)
		{
            state = other.state;
		}

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertyControlMessage o = obj as TilePrimaryPropertyControlMessage;
            if ((object)o == null) return false;
            if (state != o.state) return false;
            return true;

        }

        /// <summary>
        /// The hash is state itself, since the fold starts at zero; state 2 hashes to 2, matching
        /// Equals for any two equal states.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ state;
            return hash;
        }
	}

}
