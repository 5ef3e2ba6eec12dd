/*
 * Width and height pair with value equality. The hash depends on order: 2×3 gives (2*397)^3 = 793,
 * while 3×2 gives (3*397)^2 = 1189, so these transposed sizes hash differently.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class GlassDescriptorMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int width;

		[ProtoMember(2)]
		public int height;
		
		public GlassDescriptorMessage()
		{
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			GlassDescriptorMessage other = obj as GlassDescriptorMessage;
			// The cast to object forces a plain reference null check that bypasses any ==
			// overload.
			if ((object) other == null)
			{
				return false;
			}
			if (width != other.width)
			{
				return false;
			}
			if (height != other.height)
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			int result = 0;
			result = result * 397 ^ width;
			result = result * 397 ^ height;
			return result;
		}
	}
}
