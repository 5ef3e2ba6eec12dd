/*
 * Holds up to four tutorial components in typed fields, with the types list recording which are
 * present. Components builds a type-to-message dictionary from that list on first read and then
 * keeps it; Add writes the typed field, appends the type once and stores the message in that
 * dictionary, so both views stay in step only while changes go through Add.
 */
namespace Belsavel.Game
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using Belsavel.Core.Protobuf;
	
	/**
	 * Holder for tutorial components.
	 */
	[Serializable]
	[ProtoContract]
	public class TutorialComponentsMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<TutorialComponentType> types;
		
		[ProtoMember(2)]
		public TutorialComponentArrowMessage arrow;
		
		[ProtoMember(3)]
		public TutorialComponentDialogMessage dialog;
		
		[ProtoMember(4)]
		public TutorialComponentSpotlightMessage spotlight;
		
		[ProtoMember(5)]
		public TutorialComponentLargeDialogMessage largeDialog;
		
		private Dictionary<TutorialComponentType, ProtobufMessage> _components;

		public TutorialComponentsMessage()
		{
			types = new List<TutorialComponentType>();
		}
		
		/**
		 * Allow easier look up of a given tutorial component type.
		 */
		public Dictionary<TutorialComponentType, ProtobufMessage> Components
		{
			get
			{
				// Built only while null, so edits made to types or the typed fields directly after
				// the first read do not reach this dictionary.
				if (_components == null) {
					_components = new Dictionary<TutorialComponentType, ProtobufMessage>();
					foreach (TutorialComponentType type in types)
					{
						ProtobufMessage obj = null;
						// A type outside the four cases maps to null.
						switch (type)
						{
							case TutorialComponentType.Arrow: 		obj = arrow;			break;
							case TutorialComponentType.Dialog: 		obj = dialog;			break;
							case TutorialComponentType.Spotlight: 	obj = spotlight;		break;
							case TutorialComponentType.LargeDialog: obj = largeDialog;		break;
						}
						
						// Update
						_components.Update(type, obj);
					}
				}
				return _components;
			}
		}
		
		/**
		 * Add a component into the components.
		 */
		public void Add(TutorialComponentType type, ProtobufMessage msg)
		{
			ProtobufMessage obj = null;
			switch (type)
			{
				case TutorialComponentType.Arrow:
					// The cast throws InvalidCastException if msg is not of the class that type
					// names.
					TutorialComponentArrowMessage arrowMsg = (TutorialComponentArrowMessage)msg;
					this.arrow = arrowMsg;
					obj = arrowMsg;								
					break;
				case TutorialComponentType.Dialog:
					TutorialComponentDialogMessage dialogMsg = (TutorialComponentDialogMessage)msg;
					this.dialog = dialogMsg;
					obj = dialogMsg;			
					break;
				case TutorialComponentType.Spotlight:
					TutorialComponentSpotlightMessage spotlightMsg = (TutorialComponentSpotlightMessage)msg;
					this.spotlight = spotlightMsg;
					obj = spotlightMsg;		
					break;
				case TutorialComponentType.LargeDialog:
					TutorialComponentLargeDialogMessage largeDialogMsg = (TutorialComponentLargeDialogMessage)msg;
					this.largeDialog = largeDialogMsg;
					obj = largeDialogMsg;
					break;
			}
			
			// Reading Components here builds the dictionary first if needed; the check keeps a
			// type from being listed twice when Add is called again for it.
			if (Components.ContainsKey(type) == false)
			{
				types.Add(type);
			}
			Components.Update(type, obj);
		}
	}
}
