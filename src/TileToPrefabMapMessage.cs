/*
 * Serializable protobuf message with eight fields: six IntToStringDictionaryMessage tables for
 * normal, row, column and cross blaster, property and drop-ingredient tiles, plus single strings
 * for the firework and type-destroyer tiles; it has no copy or equality logic.
 */
namespace Belsavel.Game
{
	using System;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class TileToPrefabMapMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public IntToStringDictionaryMessage normalTiles;
		
		[ProtoMember(2)]
		public IntToStringDictionaryMessage rowBlasterTiles;
		
		[ProtoMember(3)]
		public IntToStringDictionaryMessage columnBlasterTiles;
		
		[ProtoMember(4)]
		public IntToStringDictionaryMessage crossBlasterTiles;
		
		[ProtoMember(5)]
		public string fireworkTile;
		
		[ProtoMember(6)]
		public string typeDestroyerTile;
		
		[ProtoMember(7)]
		public IntToStringDictionaryMessage propertyTiles;
	
		[ProtoMember(8)]
		public IntToStringDictionaryMessage dropIngredientTiles;
        
		public TileToPrefabMapMessage()
		{
 		}
	}
}
