/*
 * One conveyor belt cell, made of a grid position and a direction, with a field-by-field copy
 * constructor and value equality over all three fields.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class ConveyorBeltSectionMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int x;

		[ProtoMember(2)]
		public int y;

		[ProtoMember(3)]
		public ConveyorBeltDirection direction;
		
		public ConveyorBeltSectionMessage()
		{
		}

		public ConveyorBeltSectionMessage(ConveyorBeltSectionMessage other)
		{
			x = other.x;
			y = other.y;
			direction = other.direction;			
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ConveyorBeltSectionMessage other = obj as ConveyorBeltSectionMessage;
			if ((object) other == null)
			{
				return false;
			}
			if (x != other.x)
			{
				return false;
			}
			if (y != other.y)
			{
				return false;
			}
			if (direction != other.direction)
			{
				return false;
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			int result = 0;
			// Each step multiplies the running value by 397 before the XOR, so field order counts.
			// x=1, y=2 gives (1*397)^2 = 399, while x=2, y=1 gives (2*397)^1 = 795, before
			// direction is folded in.
			result = result * 397 ^ x;
			result = result * 397 ^ y;
			result = result * 397 ^ Convert.ToInt32(direction);
			return result;
		}
	}
}
