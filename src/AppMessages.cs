/*
 * Defines the protobuf-net wire contracts for app-level game data: item use and buy change events,
 * user info, limited-time event tasks, a large constants message, item definitions and the nested
 * level description. A level is carried as AppLevelDataMessage, which holds a LevelDataMessage and
 * an AppLevelMessage; the AppLevelMessage holds slots, chain locks and tile attributes keyed by
 * AppTileMessage. Tiles, slots and chain locks override Equals and GetHashCode so they compare by
 * content, each folding its fields with multiply-by-397 and xor. Copy constructors rebuild these
 * nested objects field by field. A small set of IDictionary extension helpers supports
 * overwrite-style writes and array round-trips.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.CurrencyShop;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Items;
using Belsavel.LimitedTimeEvents;
using Belsavel.Levels;
using Belsavel.Puzzle;
using ProtoBuf;

// Used for making it easier to externally use our collections in code
namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Extension helpers on any IDictionary: a pair-based Add, Update methods that overwrite an
	/// existing key, a CopyTo/CopyFrom pair that converts to and from parallel key and value
	/// arrays, and two small read helpers.
	/// </summary>
	static class S8DictionaryExtensions
	{
		/// <summary>
		/// Forwards to the normal Add, so a duplicate key fails exactly as Add(key, value) would;
		/// for Dictionary&lt;K,V&gt; that is an ArgumentException.
		/// </summary>
		public static void Add<K, V>(this IDictionary<K, V> dictionary, KeyValuePair<K, V> keyValuePair)
		{
			dictionary.Add(keyValuePair.Key, keyValuePair.Value);
		}

		// Update the dictionary, if it exists it will override the previous value
		public static void Update<K, V>(this IDictionary<K, V> dictionary, K key, V value)
		{
			// Removing first means the Add below never meets an existing key, so Update cannot
			// throw on duplicates; for example {1:"a"} followed by Update(1, "b") leaves {1:"b"}.
			if (dictionary.ContainsKey(key)) dictionary.Remove(key);
			dictionary.Add(key, value);
		}

		/// <summary>
		/// Pair overload that routes through Update, so it shares the same overwrite rule.
		/// </summary>
		public static void Update<K, V>(this IDictionary<K, V> dictionary, KeyValuePair<K, V> keyValuePair)
		{
			Update(dictionary, keyValuePair.Key, keyValuePair.Value);
		}

		/// <summary>
		/// Both arrays are sized to Count, so an empty dictionary gives two zero-length arrays
		/// rather than null. keys[i] pairs with values[i] only when the dictionary enumerates Keys
		/// and Values in the same order, as Dictionary&lt;K,V&gt; does.
		/// </summary>
		public static void CopyTo<K, V>(this IDictionary<K, V> dictionary, out K[] keys, out V[] values)
		{
			keys = new K[dictionary.Count];
			values = new V[dictionary.Count];

			dictionary.Keys.CopyTo(keys, 0);
			dictionary.Values.CopyTo(values, 0);
		}

		public static void CopyFrom<K, V>(this IDictionary<K, V> dictionary, K[] keys, V[] values)
		{
			// If either array is null the call returns without touching the dictionary, and
			// existing entries are kept rather than cleared.
			if (keys == null || values == null) return;
			// Only the shorter length is used: with 3 keys and 2 values, two entries are written
			// and the third key is ignored.
			int i, count = Math.Min(keys.Length, values.Length);
			for (i = 0; i < count; ++i)
			{
				// Update instead of Add lets repeated keys in the arrays, or keys already present,
				// take the later value instead of throwing; keys [5,5] with values [1,2] leave 5
				// mapped to 2.
				dictionary.Update(keys[i], values[i]);
			}
		}

		/// <summary>
		/// Equivalent to: dictionary.TryGetValue(key, out value) ? value : default
		/// </summary>
		/// <returns>value, or default(V) if key does not exist</returns>
		public static V GetValueOrDefault<K, V>(this IDictionary<K, V> dict, K key)
		{
			V value;
			// The bool result is ignored because on a miss TryGetValue sets the out value to
			// default, so int values give 0 and reference types give null. The caller therefore
			// cannot tell a missing key from a key that stores the default.
			dict.TryGetValue(key, out value);
			return value;
		}

		/// <summary>
		/// Equivalent to: dictionary.Count == 0
		/// </summary>
		/// <returns>true if the dictionary is empty</returns>
		public static bool IsEmpty<K, V>(this IDictionary<K, V> dict)
		{
			return dict.Count == 0;
		}
	}
}

namespace Belsavel.Game.ChangeEvents
{
    /// <summary>
    /// Change event for using an item, carrying item id, quantity, an int-coded quantity type and a
    /// level id, with the shared ChangeEventMessage part at tag 1.
    /// </summary>
    [ProtoContract]
    public class AppUseItemChangeEventMessage : ProtobufMessage,IChangeEvent,ISerializableByteArray
    {
        public AppUseItemChangeEventMessage()
        {
            // Allocated here so the required member is never null on a newly built message;
            // protobuf-net can still replace it through the private setter when reading.
            ChangeEventMessage = new ChangeEventMessage();
        }

        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }
        [ProtoMember(2)]
        public Int32 itemId;
        [ProtoMember(3)]
        public Int32 quantity;
        [ProtoMember(4)]
        public Int32 itemQuantityType;
        [ProtoMember(5)]
        public Int32 levelId;
    }
}
namespace Belsavel.Game.ChangeEvents
{
    /// <summary>
    /// Same layout as the use-item event for tags 1 to 4, with endGameBundleId at tag 5 in place of
    /// levelId.
    /// </summary>
    [ProtoContract]
    public class AppBuyItemChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        public AppBuyItemChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }

        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }
        [ProtoMember(2)]
        public Int32 itemId;
        [ProtoMember(3)]
        public Int32 quantity;
        [ProtoMember(4)]
        public Int32 itemQuantityType;
        [ProtoMember(5)]
        public Int32 endGameBundleId;
    }
}
namespace Belsavel.Game
{
    /// <summary>
    /// Pairs general user info with puzzle user info and exposes both read-only through the
    /// properties that the two interfaces require. The constructor leaves both fields null, so
    /// UserInfo and PuzzleUserInfo return null until they are assigned or deserialized.
    /// </summary>
    [Serializable, ProtoContract]
    public class AppUserInfoMessage : ProtobufMessage, IUserInfoMessage, IPuzzleUserInfoMessage
    {
        public AppUserInfoMessage()
        {
        }

        public UserInfoMessage UserInfo
        {
            get { return userInfo; }
        }

        [ProtoMember(1)]
        public UserInfoMessage userInfo;
        [ProtoMember(2)]
        public PuzzleUserInfoMessage puzzleUserInfo;
		// This is kind of hacky but we need to track it so we can revert back to the proper authority
		// when the user denies connecting with Facebook on the sign in prompt
		[ProtoMember(3)]
		public Int32 numberOfTimesDeclinedFBConnect;

        public PuzzleUserInfoMessage PuzzleUserInfo
        {
            get { return puzzleUserInfo; }
        }
    }
}
namespace Belsavel.Game.LimitedTimeEvents
{
    /// <summary>
    /// Wraps a LimitedTimeEventTaskMessage with region, prefab and package naming and several
    /// int-coded type fields. Arrays and strings have no constructor defaults, so they hold
    /// whatever was assigned or read.
    /// </summary>
    [ProtoContract, Serializable]
    public class AppLimitedTimeEventTaskMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public LimitedTimeEventTaskMessage taskMessage;

        [ProtoMember(2)]
        public Int32 regionId;

        [ProtoMember(3)]
        public String prefabName;

        [ProtoMember(4)]
        public Int32 taskType;

        [ProtoMember(5)]
        public String regionName;

        // Name of the global event package that this message represents
        [ProtoMember(6)]
        public String packageName;

        // Used to handle local events that can exist in the same package
        [ProtoMember(7)]
        public Int32 displayRegionId;

		[ProtoMember(8)]
		public Int32 globalEventType;

        [ProtoMember(9)]
        public Int32 globalEventGoalType;

        [ProtoMember(10)]
        public Int32[] blackListedLevelIds;

        [ProtoMember(11)]
        public Int32[] pointMultiplierTiers;
    }
}
namespace Belsavel.Game
{
    /// <summary>
    /// Flat message of tunable values, mostly ints, flags and dictionary messages, with
    /// SharedConstants exposing tag 1 for ISharedConstants. The tags are not contiguous: 10, 71 to
    /// 74 and 76 to 79 have no member here. Existing tag numbers must stay as they are and any new
    /// field needs an unused number, otherwise data written earlier decodes into the wrong fields.
    /// </summary>
    [Serializable, ProtoContract]
    public class AppConstantsMessage : ProtobufMessage, ISharedConstants
    {
        [ProtoMember(1)]
        public SharedConstantsMessage sharedConstants;

        [ProtoMember(2)]
        public Int32 leaderboardCacheTime;

        [ProtoMember(3)]
        public TileToPrefabMapMessage tilePrefabs;

        [ProtoMember(4)]
        public Int32 energyRefillItemId;

        [ProtoMember(5)]
        public Int32 energyRecoveryTime;

        [ProtoMember(6)]
        public Int32 energyIncrement;

        [ProtoMember(7)]
        public IntToIntDictionaryMessage scores;

        [ProtoMember(8)]
        public Boolean autoLoginSocialPlatform;

        [ProtoMember(9)]
        public StringToStringDictionaryMessage qualityTieredAssets;

		[ProtoMember(11)]
		public LocalNotificationConstantsMessage localNotificationConstants;

		[ProtoMember(12)]
		public List<LocalNotificationMessage> localNotifications;

        [ProtoMember(13)]
        public Int32 facebookInitialLoginBonusFavor;

		[ProtoMember(14)]
		public Int32 giftItemId;

        [ProtoMember(15)]
        public FacebookDialogConstantsMessage facebookDialogConstants;

        [ProtoMember(16)]
        public Int32 extraMovesItemId;

        [ProtoMember(17)]
        public Int32 boostSlotsMaxCount;

		[ProtoMember(18)]
		public Int32 maxGiftsAcceptedPerDay;

		[ProtoMember(19)]
		public Int32 newsRefreshInterval;

		[ProtoMember(20)]
		public Int32 groupDataRefreshInterval;

        [ProtoMember(21)]
        public IntToStringDictionaryMessage bigText;

        [ProtoMember(22)]
        public Boolean disableFBInvites;
        
        [ProtoMember(23)]
        public String saleProductId;
        
        [ProtoMember(24)]
        public Int32 saleDialogCooldown; //seconds
        
        [ProtoMember(25)]
        public Int32 minPackageDownloadLevel;

        [ProtoMember(26)]
        public List<String> loadingScreenImages;

		[ProtoMember(27)]
		public Boolean disableUpsellFBIncentivization;

        [ProtoMember(28)]
        public Int32 minLevelForQuests;

        /// <summary>
        /// The Obsolete attribute only makes the compiler warn where the field is used; tag 29
        /// still decodes into this field.
        /// </summary>
        [ProtoMember(29), Obsolete("Moved to SharedConstantsMessage")]
        public Int32 minLevelForReplayKit;
		
		[ProtoMember(30)]
		public Int32 fireworkPadRocketsCount;

        [ProtoMember(31)]
        public List<Int32> preAuthDialogTriggerLevels; 

        [ProtoMember(32)]
        public IntToFloatDictionaryMessage closeToWinRelativePercentRemaining;

        [ProtoMember(33)]
        public IntToIntDictionaryMessage closeToWinRelativeTypeRemaining;

        [ProtoMember(34)]
        public IntToIntDictionaryMessage closeToWinAbsoluteTotalRemaining;

        [ProtoMember(35)]
        public IntToIntDictionaryMessage closeToWinAbsoluteOriginalAmount;

        [ProtoMember(36)]
        public Int32 infiniteEnergyItemId;

        [ProtoMember(37)]
        public Boolean localNotificationTrackingEnabled;

        [ProtoMember(38)]
        public Boolean useOutOfEnergyPromotion;

        [ProtoMember(39)]
        public Boolean outOfEnergyPromotionOnMap;

		[ProtoMember(40)]
		public Boolean endGameBundlesEnabled;

		[ProtoMember(41)]
		public Boolean outOfEnergyBundlePackDisplayEnabled;

	    [ProtoMember(42)]
	    public Int32 replayEventLevelCooldown;

        [ProtoMember(43)]
        public Int32 replayEventMinLevel;

        [ProtoMember(44)]
	    public Int32 replayEventLowestReplayLevel;

	    [ProtoMember(45)]
	    public Int32 replayEventNumberOfPreviousLevelsInForceAddWindow;

        [ProtoMember(46)]
	    public Int32 replayEventNumberOfLevelsToForceAdd;

        [ProtoMember(47)]
	    public Int32 replayEventMaxWindow;

        [ProtoMember(48)]
	    public Int32 replayEventMaxNumberOfReplayLevels;

        [ProtoMember(49)]
        public Single replayEventProportionOfEligibleLevels;

        [ProtoMember(50)]
	    public List<Int32> replayEventLevelBlacklist;

        [ProtoMember(51)]
        public Int32 replayEventWeek;

        [ProtoMember(52)]
	    public Int32 replayEventLevelCompleteCount;

        [ProtoMember(53)]
        public Int32 replayEventLevelFailureCount;

        [ProtoMember(54)]
	    public Int32 replayEventInitialTokenBonus;

        [ProtoMember(55)]
        public Single replayEventProbabilityOfNextLevelBeingReplayEventLevel;

        [ProtoMember(56)]
	    public Int32 nameChangePriceIncrement;

        [ProtoMember(57)]
	    public IntToStringDictionaryMessage itemIconMapping;

        [ProtoMember(58)]
        public Int32 replayEventTutorialPopupLimitTime;

        [ProtoMember(59)]
        public Boolean eventsEnabled;

        [ProtoMember(60)]
        public Int32 kingOfTheHillWorldMapTutorialId;

        [ProtoMember(61)]
        public Int32 kingOfTheHillSpecialWorldTutorialId;

        [ProtoMember(62)]
        public Int32 maxLevelForLiveReplayKit;

        [ProtoMember(63)]
        public Int32 minLevelForLiveReplayKit;

        [ProtoMember(64)]
        public Int32 kingOfTheHillButtonTapRejectBuffer;

        [ProtoMember(65)]
        public Int32 boostFireworkBarrageMissileCount;

        [ProtoMember(66)]
        public Int32 boostFireworkBarrageMissilesInVolley;

        [ProtoMember(67)]
        public Single boostFireworkBarrageFireDelay;

        [ProtoMember(68)]
        public Single boostFireworkBarrageSpeedMultiplier;

		[ProtoMember(69)]
		public GrantsItemForIapMessage grantsIapItemMapping;

		[ProtoMember(70)]
		public String kingOfTheHillEventRewardEndCharacterImageName;

        [ProtoMember(75)]
        public IntToIntDictionaryMessage extraMovesPriceSchedule;

        [ProtoMember(80)]
        public Boolean globalEventExitConfirmationDoNotShowAgainButtonEnabled;

        [ProtoMember(81)]
        public Int64 globalEventUseBMKFormatPointThreshold;

        [ProtoMember(82)]
        public Int32 numSlotsPerFrameForFindingSuggestedTiles;

        [ProtoMember(83)]
        public Boolean useGlobalEventLevelBeatenCap;

        [ProtoMember(84)]
        public Int32 globalEventLevelBeatenCap;

        [ProtoMember(85)]
        public Int32 noAdsPurchaseReminderDuration;

        [ProtoMember(86)]
        public Int32 noAdsPurchaseReminderCapPerDay;

        public SharedConstantsMessage SharedConstants
        {
            get { return sharedConstants; }
        }
    }
}
namespace Belsavel.Game
{
    /// <summary>
    /// Thin wrapper around a TilePrimaryPropertyMessage with value equality, which lets tiles act
    /// as dictionary keys, as the tileAttributes map in AppLevelMessage does.
    /// </summary>
    [ProtoContract]
    public class AppTileMessage : ProtobufMessage
    {
        public AppTileMessage()
        {
            // Allocating primary here lets Equals and GetHashCode, which both dereference it, work
            // on a newly built tile.
            primary = new TilePrimaryPropertyMessage();
        }

        public AppTileMessage(AppTileMessage other) : this()
        {
            // A null source keeps the default primary from this(). Otherwise primary is rebuilt
            // through its own copy constructor, so the copy and the source do not hold the same
            // primary object.
            if (other != null) primary = new TilePrimaryPropertyMessage(other.primary);
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null) return false;
            // If parameter cannot be cast to AppTileMessage return false.
            AppTileMessage tile = obj as AppTileMessage;
            // The as-cast yields null for other types, and the cast to Object makes this a plain
            // reference null test that no operator overload can change.
            if ((Object)tile == null) return false;
            
            // Return true if the fields match:
            if (!primary.Equals(tile.primary)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starting from 0, the single step gives 0*397 ^ h = h, so a tile hashes exactly
                // like its primary. Changing primary while the tile is used as a dictionary key
                // changes its hash, and lookups will then miss it.
                Int32 hash = 0;
                // ReSharper disable NonReadonlyMemberInGetHashCode
                hash = (hash * 397) ^ primary.GetHashCode();
                // ReSharper restore NonReadonlyMemberInGetHashCode
                return hash;
            }
        }

        [ProtoMember(1)]
        public TilePrimaryPropertyMessage primary;
    }
}
namespace Belsavel.Game
{
    /// <summary>
    /// A board slot: a TileSlotMessage with x, y and a tile, plus a type code, several flags and a
    /// properties message. Equality and hashing cover every serialized field.
    /// </summary>
    [ProtoContract]
    public class AppTileSlotMessage : ProtobufMessage, ITileSlotMessage
	{
        public AppTileSlotMessage()
        {
            // Both sub-messages are allocated so that Equals, GetHashCode and the copy constructor
            // can dereference them on a new slot.
            tileSlot = new TileSlotMessage();
            properties = new TileSlotPropertiesMessage();
        }

        public AppTileSlotMessage(AppTileSlotMessage other) : this()
        {
            // other must be non-null, as must its tileSlot and properties. The slot's x, y and
            // tile are copied one by one into the tileSlot created by this() rather than sharing
            // other's TileSlotMessage.
            tileSlot.x = other.tileSlot.x;
            tileSlot.y = other.tileSlot.y;
            type = other.type;
            dontFill = other.dontFill;
            // The tile is held under a base type and cast to AppTileMessage, so any other tile
            // type throws InvalidCastException. A null source tile reaches the AppTileMessage copy
            // constructor as null and produces a tile with a default primary.
            tileSlot.tile = new AppTileMessage((AppTileMessage)other.tileSlot.tile);
            properties = new TileSlotPropertiesMessage(other.properties);
            noBossToss = other.noBossToss;
	        deprioritizeFirework = other.deprioritizeFirework;
            noSplitter = other.noSplitter;
        }

	    public TileSlotMessage TileSlot
	    {
	        get { return tileSlot; }
	    }

        /// <summary>
        /// Compares all seven members, with tileSlot and properties compared through their own
        /// Equals methods.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null) return false;
            // If parameter cannot be cast to AppTileSlotMessage return false.
            AppTileSlotMessage slot = obj as AppTileSlotMessage;
            if ((Object)slot == null) return false;
            
            // Return true if the fields match:
            if (!tileSlot.Equals(slot.tileSlot)) return false;
            if (type != slot.type) return false;
            if (dontFill != slot.dontFill) return false;
            if (!properties.Equals(slot.properties)) return false;
            if (noBossToss != slot.noBossToss) return false;
            if (deprioritizeFirework != slot.deprioritizeFirework) return false;
            if (noSplitter != slot.noSplitter) return false;

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies by 397 and xors in the next field, and the bools become 0
                // or 1. For example, with a tileSlot hash of 0, type 2 and dontFill true: 0 gives
                // 2, then 2*397 = 794, and 794 ^ 1 = 795. Every field checked in Equals is folded
                // in, so equal slots hash alike as long as the nested hashes agree with their
                // Equals.
                Int32 hash = 0;
                // ReSharper disable NonReadonlyMemberInGetHashCode
                hash = (hash * 397) ^ tileSlot.GetHashCode();
                hash = (hash * 397) ^ type;
                hash = (hash * 397) ^ Convert.ToInt32(dontFill);
                hash = (hash * 397) ^ properties.GetHashCode();
                hash = (hash * 397) ^ Convert.ToInt32(noBossToss);
                hash = (hash * 397) ^ Convert.ToInt32(deprioritizeFirework);
                hash = (hash * 397) ^ Convert.ToInt32(noSplitter);
                // ReSharper restore NonReadonlyMemberInGetHashCode
                return hash;
            }
        }

        [ProtoMember(1)]
        public TileSlotMessage tileSlot;

        [ProtoMember(2)]
        public Int32 type;

        // If enabled will not fill unless unpacked
        [ProtoMember(3)]
        public Boolean dontFill;

        [ProtoMember(4)]
        public TileSlotPropertiesMessage properties;

        [ProtoMember(5)]
        public Boolean noBossToss;

		[ProtoMember(6)]
		public Boolean deprioritizeFirework;

        [ProtoMember(7)]
        public Boolean noSplitter;

	}
}
namespace Belsavel.Game
{
    /// <summary>
    /// Extends a base ItemMessage with a bonus type and amount, a cost, a favor cost and a
    /// description. There is no constructor, so baseItem is null until it is assigned or read.
    /// </summary>
    [ProtoContract, Serializable]
    public class AppItemMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public ItemMessage baseItem;

        [ProtoMember(2)]
        public BonusType bonusType;

        [ProtoMember(3)]
        public Single bonusAmount;

        [ProtoMember(4)]
        public Int32 cost;

        [ProtoMember(5)]
        public Int32 favorCost;

        [ProtoMember(6)]
        public String description;
    }
}
namespace Belsavel.Game
{
	/// <summary>
	/// One criterion, represented as a String to Int32 dictionary.
	/// </summary>
	[ProtoContractTemplate, Serializable]
	public class AppLevelDataEndGameBundleCriterionMessage : ProtobufDictionary<String, Int32>
	{
	}
}
namespace Belsavel.Game
{
	/// <summary>
	/// List of criterion dictionaries; the empty constructor leaves entries null.
	/// </summary>
	[ProtoContract, Serializable]
	public class AppLevelDataEndGameBundleCriteriaMessage : ProtobufMessage
	{
		public AppLevelDataEndGameBundleCriteriaMessage()
		{
		}

		[ProtoMember(1)]
		public List<AppLevelDataEndGameBundleCriterionMessage> entries;
	}
}
namespace Belsavel.Game
{
	/// <summary>
	/// Maps an Int32 key to a criteria list, and is stored in AppLevelDataMessage.endGameBundles.
	/// </summary>
	[ProtoContractTemplate, Serializable]
	public class AppLevelDataEndGameBundlesMessage : ProtobufDictionary<Int32, AppLevelDataEndGameBundleCriteriaMessage>
	{
	}
}
namespace Belsavel.Game
{
	/// <summary>
	/// Combines the core LevelDataMessage with app-side level data: tutorial step names, pre-game
	/// and in-game item ids, an upsell item, a revision with raw level bytes, end-game bundles and
	/// a display type. The default constructor allocates the core message, the lists and the bundle
	/// map, but not appLevel or inGameTutorial.
	/// </summary>
	[ProtoContract, Serializable]
	public class AppLevelDataMessage : ProtobufMessage, ILevelDataMessage
	{
        public AppLevelDataMessage()
        {
            levelData = new LevelDataMessage();
            inGameTutorialStepNames = new List<String>();
            preGameItemIds = new List<Int32>();
            inGameItemIds = new List<Int32>();
            endGameBundles = new AppLevelDataEndGameBundlesMessage();
        }

        public AppLevelDataMessage(AppLevelDataMessage other)
        {
        	// This constructor does not chain to this(), and it copies each list from other's, so
        	// other's levelData and all three lists must be non-null; a null list makes the List
        	// constructor throw ArgumentNullException.
        	levelData = new LevelDataMessage(other.levelData);
            inGameTutorialPrefabName = other.inGameTutorialPrefabName;
            inGameTutorialStepNames = new List<String>(other.inGameTutorialStepNames);
            preGameItemIds = new List<Int32>(other.preGameItemIds);
            inGameItemIds = new List<Int32>(other.inGameItemIds);
            endGameUpsellItemId = other.endGameUpsellItemId;
            appLevelRevision = other.appLevelRevision;
            // The raw bytes and the bundle map are assigned by reference, so both instances share
            // one array and one dictionary and a change through either is seen by both. The lists
            // above are new lists.
            appLevelRawMessage = other.appLevelRawMessage;
            endGameBundles = other.endGameBundles;
            displayLevelType = other.displayLevelType;
        }

        public LevelDataMessage LevelData
        {
            get { return levelData; }
        }

		[ProtoMember(1)]
		public LevelDataMessage levelData;

        [ProtoMember(2)]
        public AppLevelMessage appLevel;
        
        [ProtoMember(3)]
        public String inGameTutorialPrefabName; // obsolete, use the steps instead...
        
        [ProtoMember(4)]
        public List<String> inGameTutorialStepNames;
        
        [ProtoMember(5)]
        public List<Int32> preGameItemIds;
        
        [ProtoMember(6)]
        public List<Int32> inGameItemIds;
        
        [ProtoMember(7)]
        public Int32 endGameUpsellItemId;
        
        [ProtoMember(8)]
        public TutorialMessage inGameTutorial;

        [ProtoMember(9)]
        public Int32 appLevelRevision;

        [ProtoMember(10)]
        public Byte[] appLevelRawMessage;

		[ProtoMember(11)]
		public AppLevelDataEndGameBundlesMessage endGameBundles;

        [ProtoMember(12)]
        public Int32 displayLevelType;
	}
}
namespace Belsavel.Game
{
    /// <summary>
    /// Wraps a LevelProgressMessage; the constructor allocates it so that LevelProgress is non-null
    /// on a new instance.
    /// </summary>
    [ProtoContract, Serializable]
    public class AppLevelProgressMessage : ProtobufMessage, ILevelProgressMessage
    {
        public AppLevelProgressMessage()
        {
            levelProgress = new LevelProgressMessage();
        }

        public LevelProgressMessage LevelProgress
        {
            get { return levelProgress; }
        }

        [ProtoMember(1)]
        public LevelProgressMessage levelProgress;
    }
}
namespace Belsavel.Game
{
    /// <summary>
    /// Full level layout: editor data, goal, resource and match settings, target scores, tile
    /// attributes keyed by tile, slots, conveyor belts, chain locks and splitter attributes. The
    /// constructor allocates every container and sub-message except goal, which stays null until it
    /// is set.
    /// </summary>
    [ProtoContract, Serializable]
    public class AppLevelMessage : ProtobufMessage
    {
        public AppLevelMessage()
        {
            editorLevelMessage = new EditorLevelMessage();
            targetScores = new List<Int32>();
            tileAttributes = new TileAttributeDictionaryMessage();
            slots = new List<AppTileSlotMessage>();
            conveyorBelts = new List<ConveyorBeltMessage>();
            chainLocks = new List<ChainLockMessage>();
            splitterAttributes = new SplitterAttributeMessage();
        }

        /// <summary>
        /// Deep copy: this() creates empty containers first, then each element is rebuilt through
        /// its own copy constructor, so the copy shares no element objects with the source.
        /// </summary>
        public AppLevelMessage(AppLevelMessage other) : this()
        {
            editorLevelMessage = new EditorLevelMessage(other.editorLevelMessage);
            goal = new LevelGoalMessage(other.goal);
            resourceAmount = other.resourceAmount;
            minMatches = other.minMatches;

            // A null source list leaves the empty list from this(), so the copy never holds null
            // here. The other collections are read without a null check, so the source's
            // tileAttributes, slots, conveyorBelts and chainLocks must be non-null.
            if (other.targetScores != null) targetScores = new List<Int32>(other.targetScores);
            // Keys are rebuilt as new AppTileMessage objects. Because tiles compare by content, a
            // lookup with any equal tile still finds the copied entry.
            foreach (KeyValuePair<AppTileMessage, TileAttributeMessage> kvp in other.tileAttributes.data)
                tileAttributes.data.Add(new AppTileMessage(kvp.Key), new TileAttributeMessage(kvp.Value));
            foreach (AppTileSlotMessage ts in other.slots) slots.Add(new AppTileSlotMessage(ts));
            foreach (ConveyorBeltMessage cb in other.conveyorBelts) conveyorBelts.Add(new ConveyorBeltMessage(cb));

            foreach (ChainLockMessage cl in other.chainLocks) chainLocks.Add(new ChainLockMessage(cl));

            splitterAttributes = new SplitterAttributeMessage(other.splitterAttributes);
        }

        /// <summary>
        /// Returns the goal's own dictionary, not a copy, for Recipe, Drop and Glass levels, so
        /// changes made by the caller alter the goal. Any other level type, Boss included, returns
        /// null. goal must be set first; on a default-built message this throws
        /// NullReferenceException.
        /// </summary>
        public Dictionary<RecipeAmountMessage,Int32> RecipeAmounts()
        {
        	Dictionary<RecipeAmountMessage, Int32> amounts = null;
        	switch (goal.levelType)
        	{
				case LevelType.Recipe:
                    amounts = goal.recipe.tileAmounts.data;
                    break;
        		case LevelType.Drop:
                    amounts = goal.drop.amounts.data;
                    break;
        		case LevelType.Glass:
                    amounts = goal.glass.amounts.data;
                    break;
        	}
        	return amounts;
        }

        /// <summary>
        /// Returns a live key view of the same dictionaries for Recipe, Drop and Glass,
        /// boss.amounts directly for Boss, and null otherwise. For a Boss level, RecipeAmounts
        /// gives null while this method gives a collection.
        /// </summary>
        public ICollection<RecipeAmountMessage> RecipeMessages()
        {
        	switch (goal.levelType)
        	{
				case LevelType.Recipe:
					return goal.recipe.tileAmounts.data.Keys;
				case LevelType.Drop:
					return goal.drop.amounts.data.Keys;
				case LevelType.Glass:
					return goal.glass.amounts.data.Keys;
				case LevelType.Boss:
					return goal.boss.amounts;
			}
			return null;
		}

        [ProtoMember(1)]
        public EditorLevelMessage editorLevelMessage;
        
        [ProtoMember(2)]
        public LevelGoalMessage goal;
        
        [Obsolete("Use LevelResourceAmountList")]
        [ProtoMember(3)]
        public Int32 resourceAmount;
        
        [ProtoMember(4)]
        public Int32 minMatches;
        
        [ProtoMember(5)]
        public List<Int32> targetScores;

        [ProtoMember(6)]
        public TileAttributeDictionaryMessage tileAttributes;
        
        [ProtoMember(7)]
        public List<AppTileSlotMessage> slots;
        
        [ProtoMember(8)]
        public List<ConveyorBeltMessage> conveyorBelts;
        
        [ProtoMember(9)]
        public List<ChainLockMessage> chainLocks;

        /// <summary>
        /// Tag 10 is unused in this message, so splitterAttributes follows chainLocks at 11.
        /// </summary>
        [ProtoMember(11)]
        public SplitterAttributeMessage splitterAttributes;

    }
}
namespace Belsavel.Game
{
    /// <summary>
    /// Chain lock at grid position x, y with a region, a color and a count, compared by value
    /// across all five ints.
    /// </summary>
    [ProtoContract, Serializable]
    public class ChainLockMessage : ProtobufMessage
    {
        public ChainLockMessage()
        {
        }

        /// <summary>
        /// other must be non-null; all five fields are ints, so this member-wise copy is complete.
        /// </summary>
        public ChainLockMessage(ChainLockMessage other)
        {
            x = other.x;
            y = other.y;
            region = other.region;
            color = other.color;
            count = other.count;
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null) return false;
            // If parameter cannot be cast to ChainLockMessage return false.
            ChainLockMessage chain = obj as ChainLockMessage;
            if ((Object)chain == null) return false;

            // Return true if the fields match:
            if (x != chain.x) return false;
            if (y != chain.y) return false;
            if (region != chain.region) return false;
            if (color != chain.color) return false;
            if (count != chain.count) return false;

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Example with x=1, y=2 and the rest 0: 0 gives 1, then 1*397 = 397 and 397 ^ 2 =
                // 399, then 399*397 = 158403. The unchecked block lets later products wrap around
                // instead of throwing when a build checks arithmetic.
                Int32 hash = 0;
                // ReSharper disable NonReadonlyMemberInGetHashCode
                hash = (hash * 397) ^ x;
                hash = (hash * 397) ^ y;
                hash = (hash * 397) ^ region;
                hash = (hash * 397) ^ color;
                hash = (hash * 397) ^ count;
                // ReSharper restore NonReadonlyMemberInGetHashCode
                return hash;
            }
        }

        [ProtoMember(1)]
        public Int32 x;

        [ProtoMember(2)]
        public Int32 y;

        [ProtoMember(3)]
        public Int32 region;

        [ProtoMember(4)]
        public Int32 color;

        [ProtoMember(5)]
        public Int32 count;

    }
}
