/*
 * Drives one game, started once and shared by every test in the InProcess collection, from test
 * code that also reaches into the game's objects and static tables. The fixture points GAME_PREFS
 * at a temporary prefs file holding PlayAppCnt=1. Run starts the program if no scene objects exist
 * yet, executes each ';'-separated command and returns whatever was printed meanwhile. xUnit runs
 * a collection's tests one after another on the one fixture, so several tests end by returning to
 * the title or reinitialising the tables they changed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game started once in this process through the start's own scene build, for what only a
/// test's own call can set up, and for the rules of the game's classes.
/// </summary>
public sealed class GameFixture : IDisposable
{
	readonly string m_strPrefs = Path.GetTempFileName();

	public GameFixture()
	{
		// PlayAppCnt=1 is the same seed the JobTests sessions use to reach the title within two
		// seconds, which the "wait 2" allows for. The variable is set before Run's first call
		// starts the program.
		File.WriteAllText(m_strPrefs, "PlayAppCnt=1\n");
		Environment.SetEnvironmentVariable("GAME_PREFS", m_strPrefs);
		Run("wait 2");
	}

	/// <summary>
	/// Runs the start's commands here and returns what they printed.
	/// </summary>
	public string Run(string strCommands)
	{
		// Console output goes to a StringWriter for this call only. The finally puts it back, so a
		// throwing command does not leave later output going into a stale writer.
		TextWriter writerOld = Console.Out;
		StringWriter writer = new StringWriter();
		Console.SetOut(writer);
		try
		{
			// Starts the program only while no scene objects exist, so the fixture's own first Run
			// builds the scene and later calls reuse it.
			if(Engine.SceneObjects.Count == 0)
			{
				Program.Start();
			}
			// Split keeps empty pieces, so "a;;b" or a trailing ';' hands Execute an empty line.
			foreach(string strLine in strCommands.Split(';'))
			{
				Program.Execute(strLine);
			}
		}
		finally
		{
			Console.SetOut(writerOld);
		}
		return writer.ToString();
	}

	public void Dispose()
	{
		File.Delete(m_strPrefs);
		File.Delete(m_strPrefs + ".services");
	}
}

/// <summary>
/// Binds GameFixture to the InProcess collection. xUnit builds it once for every class marked
/// [Collection("InProcess")] and runs those tests one at a time, not in parallel.
/// </summary>
[CollectionDefinition("InProcess")]
public class InProcessCollection : ICollectionFixture<GameFixture>
{
}

[Collection("InProcess")]
public class InProcessTests
{
	readonly GameFixture m_game;

	public InProcessTests(GameFixture game)
	{
		m_game = game;
	}

	[Fact]
	public void Job10_APurchaseTheStorePaysForAddsItsPack()
	{
		m_game.Run("button GO_TITLE");
		int nCoin = CSystemConfig.GetCoin();
		// Only the first BUYCOIN 2 is armed to succeed. The asserts require the second one, made
		// after the show, to add nothing: coins end at start + 1950 and BuyCoinCnt02 at 1.
		VoxelBusters.NativePlugins.Billing.SucceedNextPurchase();
		string strOutput = m_game.Run("button SHOP;button BUYCOIN 2;wait 3;show;button BUYCOIN 2;wait 3");
		Assert.Contains("Billing: purchase of coin_02 PURCHASED", strOutput);
		// Screens(...)[0] is the screen printed by the single show, taken between the two
		// purchases, and its coin label already holds the 1950 added.
		Assert.Equal((nCoin + 1950).ToString(), Session.At(Session.Screens(strOutput)[0], "GameEngine/m_uiLabelCoin"));
		Assert.Equal(nCoin + 1950, CSystemConfig.GetCoin());
		Assert.Equal(1, PlayerPrefs.GetInt("BuyCoinCnt02", 0));
	}

	[Fact]
	public void Job04_LettingGoOffTheAcceleratorStopsTheChild()
	{
		m_game.Run("button POPUP_HIDE;button GO_TITLE;button PLAY_INGAME;press;wait 1");
		// The finger ends off the button: the game takes the frame's mouse-up in its Update, then
		// NGUI sends the press-up, and no click follows.
		Engine.DeliverMouseUp();
		Engine.Frame();
		Scenes.Accelerator.SendMessage("OnPress", false);
		// The two shows, half a second apart after a 1.5 s settle, must read the same score, which
		// proves the child has stopped. GO_TITLE then returns the shared game to the title.
		string[] arrScreen = Session.Screens(m_game.Run("wait 1.5;show;wait 0.5;show;wait 15;button GO_TITLE"));
		string strScore = Session.At(arrScreen[0], "CommonInGame/m_uiLabelScore");
		Assert.NotNull(strScore);
		Assert.Equal(strScore, Session.At(arrScreen[1], "CommonInGame/m_uiLabelScore"));
	}

	[Fact]
	public void AMaskedFloatReadsBackExactly()
	{
		// Checks for exact equality, not a tolerance: encrypting and then decrypting 0.1f must
		// give back the same float.
		Assert.Equal(0.1f, ZalneRen.DecryptionFloat(ZalneRen.EncryptionFloat(0.1f)));
	}

	[Fact]
	public void TheRoadBringsSnowOnIceLandmarksWithTheirSignTheSeaKrakenCoinsAndBoost()
	{
		m_game.Run("button POPUP_HIDE;button PLAY_INGAME");
		// The stretch types are forced before each LoadRoad: index 1 gets 4 and all others get 3.
		// With that layout, road 7 has snow from 44.8 to 89.6, road 14 shows a landmark and the
		// sign_001 texture, and road 0 has no landmark and a negative snow finish.
		CStageManager cStage = GameObject.FindGameObjectWithTag("ObjectManager").GetComponent<CStageManager>();
		for(int i = 0; i < cStage.m_nStageTypeIndex.Length; i++)
		{
			cStage.m_nStageTypeIndex[i] = i == 1 ? 4 : 3;
		}
		cStage.LoadRoad(7);
		Assert.Equal(44.8f, cStage.GetSnowStartDistance(), 3);
		Assert.Equal(89.6f, cStage.GetSnowFinishDistance(), 3);
		cStage.LoadRoad(14);
		Assert.True(cStage.m_goLandMark[0].activeSelf);
		Assert.True(cStage.m_goSign.activeSelf);
		Assert.Equal("sign_001", cStage.m_goSign.GetComponent<MeshRenderer>().material.mainTexture.name);
		cStage.LoadRoad(0);
		Assert.False(cStage.m_goLandMark[0].activeSelf);
		Assert.True(cStage.GetSnowFinishDistance() < 0f);

		CFXManager cFX = GameObject.FindGameObjectWithTag("FXManager").GetComponent<CFXManager>();
		// The snow object is looked up before playing, so the check after play, pause, play is on
		// that same instance: a second PlaySnow after PauseSnow must leave it active.
		GameObject goSnow = Engine.SceneObjects.First(go => go.name == "Snow(Clone)");
		cFX.PlaySnow(Vector3.zero);
		cFX.PauseSnow();
		cFX.PlaySnow(Vector3.zero);
		Assert.True(goSnow.activeSelf);

		// Every stretch is sea: the child reaching the first trigger of a sea tile raises its kraken.
		for(int i = 0; i < cStage.m_nStageTypeIndex.Length; i++)
		{
			cStage.m_nStageTypeIndex[i] = 2;
		}
		cStage.LoadRoad(7);
		m_game.Run("press");
		// Several Kraken objects exist. The one wanted is active, lies within 0.1 of z 44.8 and
		// starts 3 units down.
		Transform trKraken = Engine.SceneObjects.First(go => go.name == "Kraken" && go.activeInHierarchy && Math.Abs(go.transform.position.z - 44.8f) < 0.1f).transform;
		Assert.Equal(-3f, trKraken.localPosition.y, 3);
		GameObject goPlayer = GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CGamePlayManager>().m_goPlayer;
		goPlayer.transform.localPosition = new Vector3(0f, 0f, 42f);
		// Two frames: the trigger, then the first rise.
		string strOutput = m_game.Run("wait 0.034");
		Assert.Contains("Kraken01 Trigger", strOutput);
		Assert.True(trKraken.localPosition.y > -3f);

		// Running into the small coin takes it and sends it further up the road.
		Transform trCoin = GameObject.FindGameObjectWithTag("ObjCoinSmall").transform;
		// The player is put exactly on the coin's z and one 0.017 s frame is run. The test then
		// needs one more coin and the coin's z at least fCoinZ + 30.
		float fCoinZ = trCoin.localPosition.z;
		int nCoin = CSystemConfig.GetCoin();
		goPlayer.transform.localPosition = new Vector3(0f, 0f, fCoinZ);
		strOutput = m_game.Run("wait 0.017");
		Assert.Contains("Sound: m_asCoin", strOutput);
		Assert.Equal(nCoin + 1, CSystemConfig.GetCoin());
		Assert.True(trCoin.localPosition.z >= fCoinZ + 30f);

		// A full gauge fires the boost.
		CUserInfo.SetBoostGage(21f);
		strOutput = m_game.Run("wait 0.017");
		Assert.Contains("Sound: m_asBoost", strOutput);
		Assert.True(CUserInfo.IsBoost());
		// Releasing, waiting out the run and pressing GO_TITLE leaves the shared game on the title
		// rather than mid-run.
		m_game.Run("release;wait 30;button GO_TITLE");
	}

	[Fact]
	public void ASnackBonusUpgradeCostsLevelPlusOneOfEachNeededSnackAndStopsAtTheMaxLevel()
	{
		// The static bonus table is reset first and again at the end, because the shared process
		// keeps it between tests.
		CBlockBonusInfo.InitBlockBonusInfo();
		int nStart = (int)BONUSTYPE.START;
		Assert.Equal(3, CBlockBonusInfo.GetBlockBonusNeedBlockTypeCnt(nStart));
		// At level 0 START needs one of each of its three snack types and nothing in the fourth
		// slot. At level 2, slot 1 needs 3, that is level + 1.
		Assert.Equal(new int[] { 1, 1, 1, 0 }, Enumerable.Range(0, 4).Select(i => CBlockBonusInfo.GetNeedBlockCnt(nStart, i, 0)));
		Assert.Equal(0, CBlockBonusInfo.GetBlockBonusNeedBlockType(nStart, 3));
		Assert.Equal(3, CBlockBonusInfo.GetNeedBlockCnt(nStart, 1, 2));

		// Asking for 3 snacks of type 4 while holding 2 is refused and leaves the count untouched.
		// Spending exactly 2 succeeds and saves 0 under BlockCnt04.
		CBlockBonusInfo.SetBlockCnt(4, 2);
		Assert.False(CBlockBonusInfo.UseBlockCnt(4, 3));
		Assert.Equal(2, CBlockBonusInfo.GetBlockCnt(4));
		Assert.True(CBlockBonusInfo.UseBlockCnt(4, 2));
		Assert.Equal(0, PlayerPrefs.GetInt("BlockCnt04", -1));

		// From one below the max, one upgrade succeeds and the next fails. The saved level 5 shows
		// that START tops out at level 5, where its value is 500.
		CBlockBonusInfo.SetBlockBonusLevel(nStart, CBlockBonusInfo.GetBlockMaxLevel(nStart) - 1);
		Assert.True(CBlockBonusInfo.UpgradeBlockBonusLevel(nStart));
		Assert.False(CBlockBonusInfo.UpgradeBlockBonusLevel(nStart));
		Assert.Equal(500, CBlockBonusInfo.GetBlockBonusNowValue(BONUSTYPE.START));
		Assert.Equal(5, PlayerPrefs.GetInt("BlockBonus002", -1));
		CBlockBonusInfo.InitBlockBonusInfo();
	}

	[Fact]
	public void AnAchievementTargetsItsLevelThenMaxValuePastTheLast()
	{
		// Achievement 6 at a value of 1200 still targets 1000 at level 0. At level 4 it targets
		// 100000, and at its max level, saved as 5, it targets MAX_VALUE. The value is saved
		// exactly as set.
		CAchievementsInfo.InitAchievementData();
		CAchievementsInfo.SetAchievementValue(6, 1200);
		Assert.Equal(1000, CAchievementsInfo.GetDataAchievementNextValue(6));
		Assert.Equal("Gain a total of 1000 coins.", CAchievementsInfo.GetDataComment(6));
		CAchievementsInfo.SetAchievementLevel(6, 4);
		Assert.Equal(100000, CAchievementsInfo.GetDataAchievementNextValue(6));
		CAchievementsInfo.SetAchievementLevel(6, CAchievementsInfo.GetDataMaxLevel(6));
		Assert.Equal((int)CAchievementsInfo.TYPE_VALUE.MAX_VALUE, CAchievementsInfo.GetDataAchievementNextValue(6));
		Assert.Equal(1200, PlayerPrefs.GetInt("AchievementValue006", -1));
		Assert.Equal(5, PlayerPrefs.GetInt("AchievementLevel006", -1));
		CAchievementsInfo.InitAchievementData();
	}
}
