/*
 * Round-trips the game's other message families through protobuf bytes and checks that their
 * fields, nested lists and wrapper dictionaries come back: tutorials, app constants, change
 * events, display notices, limited-time events, items, user info, world-map vignettes and the
 * social platform message. Empty core messages set on a field are expected to read back as
 * present, and the interface properties that expose them are checked for non-null. The last test
 * fixes the exact texture names that three property messages build.
 */
using System.Collections.Generic;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.DisplayNotice;
using Belsavel.Game.Items;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents.DisplayNotice;
using Belsavel.Items;
using Belsavel.Puzzle;
using Xunit;

namespace Belsavel.Game.Tests
{
    public class MessageTests
    {
        [Fact]
        public void TutorialsComeBackWithStepsActionsAndComponents()
        {
            // One step with a swap action, one highlighted slot and three components, two of them
            // Dialog.
            TutorialStepMessage step = new TutorialStepMessage { delay = 1.5f, grayOutBoard = true };
            step.action.actionType = 1;
            step.action.swap = new TutorialActionSwapMessage { slot1X = 1, slot2Y = 4 };
            step.slotsToHighlight.Add(new TileSlotMessage { x = 2, y = 3 });
            step.components.Add(TutorialComponentType.Dialog, new TutorialComponentDialogMessage { text = "Swap!" });
            step.components.Add(TutorialComponentType.Arrow, new TutorialComponentArrowMessage { portraitDirection = 2 });
            // A second Dialog for a type already added: the read step keeps Dialog in first place,
            // before Arrow, but with the later text Again.
            step.components.Add(TutorialComponentType.Dialog, new TutorialComponentDialogMessage { text = "Again" });
            TutorialMessage tutorial = new TutorialMessage { seed = 42, disablePauseButton = true };
            tutorial.steps.Add(step);
            TutorialDictionaryMessage tutorials = new TutorialDictionaryMessage();
            // The tutorial sits under key 3 and is read back through the dictionary message's
            // TutorialDictionary property.
            tutorials.data.Add(3, tutorial);

            TutorialMessage read = Wire.RoundTrip(tutorials).TutorialDictionary.data[3];

            Assert.Equal(42, read.seed);
            Assert.True(read.disablePauseButton);
            TutorialStepMessage readStep = Assert.Single(read.steps);
            Assert.Equal(4, readStep.action.swap.slot2Y);
            // Slots compare by x, y and tile; both tiles are null here, so the fresh slot (2, 3)
            // equals the one read back.
            Assert.Equal(new TileSlotMessage { x = 2, y = 3 }, Assert.Single(readStep.slotsToHighlight));
            Assert.Equal(new[] { TutorialComponentType.Dialog, TutorialComponentType.Arrow }, readStep.components.types);
            // Components is indexed by type, one component per type; the cast picks the concrete
            // component class.
            Assert.Equal("Again", ((TutorialComponentDialogMessage)readStep.components.Components[TutorialComponentType.Dialog]).text);
            Assert.Equal(2, ((TutorialComponentArrowMessage)readStep.components.Components[TutorialComponentType.Arrow]).portraitDirection);
        }

        [Fact]
        public void AppConstantsComeBackWithTheirDictionaries()
        {
            AppConstantsMessage constants = new AppConstantsMessage { energyIncrement = 5, noAdsPurchaseReminderCapPerDay = 2 };
            // Each dictionary field is its own wrapper message holding a data dictionary, with
            // int, string or float values.
            constants.tilePrefabs = new TileToPrefabMapMessage { fireworkTile = "firework", normalTiles = new IntToStringDictionaryMessage() };
            constants.tilePrefabs.normalTiles.data.Add(1, "red");
            constants.scores = new IntToIntDictionaryMessage();
            constants.scores.data.Add(1, 100);
            constants.qualityTieredAssets = new StringToStringDictionaryMessage();
            constants.qualityTieredAssets.data.Add("low", "atlas_low");
            constants.closeToWinRelativePercentRemaining = new IntToFloatDictionaryMessage();
            constants.closeToWinRelativePercentRemaining.data.Add(2, 0.1f);
            constants.localNotifications = new List<LocalNotificationMessage>
            {
                new LocalNotificationMessage { notificationType = LocalNotificationType.Lapsed, texts = new List<string> { "Come back" } },
            };
            constants.localNotificationConstants = new LocalNotificationConstantsMessage { sendingWindowEndTime = 22 };
            constants.facebookDialogConstants = new FacebookDialogConstantsMessage { maxInboxMessages = 50 };
            // An empty SharedConstantsMessage is set so the read can check it comes back as
            // present through ISharedConstants.
            constants.sharedConstants = new SharedConstantsMessage();

            AppConstantsMessage read = Wire.RoundTrip(constants);

            Assert.Equal(5, read.energyIncrement);
            Assert.Equal(2, read.noAdsPurchaseReminderCapPerDay);
            Assert.Equal("firework", read.tilePrefabs.fireworkTile);
            Assert.Equal("red", read.tilePrefabs.normalTiles.data[1]);
            Assert.Equal(100, read.scores.data[1]);
            Assert.Equal("atlas_low", read.qualityTieredAssets.data["low"]);
            Assert.Equal(0.1f, read.closeToWinRelativePercentRemaining.data[2]);
            // Single twice: one notification whose texts list holds one string.
            Assert.Equal("Come back", Assert.Single(Assert.Single(read.localNotifications).texts));
            Assert.Equal(22, read.localNotificationConstants.sendingWindowEndTime);
            Assert.Equal(50, read.facebookDialogConstants.maxInboxMessages);
            Assert.NotNull(((ISharedConstants)read).SharedConstants);
        }

        [Fact]
        public void ChangeEventsComeBackWithTheirChangeEventMessage()
        {
            // globalEventRewardedPoints is 1L << 40 = 1099511627776, beyond the Int32 range, so it
            // checks that a 64-bit field survives.
            FinishLevelChangeEventMessage finish = Wire.RoundTrip(new FinishLevelChangeEventMessage { levelNumber = 9, stars = 3, goalProgress = "3/3", globalEventRewardedPoints = 1L << 40, allItemsUsed = new List<int> { 4 } });
            Assert.Equal(9, finish.levelNumber);
            Assert.Equal(3, finish.stars);
            Assert.Equal("3/3", finish.goalProgress);
            Assert.Equal(1L << 40, finish.globalEventRewardedPoints);
            Assert.Equal(new[] { 4 }, finish.allItemsUsed);
            // Each of these one-line round trips checks one field of a smaller change event.
            Assert.Equal(12, Wire.RoundTrip(new StartLevelChangeEventMessage { levelNumber = 12 }).levelNumber);
            Assert.Equal(6, Wire.RoundTrip(new AppUseItemChangeEventMessage { itemId = 3, levelId = 6 }).levelId);
            Assert.Equal(8, Wire.RoundTrip(new AppBuyItemChangeEventMessage { quantity = 2, endGameBundleId = 8 }).endGameBundleId);
            // The declined event is built empty, yet both are expected to expose a
            // ChangeEventMessage after reading; IsType fails on null.
            IChangeEvent[] events = { finish, Wire.RoundTrip(new DeclinedFBConnectChangeEventMessage()) };
            foreach (IChangeEvent changeEvent in events)
                Assert.IsType<ChangeEventMessage>(changeEvent.ChangeEventMessage);
        }

        [Fact]
        public void DisplayNoticesComeBackAndNameTheirControllers()
        {
            // Only the IAP notice gets an explicit DisplayNoticeMessage; the threshold notice
            // carries an empty rewards message and the end notice only texts.
            INoticeMessage iap = Wire.RoundTrip(new GrantsItemForIapNoticeMessage { displayNotice = new DisplayNoticeMessage(), displayItemId = 5, headerText = "Thanks" });
            GlobalEventThresholdRewardNoticeMessage threshold = Wire.RoundTrip(new GlobalEventThresholdRewardNoticeMessage { prizeNumber = 2, presentImmediate = true, rewards = new ItemQuantityListMessage() });
            GlobalEventEventEndRewardNoticeMessage end = Wire.RoundTrip(new GlobalEventEventEndRewardNoticeMessage { bodyText = "Well done", imageName = "chest" });

            Assert.Equal(5, ((GrantsItemForIapNoticeMessage)iap).displayItemId);
            Assert.NotNull(iap.DisplayNotice);
            Assert.Equal(2, threshold.prizeNumber);
            Assert.NotNull(threshold.rewards);
            Assert.Equal("chest", end.imageName);
            // Each notice type names a fixed view controller by full namespace and class, and the
            // strings must match exactly.
            Assert.Equal("Belsavel.Game.GrantsItemForIapViewController", iap.ControllerNamespaceAndClassName);
            Assert.Equal("Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventUnlockChestRewardViewController", ((INoticeMessage)threshold).ControllerNamespaceAndClassName);
            Assert.Equal("Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventEndCollectRewardDialogViewController", ((INoticeMessage)end).ControllerNamespaceAndClassName);
        }

        [Fact]
        public void LimitedTimeEventsComeBackWithTheirTasks()
        {
            SpecialWorldEventMessage specialEvent = new SpecialWorldEventMessage { favorRewards = 3, globalEventMotdCommunityImage = "community" };
            specialEvent.tasks = new List<AppLimitedTimeEventTaskMessage>
            {
                new AppLimitedTimeEventTaskMessage { regionId = 4, packageName = "spring", blackListedLevelIds = new[] { 10, 11 } },
            };
            AppLimitedTimeEventListMessage events = new AppLimitedTimeEventListMessage();
            events.items.Add(specialEvent);

            // The list's items read back as SpecialWorldEventMessage, keeping favorRewards and the
            // nested task list.
            SpecialWorldEventMessage read = Assert.Single(Wire.RoundTrip(events).items);

            Assert.Equal(3, read.favorRewards);
            Assert.Equal("community", read.globalEventMotdCommunityImage);
            AppLimitedTimeEventTaskMessage task = Assert.Single(read.tasks);
            Assert.Equal("spring", task.packageName);
            // The blacklist is an int array and must come back with both ids in order.
            Assert.Equal(new[] { 10, 11 }, task.blackListedLevelIds);
        }

        [Fact]
        public void ItemsUserInfoVignettesAndSocialPlatformComeBack()
        {
            AppItemListMessage items = new AppItemListMessage();
            // The item wraps an empty core ItemMessage; bonus type, amount and description are the
            // app's own fields.
            items.items.Add(new AppItemMessage { baseItem = new ItemMessage(), bonusType = BonusType.BonusTypeExtraMoves, bonusAmount = 5f, description = "Five more" });
            AppItemMessage item = Assert.Single(Wire.RoundTrip(items).items);
            Assert.Equal(BonusType.BonusTypeExtraMoves, item.bonusType);
            Assert.Equal("Five more", item.description);

            // User info keeps its decline count and both wrapped core messages, each checked
            // through its interface.
            AppUserInfoMessage user = Wire.RoundTrip(new AppUserInfoMessage { userInfo = new UserInfoMessage(), puzzleUserInfo = new PuzzleUserInfoMessage(), numberOfTimesDeclinedFBConnect = 2 });
            Assert.Equal(2, user.numberOfTimesDeclinedFBConnect);
            Assert.NotNull(((IUserInfoMessage)user).UserInfo);
            Assert.NotNull(((IPuzzleUserInfoMessage)user).PuzzleUserInfo);

            // Vignettes are keyed by level id, here 20, each with animation names and a list of
            // timed scripts.
            WorldMapVignetteDictionaryMessage vignettes = new WorldMapVignetteDictionaryMessage();
            WorldMapVignetteMessage vignette = new WorldMapVignetteMessage { levelId = 20 };
            vignette.animationNames.Add("wave");
            vignette.scripts = new List<WorldMapVignetteScriptMessage> { new WorldMapVignetteScriptMessage { delay = 0.5f, script = "hello" } };
            vignettes.data.Add(20, vignette);
            WorldMapVignetteMessage readVignette = Wire.RoundTrip(vignettes).data[20];
            Assert.Equal("wave", Assert.Single(readVignette.animationNames));
            Assert.Equal("hello", Assert.Single(readVignette.scripts).script);

            // Achievement ids reuse the int-to-string wrapper from the constants test, keyed by
            // level 10.
            SocialPlatformMessage social = new SocialPlatformMessage { leaderboardId = "main", levelAchievementIds = new IntToStringDictionaryMessage() };
            social.levelAchievementIds.data.Add(10, "ach10");
            SocialPlatformMessage readSocial = Wire.RoundTrip(social);
            Assert.Equal("main", readSocial.leaderboardId);
            Assert.Equal("ach10", readSocial.levelAchievementIds.data[10]);
        }

        [Fact]
        public void BossTossImagesAreNamedFromTheirProperties()
        {
            // The names are built from each message's properties: splitter value 3 gives
            // splitter_3, layer 2 gives spreadable_plus2, and a trapped message made with no
            // arguments gives trapped0.
            Assert.Equal("splitter_3_texture.png", new TilePrimaryPropertySplitterMessage(3).BossTossImage());
            Assert.Equal("trapped0_texture.png", new TileSlotPropertyTrappedMessage().BossTossImage());
            Assert.Equal("spreadable_plus2_texture.png", new TilePrimaryPropertySpreadablePlusMessage { layer = 2 }.BossTossImage());
        }
    }
}
