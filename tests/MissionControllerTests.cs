/*
 * Drives the shared MissionController singleton directly and checks its progress and reward rules
 * through the PlayerPrefs keys it reads and writes. Each test wipes PlayerPrefs, seeds the
 * unlocked counts, picks a mission and level, then calls UnLockedNextLevel and reads the counts
 * and the CoinRewards total back. Within a test nothing is reset between steps, so later steps
 * build on the earlier ones.
 */
using UnityEngine;
using Xunit;

public class MissionControllerTests
{
	/// <summary>
	/// Every test reaches the same instance, so selectedMission and selectedLevel outlive a test
	/// and each test sets both before acting.
	/// </summary>
	static MissionController Missions { get { return Singleton<MissionController>.Instance; } }

	[Fact]
	public void BeatingTheHighestUnlockedLevel_UnlocksTheNext_AndRewardsByLevel()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("unlockedLevelsOfMission1", 3);
		Missions.selectedMission = 1;
		Missions.selectedLevel = 3;
		Missions.UnLockedNextLevel();
		Assert.Equal(4, Missions.GetTotalLevelsUnlockedOfSelectedMission());
		Assert.Equal(5500, PlayerPrefs.GetInt("CoinRewards"));

		// CoinRewards is not cleared before this step, so the 12500 checked below is the total
		// after both wins.
		PlayerPrefs.SetInt("TotalMissionsUnlocked", 2);
		PlayerPrefs.SetInt("unlockedLevelsOfMission2", 2);
		Missions.selectedMission = 2;
		Missions.selectedLevel = 2;
		Missions.UnLockedNextLevel();
		Assert.Equal(12500, PlayerPrefs.GetInt("CoinRewards"));
	}

	[Fact]
	public void ReplayingALowerLevel_UnlocksNothing_AndRewardsAtRandom()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("unlockedLevelsOfMission1", 5);
		Missions.selectedMission = 1;
		Missions.selectedLevel = 2;
		Missions.UnLockedNextLevel();
		Assert.Equal(5, Missions.GetTotalLevelsUnlockedOfSelectedMission());
		// Level 2 is below the 5 unlocked levels, so the count stays 5 and the reward is only
		// known to fall from 1000 to 1499.
		Assert.InRange(PlayerPrefs.GetInt("CoinRewards"), 1000, 1499);
	}

	[Fact]
	public void BeatingACitysLastLevel_UnlocksTheNextCityAtItsFirstLevel_ButNoCityPastTheLast()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("unlockedLevelsOfMission1", 15);
		Missions.selectedMission = 1;
		Missions.selectedLevel = 15;
		Missions.UnLockedNextLevel();
		// Beating level 15 of mission 1 raises the unlocked missions to 2 and opens mission 2 at
		// level 1, leaving mission 1 at 15.
		Assert.Equal(2, Missions.GetTotalUnlockedMissions());
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedLevelsOfMission2"));
		Assert.Equal(15, PlayerPrefs.GetInt("unlockedLevelsOfMission1"));

		PlayerPrefs.SetInt("unlockedLevelsOfMission2", 10);
		Missions.selectedMission = 2;
		Missions.selectedLevel = 10;
		Missions.UnLockedNextLevel();
		Assert.Equal(2, Missions.GetTotalUnlockedMissions());
		// After the last level of mission 2 the mission count stays 2 and no key for mission 3 is
		// written.
		Assert.False(PlayerPrefs.HasKey("unlockedLevelsOfMission3"));
	}
}
