/*
 * Protobuf message holding a burrow tile's state and priority, with copy and two-value
 * constructors and value equality over both fields.
 */
namespace Belsavel.Game
{
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[ProtoContract]
	public class TilePrimaryPropertyBurrowMessage : ProtobufMessage
	{
        [ProtoMember(1)]
        public int state;
        [ProtoMember(2)]
        public int priority;
        
        public TilePrimaryPropertyBurrowMessage()
		{
		}

        public TilePrimaryPropertyBurrowMessage(TilePrimaryPropertyBurrowMessage other)
		{
            state = other.state;
            priority = other.priority;
		}

        public TilePrimaryPropertyBurrowMessage(int state, int priority)
        {
            this.state = state;
            this.priority = priority;
        }

        /// <summary>
        /// Returns false for null or any non-burrow object; otherwise true only when state and
        /// priority both match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            TilePrimaryPropertyBurrowMessage o = obj as TilePrimaryPropertyBurrowMessage;
            if ((object)o == null) return false;
            if (state != o.state) return false;
            if (priority != o.priority) return false;
            return true;

        }

        /// <summary>
        /// Mixes state, then priority, with multiply-by-397 and XOR; equal messages always hash
        /// alike, and int overflow wraps in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (hash * 397) ^ state;
            hash = (hash * 397) ^ priority;
            return hash;
        }
	}

}
