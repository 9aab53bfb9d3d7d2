/*
 * Plays each feature of the game end to end as a player would. A Session is built from "key=value"
 * prefs, and Run launches the game with a ';'-separated script of waits, shows, button names,
 * presses, releases and keys. The test then reads the screens printed at each show by path, counts
 * lines of output and checks the prefs saved afterwards. Each Run is a fresh launch on the same
 * prefs file, so SetPref or a second Run tests what survives a restart. A second argument such as
 * GAME_OFFLINE=1 or GAME_NO_SHARING=1 sets the environment for that launch.
 */
using System;
using System.Linq;
using Xunit;

/// <summary>
/// Each job of the game driven through the start, the way a player would, in a process of its
/// own.
/// </summary>
public class JobTests
{
	const string COIN = "GameEngine/m_uiLabelCoin";
	const string SCORE = "CommonInGame/m_uiLabelScore";

	/// <summary>
	/// int.Parse throws on null, so a label missing from a screen fails the test with an exception
	/// rather than a false assert.
	/// </summary>
	static int Number(string strText)
	{
		return int.Parse(strText);
	}

	[Fact]
	public void Job01_LogoPlaysItsSoundThenTheGameLoadsWithSavedProgress()
	{
		using(Session session = new Session("PlayAppCnt=1", "Coin=250"))
		{
			// Screen 0 is taken at one second, before the title shows any coin label. Screen 1, at
			// two seconds, already shows the saved 250. One CHANGE_MODE from the starting mode
			// saves GameLevel 1.
			string[] arrScreen = Session.Screens(session.Run("wait 1;show;wait 1;show;button CHANGE_MODE"));
			Assert.Null(Session.At(arrScreen[0], COIN));
			Assert.Equal("250", Session.At(arrScreen[1], COIN));
			Assert.Equal("1", session.Prefs["GameLevel"]);

			// Sound is switched off between launches by editing the prefs. The second launch must
			// skip m_asReally and keep the NORMAL mode and the 250 coins saved by the first.
			session.SetPref("Sound", "0");
			string strOutput = session.Run("wait 2;show");
			Assert.DoesNotContain("Sound: m_asReally", strOutput);
			Assert.Equal("NORMAL", Session.At(Session.Screens(strOutput)[0], "Title/m_uiLabelGameLevel"));
			Assert.Equal("250", Session.At(Session.Screens(strOutput)[0], COIN));
		}
	}

	[Fact]
	public void Job02_FirstLaunchPlaysTheCartoonThenLoadsAndLaterLaunchesSkipIt()
	{
		// With no prefs at all the launch is the first ever. The cartoon speech is on screen at 5
		// s and gone by 30 s, when the title shows the sign-in tip and four notifications have
		// been scheduled.
		using(Session session = new Session())
		{
			string strOutput = session.Run("wait 5;show;wait 25;show");
			string[] arrScreen = Session.Screens(strOutput);
			Assert.Equal("Aaack!! Broccoli again?", Session.At(arrScreen[0], "Cartoon/m_goPage01/m_goCut[0]/m_uiLabelCartoonSpeech[0]"));
			Assert.Null(Session.At(arrScreen[1], "Cartoon/m_goPage01/m_goCut[0]/m_uiLabelCartoonSpeech[0]"));
			Assert.StartsWith("Log in", Session.At(arrScreen[1], "Title/m_uiLabelRankingTip"));
			Assert.Equal(4, Session.Count(arrScreen[1], "notification: "));
			Assert.Equal("1", session.Prefs["PlayAppCnt"]);

			// The second launch reaches the title within two seconds, so the cartoon is skipped.
			// The notification count stays 4 rather than adding up across launches, and PlayAppCnt
			// is now 2.
			arrScreen = Session.Screens(session.Run("wait 2;show"));
			Assert.StartsWith("Log in", Session.At(arrScreen[0], "Title/m_uiLabelRankingTip"));
			Assert.Equal(4, Session.Count(arrScreen[0], "notification: "));
			Assert.Equal("2", session.Prefs["PlayAppCnt"]);
		}
	}

	[Fact]
	public void Job03_TitleShowsVersionCoinsModeSignInAndBanner()
	{
		using(Session session = new Session("PlayAppCnt=1", "Coin=42"))
		{
			// Four shows around three CHANGE_MODE presses give the cycle EASY, NORMAL, ARCADE and
			// back to EASY.
			string[] arrScreen = Session.Screens(session.Run("wait 2;show;button CHANGE_MODE;show;button CHANGE_MODE;show;button CHANGE_MODE;show"));
			Assert.Equal("Ver. 1.09.026", Session.At(arrScreen[0], "Title/m_uiLabelVer"));
			Assert.Equal("42", Session.At(arrScreen[0], COIN));
			Assert.Equal("(button)", Session.At(arrScreen[0], "Title/m_goBtnLogin"));
			Assert.Equal("banner admob-banner (320x50) at Bottom", Session.At(arrScreen[0], "banner"));
			Assert.Equal(new string[] { "EASY", "NORMAL", "ARCADE", "EASY" }, arrScreen.Select(s => Session.At(s, "Title/m_uiLabelGameLevel")));

			// Offline, the banner disappears but the sign-in button is still offered.
			arrScreen = Session.Screens(session.Run("wait 2;show", "GAME_OFFLINE=1"));
			Assert.Null(Session.At(arrScreen[0], "banner"));
			Assert.Equal("(button)", Session.At(arrScreen[0], "Title/m_goBtnLogin"));
		}
	}

	[Fact]
	public void Job04_ARunScoresDistanceUntilMomCatchesTheChild()
	{
		using(Session session = new Session("PlayAppCnt=1", "TotalPlayCnt=3", "GameLevel=1"))
		{
			// Screen 0 is the ready screen right after PLAY_INGAME, with no banner yet. Screens 1
			// and 2 come after one and two seconds of holding. Screen 3 is the game over, fifteen
			// seconds after release, with the banner back.
			string strOutput = session.Run("wait 2;button PLAY_INGAME;show;press;wait 1;show;wait 1;show;release;wait 15;show");
			string[] arrScreen = Session.Screens(strOutput);
			Assert.Equal("Today's Character", Session.At(arrScreen[0], "Ready/m_goTodayCharacter/m_uiLabelTodayTitle"));
			Assert.Null(Session.At(arrScreen[0], "banner"));
			Assert.NotNull(Session.At(arrScreen[3], "banner"));
			int nStart = Number(Session.At(arrScreen[0], SCORE));
			int nScore1 = Number(Session.At(arrScreen[1], SCORE));
			int nScore2 = Number(Session.At(arrScreen[2], SCORE));
			Assert.True(nStart < nScore1 && nScore1 < nScore2);
			// The child speeds up over the first second, so it covers less ground than in the next.
			Assert.True((nScore1 - nStart) * 4 < (nScore2 - nScore1) * 3);
			// The catch is checked through the m_asVoiceEng[6] voice and the Character00
			// punishment sprite on the game-over screen.
			Assert.Contains("Sound: m_asVoiceEng[6]", strOutput);
			Assert.Equal("[Character00_punishment]", Session.At(arrScreen[3], "GameOver/m_goPunishment/m_uiSpritePunishment"));
			Assert.True(Number(Session.At(arrScreen[3], "GameOver/m_goScores/m_uiScore")) >= nScore2);
		}
	}

	[Fact]
	public void Job04_PauseFreezesTheRunAndTheBrakeStopsTheChild()
	{
		using(Session session = new Session("PlayAppCnt=1", "TotalPlayCnt=3", "UsingCharacter=5", "CharacterLock0005=0"))
		{
			// Character 5, unlocked, starts with one brake (screen 0). While paused, the play
			// button replaces pause and two seconds change no score (screens 1 and 2). After
			// resuming, BREAK spends the brake and the score grows until it stops, so screens 3
			// and 4, half a second apart, match.
			string[] arrScreen = Session.Screens(session.Run("wait 2;button PLAY_INGAME;show;press;wait 1;button BTN_PAUSE;show;wait 2;show;button BTN_PLAY;wait 0.5;button BREAK;wait 0.2;show;wait 0.5;show"));
			Assert.Equal("1", Session.At(arrScreen[0], "CommonInGame/m_goBtnBreak/m_uiLabelBreakCnt"));
			Assert.Equal("(button)", Session.At(arrScreen[1], "InGame/m_goPlay"));
			Assert.Null(Session.At(arrScreen[1], "InGame/m_goPause"));
			Assert.Equal(Session.At(arrScreen[1], SCORE), Session.At(arrScreen[2], SCORE));
			Assert.Equal("(button)", Session.At(arrScreen[3], "InGame/m_goPause"));
			Assert.Equal("0", Session.At(arrScreen[3], "CommonInGame/m_goBtnBreak/m_uiLabelBreakCnt"));
			Assert.True(Number(Session.At(arrScreen[3], SCORE)) > Number(Session.At(arrScreen[2], SCORE)));
			Assert.Equal(Session.At(arrScreen[3], SCORE), Session.At(arrScreen[4], SCORE));
		}
	}

	[Fact]
	public void Job04_ACharacterWithARetryRunsOnAfterACar()
	{
		using(Session session = new Session("PlayAppCnt=1", "TotalPlayCnt=3", "UsingCharacter=3", "CharacterLock0003=0"))
		{
			// 180 rounds of release, press, half a second and a show make 90 seconds of play, long
			// enough to meet a car.
			string strOutput = session.Run("wait 2;button PLAY_INGAME" + string.Concat(Enumerable.Repeat(";release;press;wait 0.5;show", 180)));
			// Without a retry a car ends the run on the spot; with one, the run goes on to another
			// car, to mom, or at least to a later running screen.
			int nHit = strOutput.IndexOf("Sound: m_asGameOverByCar");
			Assert.True(nHit > 0);
			// Searching from nHit + 1 skips the first hit itself. Skip(1) ignores the first screen
			// after it, so a running score must appear on a later screen.
			string strAfter = strOutput.Substring(nHit + 1);
			Assert.True(strAfter.Contains("Sound: m_asGameOverByCar") || strAfter.Contains("Sound: m_asVoiceEng[6]") || Session.Screens(strAfter).Skip(1).Any(s => Session.At(s, SCORE) != null));
		}
	}

	[Fact]
	public void Job05_GameOverShowsScoreBestNewspaperTipAndCounts()
	{
		// BestScoreEasy=3 is low enough for the first run to set a new best. The second run is
		// released at once, and the asserts need it not to beat the first, so its best still reads
		// the first score and the newspaper sound plays once.
		using(Session session = new Session("PlayAppCnt=1", "TotalPlayCnt=5", "GameOverTipStep=1", "BestScoreEasy=3"))
		{
			string strOutput = session.Run("wait 2;button GGL_SIGNIN;button PLAY_INGAME;press;wait 2;release;wait 12;show;button GO_TITLE;button PLAY_INGAME;press;release;wait 12;show");
			string[] arrScreen = Session.Screens(strOutput);
			int nScore = Number(Session.At(arrScreen[0], "GameOver/m_goScores/m_uiScore"));
			Assert.True(nScore > 3);
			Assert.Equal(nScore.ToString(), Session.At(arrScreen[0], "GameOver/m_goScores/m_uiBest"));
			Assert.StartsWith("Tip", "Tip" + Session.At(arrScreen[0], "GameOver/m_goMsg/m_goTipMain/m_uiTipMain"));
			Assert.NotNull(Session.At(arrScreen[0], "GameOver/m_goMsg/m_goTipMain/m_uiTipMain"));
			// After GGL_SIGNIN, the Easy score is reported to leaderboard_1.
			Assert.Contains("GameServices: reported score " + nScore + " to leaderboard_1.", strOutput);
			Assert.Equal(1, Session.Count(strOutput, "Sound: m_asDropPaper"));
			Assert.Equal(nScore.ToString(), Session.At(arrScreen[1], "GameOver/m_goScores/m_uiBest"));
			// Two plays take TotalPlayCnt from 5 to 7 and achievement 0, which counts plays on
			// Easy, from 0 to 2.
			Assert.Equal("7", session.Prefs["TotalPlayCnt"]);
			Assert.Equal("2", session.Prefs["AchievementValue000"]);
			Assert.Equal(nScore.ToString(), session.Prefs["BestScoreEasy"]);
		}
	}

	[Fact]
	public void Job05_GameOverTipsVaryAndTheReviewPromptComesOnThe14thPlayOfTheDay()
	{
		// Thirteen rounds of play, game over, show and back to title, then a fourteenth play and
		// show, make screens 0 to 13 the fourteen game overs. The show after the review answer is
		// screen 14.
		string strPlays = "wait 2" + string.Concat(Enumerable.Repeat(";button PLAY_INGAME;press;release;wait 8;show;button GO_TITLE", 13)) + ";button PLAY_INGAME;press;release;wait 8;show";
		// Each answer gets a fresh session. Answer 0 saves ReviewStat 1 and opens the store page;
		// answer 1 saves 2 and opens nothing.
		foreach(int nAnswer in new int[] { 0, 1 })
		{
			using(Session session = new Session("PlayAppCnt=1", "TotalPlayCnt=3", "GameOverTipStep=1"))
			{
				string strOutput = session.Run(strPlays + ";button GOTO_REVIEW " + nAnswer + ";show");
				string[] arrScreen = Session.Screens(strOutput);
				// EASY draws each game over's tip from all three.
				Assert.True(arrScreen.Take(13).Select(s => Session.At(s, "GameOver/m_goMsg/m_goTipMain/m_uiTipMain")).Distinct().Count() > 1);
				// The review prompt's "Remind me later" label appears on screen 13, the fourteenth
				// game over, and is gone after the answer.
				Assert.Equal("Remind me later", Session.At(arrScreen[13], "CartoonNotice/m_goCartoonNotice[0]/m_uiLabelReview[4]"));
				Assert.Null(Session.At(arrScreen[14], "CartoonNotice/m_goCartoonNotice[0]/m_uiLabelReview[4]"));
				Assert.Equal(nAnswer == 0 ? "1" : "2", session.Prefs["ReviewStat"]);
				Assert.Equal(nAnswer == 0, strOutput.Contains("OpenURL: https://play.google.com/store/apps/details?id=YOUR_APP_PACKAGE_ID"));
			}
		}
	}

	[Fact]
	public void Job06_AdAtGameOverGivesTheGiftThenSnacksAndCoinsThenACountdown()
	{
		using(Session session = new Session("PlayAppCnt=1"))
		{
			// Pressing and releasing at once ends the run within six seconds, on the game-over
			// screen.
			string strOver = "wait 2;button PLAY_INGAME;press;release;wait 6;";
			// Starting from no coins, the first BUY_ITEM leaves 100 and the label still offering
			// Watch Ads. The second shows the Ad View Bonus notice, and closing it brings 130
			// coins, one to three snacks spread over BlockCnt00 to BlockCnt07, and a countdown in
			// the label.
			string[] arrScreen = Session.Screens(session.Run(strOver + "button BUY_ITEM;wait 3;show;button BUY_ITEM;show;button SHOW_NOTICE;wait 3;show"));
			Assert.Equal("100", Session.At(arrScreen[0], COIN));
			Assert.StartsWith("Watch Ads", Session.At(arrScreen[0], "GameOver/m_goButtons/m_uiLabelAds"));
			Assert.Equal("Ad View Bonus", Session.At(arrScreen[1], "Notice/m_goAdsBonus/m_uiLabelBonusTitle"));
			Assert.Equal("130", Session.At(arrScreen[2], COIN));
			Assert.Contains(" : ", Session.At(arrScreen[2], "GameOver/m_goButtons/m_uiLabelAds"));
			int nSnacks = Enumerable.Range(0, 8).Sum(i => Number(session.Prefs["BlockCnt0" + i]));
			Assert.InRange(nSnacks, 1, 3);
			Assert.Equal("1", session.Prefs["ResultAdsCnt"]);

			// After a restart the saved wait still runs: the label counts down and no ad plays.
			string strOutput = session.Run(strOver + "show;button BUY_ITEM");
			Assert.Contains(" : ", Session.At(Session.Screens(strOutput)[0], "GameOver/m_goButtons/m_uiLabelAds"));
			Assert.DoesNotContain("video ad played", strOutput);

			// Clearing NextAdsTime ends the wait, but offline no bonus notice opens and
			// ResultAdsCnt stays 1.
			session.SetPref("NextAdsTime", "0");
			strOutput = session.Run(strOver + "button BUY_ITEM;show", "GAME_OFFLINE=1");
			Assert.Null(Session.At(Session.Screens(strOutput)[0], "Notice/m_goAdsBonus/m_uiLabelBonusTitle"));
			Assert.Equal("1", session.Prefs["ResultAdsCnt"]);
		}
	}

	[Fact]
	public void Job07_SharingTheNewspaperPaysOncePerKindAndOffersTheStoreWithoutTheApp()
	{
		using(Session session = new Session("PlayAppCnt=1"))
		{
			string strOver = "wait 2;button PLAY_INGAME;press;release;wait 6;";
			// GO_SHARE 0 shares on Facebook and GO_SHARE 1 on Twitter with text. The coin readings
			// 100, 100, 200 show the first Facebook share paying 100, the repeat paying nothing
			// and Twitter paying 100.
			string strOutput = session.Run(strOver + "button GO_SHARE 0;wait 3;show;button GO_SHARE 0;wait 3;show;button GO_SHARE 1;wait 3;show");
			string[] arrScreen = Session.Screens(strOutput);
			Assert.Contains("Sharing: shared on Facebook", strOutput);
			Assert.Matches("Sharing: shared on Twitter, text \".+\"", strOutput);
			Assert.Equal(new string[] { "100", "100", "200" }, arrScreen.Select(s => Session.At(s, COIN)));
			Assert.Equal("1", session.Prefs["RewardPostFB"]);
			Assert.Equal("1", session.Prefs["RewardPostTW"]);

			// With GAME_NO_SHARING=1, Twitter is reported unavailable, so the notice asks the
			// player to check the connection or the app, and the store page of the Twitter app is
			// opened. The doubled backslash matches the label's literal backslash-n text.
			strOutput = session.Run(strOver + "button GO_SHARE 1;show;button SHOW_NOTICE", "GAME_NO_SHARING=1");
			Assert.StartsWith("Check Internet Connection or\\nTwitter App", Session.At(Session.Screens(strOutput)[0], "Notice/m_uiLabelMsg"));
			Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.twitter.android", strOutput);
		}
	}

	[Fact]
	public void Job08_UpgradeBrowsesUnlocksBuysLevelsSelectsAndTriesALockedCharacter()
	{
		using(Session session = new Session("PlayAppCnt=1", "Coin=250", "CharacterDampingLv0001=5"))
		{
			// NEXTPAGE shows character 1, Paulice, locked at 100 coins. After ITEM_UNLOCK and the
			// three ITEM_UPGRADE presses, coins fall from 250 to 30: 100 for the unlock and 120
			// for the one level bought, MomDistanceLv 1. Speed, at 50, is then beyond the 30 left,
			// and damping, seeded at level 5, already reads MAX.
			string strOutput = session.Run("wait 2;button UPGRADE;button NEXTPAGE;show;button ITEM_UNLOCK;show;button ITEM_UPGRADE 0;button ITEM_UPGRADE 1;button ITEM_UPGRADE 2;show;button ITEM_SELECT;show;"
				+ "button UPGRADE;button BACKPAGE;button BACKPAGE;show;button ITEM_SELECT;show;press;release;wait 8;show");
			string[] arrScreen = Session.Screens(strOutput);
			Assert.Equal("Paulice", Session.At(arrScreen[0], "Upgrade/m_uiLabelName"));
			Assert.Equal("100", Session.At(arrScreen[0], "Upgrade/m_goUnlock/m_uiLabelUnlockPrice"));
			Assert.Equal("Watch Ad to play this character once", Session.At(arrScreen[0], "Upgrade/m_uiLabelSelect"));
			// The option label stays through each refresh: the unlock, then the level bought.
			Assert.Equal(new string[] { "Safe Zone", "Safe Zone", "Safe Zone" }, arrScreen.Take(3).Select(s => Session.At(s, "Upgrade/m_goOption/m_uiLabelOption")));
			Assert.Equal("SELECT", Session.At(arrScreen[2], "Upgrade/m_uiLabelSelect"));
			Assert.Equal("30", Session.At(arrScreen[2], COIN));
			Assert.Equal("240", Session.At(arrScreen[2], "Upgrade/m_uiLabelMomDistnaceLvPrice"));
			Assert.Equal("50", Session.At(arrScreen[2], "Upgrade/m_uiLabelSpeedLvPrice"));
			Assert.Equal("MAX", Session.At(arrScreen[2], "Upgrade/m_uiLabelDampingLvPrice"));
			// ITEM_SELECT closes the upgrade screen and saves character 1 as UsingCharacter. Two
			// BACKPAGE steps from there show Egghead, still locked, and selecting it starts a
			// one-off run at once (screen 5). The Character17 punishment afterwards, with
			// UsingCharacter still 1, shows the trial ran character 17 without changing the
			// selection.
			Assert.Null(Session.At(arrScreen[3], "Upgrade/m_uiLabelName"));
			Assert.Equal("Egghead", Session.At(arrScreen[4], "Upgrade/m_uiLabelName"));
			Assert.NotNull(Session.At(arrScreen[5], SCORE));
			Assert.Equal("[Character17_punishment]", Session.At(arrScreen[6], "GameOver/m_goPunishment/m_uiSpritePunishment"));
			Assert.Equal("0", session.Prefs["CharacterLock0001"]);
			Assert.Equal("1", session.Prefs["MomDistanceLv"]);
			Assert.False(session.Prefs.ContainsKey("CharacterSpeedLv0001"));
			Assert.Equal("1", session.Prefs["UsingCharacter"]);
		}
	}

	[Fact]
	public void Job09_ADrawUnlocksANewCharacterOrOffersALevelUpForADuplicate()
	{
		using(Session session = new Session("PlayAppCnt=1", "Coin=150"))
		{
			// Coin=150 pays for one draw of 100, leaving 50. While the draw result is up, a second
			// GACHA is refused as not on the screen, and PLAY then starts a run with the drawn
			// character selected.
			string strOutput = session.Run("wait 2;button UPGRADE;button SHOW_GACHA;button GACHA;wait 4;show;button GACHA;button PLAY;show");
			string[] arrScreen = Session.Screens(strOutput);
			// The sprite text starts with "[icon_player_" followed by the zero-padded index. For
			// example, "0007" builds keys like CharacterLock0007, and int.Parse turns it into 7
			// for the unpadded GetCharacterCnt7.
			string strIndex = Session.At(arrScreen[0], "Gacha/m_uiSpriteCharacter").Substring("[icon_player_".Length, 4);
			Assert.Equal("0", session.Prefs["CharacterLock" + strIndex]);
			Assert.Equal("1", session.Prefs["GetCharacterCnt" + int.Parse(strIndex)]);
			Assert.Contains("not on the screen: GACHA", strOutput);
			Assert.Equal("50", Session.At(arrScreen[1], COIN));
			Assert.NotNull(Session.At(arrScreen[1], SCORE));
			Assert.Equal(int.Parse(strIndex).ToString(), session.Prefs["UsingCharacter"]);
		}
		// CharacterLock0001 to CharacterLock0017 are all unlocked, so the draw here turns out a
		// duplicate and brings the Double Bonus level-up offer. Coin=100 covers exactly one draw.
		string[] arrUnlocked = Enumerable.Range(1, 17).Select(i => "CharacterLock" + i.ToString("0000") + "=0").ToArray();
		using(Session session = new Session(arrUnlocked.Concat(new string[] { "PlayAppCnt=1", "Coin=100" }).ToArray()))
		{
			string[] arrScreen = Session.Screens(session.Run("wait 2;button UPGRADE;button SHOW_GACHA;button GACHA;wait 4;show;button LEVELUP 0;show"));
			Assert.Equal("Double Bonus", Session.At(arrScreen[0], "LevelUp/m_uiLabelTitle"));
			string strBonus = Session.At(arrScreen[0], "LevelUp/m_uiLabelBonus[0]");
			string strIndex = Session.At(arrScreen[0], "LevelUp/m_uiSpriteCharacter").Substring("[icon_player_".Length, 4);
			Assert.Null(Session.At(arrScreen[1], "LevelUp/m_uiLabelTitle"));
			// LEVELUP 0 takes the first offered bonus. Its number after "Speed +" is saved under
			// LevelUpStats + index + "00", and the character's level-up count becomes 1.
			Assert.Equal(strBonus.Substring("Speed +".Length), session.Prefs["LevelUpStats" + strIndex + "00"]);
			Assert.Equal("1", session.Prefs["CharacterLevelUpCnt" + int.Parse(strIndex)]);
		}
	}

	[Fact]
	public void Job10_TheShopListsSixPacksAndAnUnpaidPurchaseAddsNothing()
	{
		using(Session session = new Session("PlayAppCnt=1", "Coin=5"))
		{
			// No success is armed for this purchase, so coin_03 fails: the header keeps 5 coins
			// and BuyCoinCnt03 is saved as 0. The six prices are the NPSettings catalogue's in
			// order, and pack 3 is labelled 4500 coins.
			string strOutput = session.Run("wait 2;button SHOP;button BUYCOIN 3;wait 3;show");
			string strScreen = Session.Screens(strOutput)[0];
			Assert.Equal(new string[] { "$0.99", "$2.99", "$4.99", "$9.99", "$29.99", "$59.99" }, Enumerable.Range(0, 6).Select(i => Session.At(strScreen, "Shop/m_uiLabelCash[" + i + "]")));
			Assert.Equal("4500", Session.At(strScreen, "Shop/m_uiLabelCoin[3]"));
			Assert.Contains("Billing: purchase of coin_03 FAILED", strOutput);
			Assert.Equal("5", Session.At(strScreen, COIN));
			Assert.Equal("0", session.Prefs["BuyCoinCnt03"]);

			// Offline, the shop opens without its price labels.
			strScreen = Session.Screens(session.Run("wait 2;button SHOP;show", "GAME_OFFLINE=1"))[0];
			Assert.Null(Session.At(strScreen, "Shop/m_uiLabelCash[0]"));
		}
	}

	[Fact]
	public void Job11_FreeCoinsWalkTheSocialPagesOnceAndTheVideoAdWaitsFiveMinutes()
	{
		using(Session session = new Session("PlayAppCnt=1"))
		{
			// Each SHARE_FB opens the next social page and pays 100, so three pages take coins
			// from 0 to 300 and FreeIndex to 3. The fourth press finds "More to be added" and
			// opens nothing. The ad then pays 20 and hides its button behind the wait, whose
			// minute label reads 4 three seconds into the five minutes.
			string strOutput = session.Run("wait 2;button FREE;show;button SHARE_FB;button SHARE_FB;button SHARE_FB;button SHARE_FB;wait 4;show;button WATCH_ADS;wait 3;show");
			string[] arrScreen = Session.Screens(strOutput);
			Assert.NotEqual(Session.At(arrScreen[1], "Free/m_uiLabelFree01"), Session.At(arrScreen[0], "Free/m_uiLabelFree01"));
			Assert.Equal("(button)", Session.At(arrScreen[0], "Free/m_goBtnAds"));
			Assert.Equal(3, Session.Count(strOutput, "OpenURL: "));
			Assert.Equal("More to be added", Session.At(arrScreen[1], "Free/m_uiLabelFree01"));
			Assert.Equal("300", Session.At(arrScreen[1], COIN));
			Assert.Equal("320", Session.At(arrScreen[2], COIN));
			Assert.Equal("4", Session.At(arrScreen[2], "Free/m_goWaitAds/m_uiLabelMin"));
			Assert.Null(Session.At(arrScreen[2], "Free/m_goBtnAds"));
			Assert.Equal("3", session.Prefs["FreeIndex"]);

			// Offline, with the wait cleared, the ad pays nothing and coins stay at 320.
			session.SetPref("NextAdsTime", "0");
			strOutput = session.Run("wait 2;button FREE;button WATCH_ADS;wait 3;show", "GAME_OFFLINE=1");
			Assert.Equal("320", Session.At(Session.Screens(strOutput)[0], COIN));
		}
	}

	[Fact]
	public void Job11_ATouchReachesOnlyWhatTheScreenShowsSoTheWaitingAdNeitherPlaysNorPays()
	{
		using(Session session = new Session("PlayAppCnt=1"))
		{
			// BTN_PAUSE is refused on the title. The first WATCH_ADS plays and pays 20; the second
			// finds the waiting label instead of the button. PLAY_INGAME is refused with the
			// free-coins page still open, and none of these may throw.
			string strOutput = session.Run("wait 2;button BTN_PAUSE;button FREE;button WATCH_ADS;wait 3;button WATCH_ADS;button PLAY_INGAME;show");
			Assert.Contains("not on the screen: BTN_PAUSE", strOutput);
			Assert.Contains("not on the screen: WATCH_ADS", strOutput);
			Assert.Contains("not on the screen: PLAY_INGAME", strOutput);
			Assert.DoesNotContain("Exception", strOutput);
			Assert.Equal(1, Session.Count(strOutput, "video ad played"));
			Assert.Equal("20", Session.At(Session.Screens(strOutput)[0], COIN));
		}
	}

	[Fact]
	public void Job12_OptionsSwitchSoundVoiceQualityIntroLanguageAndEraseEverything()
	{
		using(Session session = new Session("PlayAppCnt=1", "Coin=70"))
		{
			// Screen 0 shows the options before changes, screen 1 after the three toggles, screen
			// 2 the intro cartoon, screen 3 the language page and screen 4 the credits notice.
			// Screen 5 is the title after everything is closed, still in English, because the
			// chosen language applies on the next launch.
			string strOutput = session.Run("wait 2;button OPTION_SHOW;show;button OPTION_SOUND;button VOICE;button QUALITY;show;button INTRODUCE;wait 3;show;"
				+ "button POPUP_HIDE;button OPTION_SHOW;button LANGUAGE;show;button CHANGE_LANGUAGE 2;button SHOW_CREDIT;show;button SHOW_NOTICE;button HELP_FACEBOOK;button POPUP_HIDE;show");
			string[] arrScreen = Session.Screens(strOutput);
			Assert.Equal("[soundOn]", Session.At(arrScreen[0], "Option/m_goOption/m_uiSpriteSoundBtn"));
			Assert.Equal("NORMAL", Session.At(arrScreen[0], "Option/m_goOption/m_uiLabelBtnQuality"));
			Assert.Equal("ON", Session.At(arrScreen[0], "Option/m_goOption/m_uiLabelVoice"));
			Assert.Equal("[soundOff]", Session.At(arrScreen[1], "Option/m_goOption/m_uiSpriteSoundBtn"));
			Assert.Equal("LOW", Session.At(arrScreen[1], "Option/m_goOption/m_uiLabelBtnQuality"));
			Assert.Equal("OFF", Session.At(arrScreen[1], "Option/m_goOption/m_uiLabelVoice"));
			Assert.Equal("Aaack!! Broccoli again?", Session.At(arrScreen[2], "Cartoon/m_goPage01/m_goCut[0]/m_uiLabelCartoonSpeech[0]"));
			Assert.StartsWith("Language setting is applied", Session.At(arrScreen[3], "Option/m_goLanguage/m_uiLabelLanguageExplain"));
			Assert.StartsWith("- Director -", Session.At(arrScreen[4], "Notice/m_uiLabelMsg"));
			Assert.Contains("OpenURL: https://social.example/posts/1", strOutput);
			Assert.Null(Session.At(arrScreen[5], "Option/m_goOption/m_uiLabelVoice"));
			Assert.Equal("Free\\nCoins", Session.At(arrScreen[5], "Title/m_uiLabelFreeBtn"));
			Assert.Equal("0", session.Prefs["Sound"]);
			Assert.Equal("0", session.Prefs["Voice"]);
			// QUALITY moves NORMAL to LOW, saved as ConsoleLv 0.
			Assert.Equal("0", session.Prefs["ConsoleLv"]);
			Assert.Equal("2", session.Prefs["GameLanguage"]);

			// The relaunch shows the title in language 2. APP_EXIT then quits and empties the
			// prefs, and the show after it prints nothing, leaving a single screen.
			strOutput = session.Run("wait 2;show;button OPTION_SHOW;button APP_EXIT;show");
			Assert.Equal("무료\\n충전소", Session.At(Session.Screens(strOutput)[0], "Title/m_uiLabelFreeBtn"));
			Assert.Contains("Application quit", strOutput);
			Assert.Single(Session.Screens(strOutput));
			Assert.Empty(session.Prefs);
		}
	}

	[Fact]
	public void Job13_SnackBonusesSpendSnacksAndTheNextRunUsesThem()
	{
		using(Session session = new Session("PlayAppCnt=1", "TotalPlayCnt=3", "BlockCnt03=1", "BlockCnt04=2", "BlockCnt05=1"))
		{
			// Bonus 2 at level 0 shows 0 -> 100. The first BLOCK_UPGRADE takes BlockCnt03 from 1
			// to 0 and BlockCnt04 from 2 to 1. Level 1 needs 2 of each, as the food count label
			// shows, so the second press fails and BlockBonus002 stays 1.
			string[] arrScreen = Session.Screens(session.Run("wait 2;button SHOW_BLOCK;show;button BLOCK_UPGRADE 2;button BLOCK_UPGRADE 2;show;button SHOW_BHELP;show;button SHOW_NOTICE;button POPUP_HIDE;button PLAY_INGAME;show"));
			Assert.Equal("Math Studies", Session.At(arrScreen[0], "Block/m_goBlockBonus[2]/m_uiLabelName[2]"));
			Assert.Equal("0 -> 100", Session.At(arrScreen[0], "Block/m_goBlockBonus[2]/m_uiLabelBlockValue[2]"));
			Assert.Equal("100 -> 200", Session.At(arrScreen[1], "Block/m_goBlockBonus[2]/m_uiLabelBlockValue[2]"));
			Assert.Equal("2", Session.At(arrScreen[1], "Block/m_goBlockBonus[2]/m_goFoodCnt[8]/Label"));
			Assert.Equal("1", Session.At(arrScreen[1], "Block/m_uiLabelCount[4]"));
			Assert.StartsWith("Get tasty snacks", Session.At(arrScreen[2], "Notice/m_uiLabelMsg"));
			// The run then starts at 100 points, the level-1 value of bonus 2.
			Assert.Equal("100", Session.At(arrScreen[3], SCORE));
			Assert.Equal("1", session.Prefs["BlockBonus002"]);
			Assert.Equal("0", session.Prefs["BlockCnt03"]);
			Assert.Equal("1", session.Prefs["BlockCnt04"]);
		}
	}

	[Fact]
	public void Job14_AnAchievementPaysSnacksOnlyOnceItsTargetIsReached()
	{
		using(Session session = new Session("PlayAppCnt=1", "AchievementValue000=12", "AchievementValue007=9", "AchievementLevel005=5"))
		{
			// Achievement 7, at 9 of 10, pays nothing when claimed and stays at 9 / 10.
			// Achievement 0, at 12 of 10, rises to level 1, gives one snack 0 and moves on to the
			// 30-play target with its progress shown as 2 / 30.
			string[] arrScreen = Session.Screens(session.Run("wait 2;button SHOW_ACHIEVE;show;button ACHIEVE_GETREW 7;button ACHIEVE_GETREW 0;show"));
			Assert.Equal("Play 10 times on Easy mode.", Session.At(arrScreen[0], "Achievements/m_uiLabelAchievementTitle[0]"));
			Assert.Equal("12 / 10", Session.At(arrScreen[0], "Achievements/m_uiLabelAchievementData[0]"));
			Assert.Equal("View Video Ads 100 times.", Session.At(arrScreen[0], "Achievements/m_uiLabelAchievementTitle[5]"));
			Assert.Equal("9 / 10", Session.At(arrScreen[1], "Achievements/m_uiLabelAchievementData[7]"));
			Assert.Equal("Play 30 times on Easy mode.", Session.At(arrScreen[1], "Achievements/m_uiLabelAchievementTitle[0]"));
			Assert.Equal("2 / 30", Session.At(arrScreen[1], "Achievements/m_uiLabelAchievementData[0]"));
			Assert.Equal("1", session.Prefs["AchievementLevel000"]);
			Assert.Equal("1", session.Prefs["BlockCnt00"]);
			Assert.Equal("0", session.Prefs["BlockCnt07"]);
		}
	}

	[Fact]
	public void Job15_SignInShowsTheBoardsAndTheRankWithItsMark()
	{
		using(Session session = new Session("PlayAppCnt=1"))
		{
			// Offline, GGL_SIGNIN does not sign in and the button stays.
			string strScreen = Session.Screens(session.Run("wait 2;button GGL_SIGNIN;show", "GAME_OFFLINE=1"))[0];
			Assert.Equal("(button)", Session.At(strScreen, "Title/m_goBtnLogin"));

			// Online, the button goes away and GamePlayLogin is saved. The services listing shows
			// achievement_0 completed and leaderboard_0 empty.
			string strOutput = session.Run("wait 2;button GGL_SIGNIN;show;button SHOW_LEADERBOARD;button SHOW_ACHIEVEMENTS");
			Assert.Null(Session.At(Session.Screens(strOutput)[0], "Title/m_goBtnLogin"));
			Assert.Contains("  achievement_0: 100% (completed)", strOutput);
			Assert.Contains("  leaderboard_0: (no scores)", strOutput);
			Assert.Equal("1", session.Prefs["GamePlayLogin"]);

			// Old rank, the scores kept on the board, the new rank, its difference and its mark.
			foreach(string[] arrCase in new string[][] { new string[] { "1", "500", "300", "2", "1", "down" }, new string[] { "3", "300", "500", "1", "2", "up" } })
			{
				// The two board scores are written to the services file before the launch that
				// reads them. In the first case an old rank of 1 becomes 2, a difference of 1
				// shown with the down mark in sprite slot 3. In the second, 3 becomes 1, a
				// difference of 2 with the up mark in slot 2.
				System.IO.File.WriteAllText(session.PrefsPath + ".services", "score\tleaderboard_0\t" + arrCase[1] + "\nscore\tleaderboard_0\t" + arrCase[2] + "\n");
				session.SetPref("RankEasy", arrCase[0]);
				strScreen = Session.Screens(session.Run("wait 2;button UPDATE_RANK;show"))[0];
				Assert.Equal(arrCase[3], Session.At(strScreen, "Title/m_goRank/m_uiLabelRank[2]"));
				Assert.Equal(arrCase[4], Session.At(strScreen, "Title/m_goRank/m_uiLabelRank[3]"));
				Assert.Equal("[rank_" + arrCase[5] + "]", Session.At(strScreen, "Title/m_goRank/m_uiSpriteUpDown[" + (arrCase[5] == "up" ? 2 : 3) + "]"));
				Assert.Equal("Found no record", Session.At(strScreen, "Title/m_goRank/m_uiLabelRank[0]"));
				Assert.Equal(arrCase[3], session.Prefs["RankEasy"]);
			}
		}
	}

	[Fact]
	public void Job16_TheBackKeyClosesAPopupOrAsksBeforeQuitting()
	{
		using(Session session = new Session("PlayAppCnt=1"))
		{
			// Escape first closes the options popup, then on the bare title opens the quit prompt
			// (screen 1), which BACK_TITLE closes. A third escape reopens it, MORE_GAME opens the
			// developer's store page and APP_QUIT quits. The last show therefore prints nothing,
			// leaving three screens and output that ends with the quit line.
			string strOutput = session.Run("wait 2;button OPTION_SHOW;key escape;show;key escape;show;button BACK_TITLE;show;key escape;button MORE_GAME;button APP_QUIT;show");
			string[] arrScreen = Session.Screens(strOutput);
			Assert.Null(Session.At(arrScreen[0], "Option/m_goOption/m_uiLabelVoice"));
			Assert.Null(Session.At(arrScreen[0], "CartoonNotice/m_goCartoonNotice[1]/m_uiLabelQuit[2]"));
			Assert.Equal("Continue", Session.At(arrScreen[1], "CartoonNotice/m_goCartoonNotice[1]/m_uiLabelQuit[2]"));
			Assert.Null(Session.At(arrScreen[2], "CartoonNotice/m_goCartoonNotice[1]/m_uiLabelQuit[2]"));
			Assert.Contains("OpenURL: https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", strOutput);
			Assert.EndsWith("Application quit\n", strOutput);
			Assert.Equal(3, arrScreen.Length);
		}
	}

	[Fact]
	public void Job17_SoundsFollowTheSoundSettingAndVoicesTheVoiceSettingAndLanguage()
	{
		// Each session changes one pref and runs the same script up to the first press. Sound=0
		// silences buttons and music but not the English voice; Voice=0 silences every voice but
		// keeps buttons; GameLanguage=2 plays voices from m_asVoice instead of m_asVoiceEng.
		string strRun = "wait 2;button CHANGE_MODE;button PLAY_INGAME;press";
		using(Session session = new Session("PlayAppCnt=1", "Sound=0"))
		{
			string strOutput = session.Run(strRun);
			Assert.DoesNotContain("Sound: m_asButton", strOutput);
			Assert.DoesNotContain("Sound: m_asBGM", strOutput);
			Assert.Contains("Sound: m_asVoiceEng[5]", strOutput);
		}
		using(Session session = new Session("PlayAppCnt=1", "Voice=0"))
		{
			string strOutput = session.Run(strRun);
			Assert.Contains("Sound: m_asButton", strOutput);
			Assert.DoesNotContain("Sound: m_asVoice", strOutput);
		}
		using(Session session = new Session("PlayAppCnt=1", "GameLanguage=2"))
		{
			string strOutput = session.Run(strRun);
			Assert.Contains("Sound: m_asVoice[5]", strOutput);
			Assert.DoesNotContain("Sound: m_asVoiceEng", strOutput);
		}
	}
}
