/*
 * Drives scene "1" with player prefs, touches, waits and presses, then checks what is shown and
 * what is saved. Run takes Program.Run's word forms (Key=N, a scene, then actions), and Act takes
 * further actions. A wait of S seconds is S / 0.01 frames, so waiting 2.99 and then 0.01 brackets
 * a three-second timer.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameplayTests : Play
{
    /// <summary>
    /// Sends OnTriggerEnter to Girl-Mission1 with the collider of uh60-off.
    /// </summary>
    const string Rescue = "touch:uh60-off,Girl-Mission1";

    /// <summary>
    /// Active leaves prefabs out, so only spawned clones tagged Enemy are counted, never the ten
    /// Zombie prefabs.
    /// </summary>
    static GameObject[] Enemies => GameObject.FindGameObjectsWithTag("Enemy");

    [Fact]
    public void AStoryMissionShowsItselfAndClearsItsStars()
    {
        Run("Mission=2", "MissionTwoThreeStars=1", "1");
        Assert.Equal(1, Pref("Off_Hand"));
        Assert.Equal(0, Pref("MissionTwoThreeStars"));
        OnlyShown("Mission2", "Mission1", "Mission3", "QuickPlay");
        // With QucikBtn=1, the same mission shows QuickPlay and hides Mission2.
        Run("QucikBtn=1", "Mission=2", "1");
        OnlyShown("QuickPlay", "Mission2");
    }

    [Fact]
    public void TheLevelShowsOnlyItsAreaAndPlacesThePlayer()
    {
        Run("Mission=3", "1");
        OnlyShown("Area3", "Area0", "Area2", "Area4");
        Assert.Equal(GameObject.Find("PlayerPosition3").transform.position, GameObject.Find("Player").transform.position);
    }

    [Fact]
    public void ThePlayerHoldsTheGunInUse()
    {
        Run("UseGun=7", "1");
        OnlyShown("Gun7", "Gun0", "Gun6");
    }

    [Fact]
    public void QuickPlaySpawnsZombiesAtTheirPointsUpToSix()
    {
        // Thirty seconds is 3000 frames, yet no more than six enemies are expected.
        Run("ZombieCount=4", "Layout", "Quick_Play", "wait:0.01");
        Assert.Equal(0, Pref("ZombieCount"));
        Act("wait:30");
        Assert.Equal(6, Enemies.Length);
        foreach (var zombie in Enemies)
        {
            // The first digits in a clone's name pick its spawn point: Zombie3(Clone) gives 3, so
            // it must sit at SpawnPoint2, which is (0, 0, 20).
            var number = int.Parse(Regex.Match(zombie.name, @"\d+").Value);
            Assert.Equal(GameObject.Find("SpawnPoint" + (number - 1)).transform.position, zombie.transform.position);
        }
    }

    [Fact]
    public void OnlyMissionFiveOfTheStorySpawnsZombies()
    {
        Run("Mission=1", "1", "wait:10");
        Assert.Empty(Enemies);
        Run("Mission=5", "1", "wait:10");
        Assert.NotEmpty(Enemies);
    }

    [Fact]
    public void ActiveZombiesForcesOneSpawnAttempt()
    {
        Run("Mission=1", "1");
        for (var attempt = 0; attempt < 6; attempt++)
            Act("Instantiate_Zombies.ActiveZombies=true", "wait:0.01");
        Assert.False(Instantiate_Zombies.ActiveZombies);
        Assert.InRange(Enemies.Length, 1, 6);
    }

    [Fact]
    public void AKilledZombieHidesItsHudCountsAndGoesFourSecondsLater()
    {
        Run("QucikBtn=1", "1", "wait:10");
        var zombie = Enemies[0];
        // Press reaches only the first active HideHudSytem, so Enemies[0] loses its HUD while
        // Enemies[1] keeps it.
        Act("HideHud");
        Assert.False(zombie.GetComponent<HideHudSytem>().HudManger.activeSelf);
        Assert.True(Enemies[1].GetComponent<HideHudSytem>().HudManger.activeSelf);
        Assert.Equal(1, Pref("ZombieCount"));
        Assert.True(Shown("ZombieDeadSound(Clone)"));
        // The removal is expected four seconds after the press, so 3.99 seconds leaves it one
        // frame short.
        Act("wait:3.99");
        Assert.Contains(zombie, Enemies);
        Act("wait:0.01");
        Assert.DoesNotContain(zombie, Enemies);
    }

    [Fact]
    public void OnlyTheHelicopterReachingTheGirlShowsSuccessThreeSecondsLater()
    {
        // A touch by Player is not the rescue; only the touch by uh60-off is.
        Run("1", "touch:Player,Girl-Mission1", "wait:4");
        Assert.False(Shown("SuccessPanel"));
        Act(Rescue, "wait:2.99");
        Assert.False(Shown("SuccessPanel"));
        Act("wait:0.01");
        Assert.True(Shown("SuccessPanel"));
    }

    [Fact]
    public void FailingPlaysDeathAtOnceThenShowsTheFailPanel()
    {
        Run("Mission=3", "1", "MissionfAIL");
        Assert.True(Shown("DeathSound(Clone)"));
        Act("wait:2.99");
        Assert.False(Shown("FailPanel"));
        Act("wait:0.01");
        Assert.True(Shown("FailPanel"));
        // The damage effect is expected at the girl's position, (5, 0, 20).
        Act("OnRecieveDamge");
        Assert.Equal(GameObject.Find("Girl-Mission1").transform.position, GameObject.Find("DamageEffect(Clone)").transform.position);
    }

    [Fact]
    public void SuccessPaysAndAdvancesTheStory()
    {
        Run("Mission=4", "Money=1200", "1", Rescue, "wait:3");
        // 1200 + 500 = 1700, and finishing mission 4 moves Mission on to 5.
        Assert.Equal(1700, Pref("Money"));
        Assert.Equal(4, Pref("DoneMission"));
        Assert.Equal(5, Pref("Mission"));
        Assert.False(Shown("Inven"));
        Assert.Contains("ad asked for", printed.ToString());
    }

    [Fact]
    public void AQuickPlayWinPaysButLeavesTheStory()
    {
        Run("QucikBtn=1", "Mission=3", "DoneMission=2", "1", Rescue, "wait:3");
        // A quick win pays the same 500, starting from 0, but leaves Mission and DoneMission as
        // they were.
        Assert.Equal(500, Pref("Money"));
        Assert.Equal(3, Pref("Mission"));
        Assert.Equal(2, Pref("DoneMission"));
    }

    [Fact]
    public void TheLastStoryMissionStaysAfterItsWin()
    {
        Run("Mission=5", "1", Rescue, "wait:3");
        Assert.Equal(5, Pref("DoneMission"));
        Assert.Equal(5, Pref("Mission"));
    }

    [Fact]
    public void AfterSuccessMenuReturnsAndNextPlaysOnInStoryMode()
    {
        Run("1", Rescue, "wait:3", "menu");
        Assert.False(Shown("Player"));
        // Two ad requests are expected by this point.
        Assert.Equal(2, Regex.Matches(printed.ToString(), "ad asked for").Count);
        Act("wait:0.01");
        Assert.True(Shown("PlayMenu"));
        Run("QucikBtn=1", "1", Rescue, "wait:3", "Next");
        Assert.Equal(0, Pref("QucikBtn"));
        Assert.False(Shown("Player"));
        Act("wait:0.01");
        OnlyShown("Player", "QuickPlay", "SuccessPanel");
    }
}
