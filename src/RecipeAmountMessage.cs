/*
 * Five integer fields with a field-by-field copy constructor and value equality. Equals and
 * GetHashCode use the same five fields, so equal instances always hash equally.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class RecipeAmountMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int tilePrimaryPropertyType;
		[ProtoMember(2)]
		public int tileColor;
		[ProtoMember(3)]
		public int dropIngredientType;
		[ProtoMember(4)]
		public int glassType;
		[ProtoMember(5)]
		public int tileSlotPropertyType;

		public RecipeAmountMessage()
		{
		}

		public RecipeAmountMessage(RecipeAmountMessage otherRecipe)
		{
			tilePrimaryPropertyType = otherRecipe.tilePrimaryPropertyType;
			tileColor = otherRecipe.tileColor;
			dropIngredientType = otherRecipe.dropIngredientType;
			glassType = otherRecipe.glassType;
			tileSlotPropertyType = otherRecipe.tileSlotPropertyType;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An instance of another type makes `as` return null, so comparing with it yields
			// false.
			RecipeAmountMessage other = obj as RecipeAmountMessage;
			if ((object) other == null)
			{
				return false;
			}
			if (tilePrimaryPropertyType != other.tilePrimaryPropertyType)
			{
				return false;
			}
			if (tileColor != other.tileColor)
			{
				return false;
			}
			if (dropIngredientType != other.dropIngredientType)
			{
				return false;
			}
			if (glassType != other.glassType)
			{
				return false;
			}
			if (tileSlotPropertyType != other.tileSlotPropertyType)
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			int result = 0;
			// Field order is part of the hash. With only tileColor set to 2, the result is
			// 2*397*397*397 = 125141546, while with only glassType set to 2 it is 2*397 = 794.
			result = result * 397 ^ tilePrimaryPropertyType;
			result = result * 397 ^ tileColor;
			result = result * 397 ^ dropIngredientType;
			result = result * 397 ^ glassType;
			result = result * 397 ^ tileSlotPropertyType;
			return result;
		}
	}
}
