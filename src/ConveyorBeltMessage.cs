/*
 * Serializable description of one conveyor belt, made of its type and an ordered list of sections.
 * The copy constructor clones each section. Equals and GetHashCode both walk the sections in list
 * order, so two belts with the same sections in a different order are unequal.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class ConveyorBeltMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public ConveyorBeltType conveyorBeltType;

		[ProtoMember(2)]
		public List<ConveyorBeltSectionMessage> sections;
		
		public ConveyorBeltMessage()
		{
			sections = new List<ConveyorBeltSectionMessage>();
		}

		/// <summary>
		/// Deep copy: each section is cloned, so edits to the copy never reach other's sections.
		/// other.sections must not be null, or the foreach throws.
		/// </summary>
		public ConveyorBeltMessage(ConveyorBeltMessage other)
		{
			conveyorBeltType = other.conveyorBeltType;

			sections = new List<ConveyorBeltSectionMessage>();
			
			foreach (ConveyorBeltSectionMessage section in other.sections)
			{
				sections.Add(new ConveyorBeltSectionMessage(section));
			}
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ConveyorBeltMessage other = obj as ConveyorBeltMessage;
			if ((object) other == null)
			{
				return false;
			}
			if (conveyorBeltType != other.conveyorBeltType)
			{
				return false;
			}
			if (sections.Count != other.sections.Count)
			{
				return false;
			}
			for (int i = 0; i < sections.Count; i++)
			{
				if (!sections[i].Equals(other.sections[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			int result = 0;
			// The enum enters as its numeric value. Each section's hash is then folded in list
			// order, which matches the ordering Equals relies on.
			result = result * 397 ^ Convert.ToInt32(conveyorBeltType);
			foreach (ConveyorBeltSectionMessage section in sections)
			{
				result = result * 397 ^ section.GetHashCode();
			}
			return result;
		}
	}
}
