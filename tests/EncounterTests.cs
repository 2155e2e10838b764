/*
 * Plays encounters in the game scene through Play's host commands and checks where the enemy, the
 * player and props end up and what their bars and health read. Each test starts the scene with
 * some commands and asserts, then usually runs more with Play.Do and asserts again. Play.Near
 * checks positions, rotations and velocities against expected vectors.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class EncounterTests
{
    [Fact]
    public void TheEnemyChasesWithin20UnitsAndNotBeyond()
    {
        Play.Start("game", "wait 1");
        // After a second the enemy still stands at z 25, which is 25 from the player at the
        // origin.
        Play.Near(new Vector3(0, 0.5f, 25), Play.Get("Enemy").transform.position);
        Play.Do("hold W 1.2", "wait 1");
        Assert.True(Play.Get("Enemy").transform.position.z < 21);
    }

    [Fact]
    public void SpearHitsWoundTheEnemyWhichDropsFoodOnlyAtZero()
    {
        Play.Start("game", "touch Spear Enemy");
        // 0.95 of a full bar is 95 of 100 health, so one spear hit takes 5.
        Assert.Equal(0.95f, Play.Get<Scrollbar>("EnemyHealth").size);
        Play.Near(new Vector3(0, 0, -50), Play.Get<Rigidbody>("Enemy").velocity);
        Assert.Null(Play.Get("Food(Clone)"));
        // With 5 left, the next hit reaches zero.
        Play.Get<EnemyChaser>("Enemy").health = 5;
        Play.Do("touch Spear Enemy");
        Assert.Null(Play.Get("Enemy"));
        // The drop appears 2 above the enemy's y of 0.5.
        Play.Near(new Vector3(0, 2.5f, 25), Play.Get("Food(Clone)").transform.position);
    }

    [Fact]
    public void TouchingThePlayerCostsItHealthAndSinksTheEnemy()
    {
        Play.Start("game", "touch Player Enemy");
        // One touch takes 60 of the player's 100 health.
        Assert.Equal(40, Play.Get<playermove2>("Player").health);
        Play.Near(new Vector3(0, 0, -500), Play.Get<Rigidbody>("Player").velocity);
        // The enemy sinks 5, from y 0.5 to -4.5.
        Play.Near(new Vector3(0, -4.5f, 25), Play.Get("Enemy").transform.position);
        Play.Do("touch Player Enemy");
        Assert.True(Play.Get("GameOver").active);
    }

    [Fact]
    public void TheFollowerWalksToItsTargetAndSlowsWithinSixUnits()
    {
        Play.Start("game", "wait 0.1");
        Assert.Equal(5, Play.Get<NavMeshAgent>("Follower").speed);
        Play.Near(new Vector3(0, 1, -7.5f), Play.Get("Follower").transform.position);
        Play.Do("hold S 0.5");
        Assert.Equal(2, Play.Get<NavMeshAgent>("Follower").speed);
    }

    [Fact]
    public void TeleportersMoveOnlyThePlayer()
    {
        Play.Start("game", "touch Player OriginTeleporter");
        Play.Near(new Vector3(0, 2, 0), Play.Get("Player").transform.position);
        Play.Do("touch Player SpawnPointTeleporter", "touch Block OriginTeleporter");
        Play.Near(new Vector3(-1.598404f, -12.27f, 16.95579f), Play.Get("Player").transform.position);
        Play.Near(new Vector3(0, 1.6f, 4), Play.Get("Block").transform.position);
    }

    [Fact]
    public void PanelButtonsShowAndHide()
    {
        Play.Start("game", "click Computer ComputerOnOff ComputerPanel");
        Assert.True(Play.Get("ComputerPanel").active);
        // Toggling again hides the computer panel, and a second Deactivate leaves the hint hidden.
        Play.Do("click Computer ComputerOnOff ComputerPanel", "click Hider Deactivate Hint", "click Hider Deactivate Hint");
        Assert.False(Play.Get("ComputerPanel").active);
        Assert.False(Play.Get("Hint").active);
    }

    [Fact]
    public void PropsTurnEachFramePlayTheirSoundAndTakeDamage()
    {
        Assert.Contains("sound: booox", Play.Start("game", "wait 0.96", "touch Box Player", "click BigTree Ouch 30"));
        // The fan's 150 degrees are three times the mill's 50, as its z of 3 is three times the
        // mill's y of 1.
        Play.Near(Quaternion.Euler(0, 50, 0) * Vector3.forward, Play.Get("Mill").transform.forward);
        Play.Near(Quaternion.Euler(0, 0, 150) * new Vector3(1, 0, 0), Play.Get("Fan").transform.rotation * new Vector3(1, 0, 0));
        // 30 damage takes the tree from 100 to 70 and its bar to 0.7.
        Assert.Equal(70, Play.Get<treeScript>("BigTree").health);
        Assert.Equal(0.7f, Play.Get<Scrollbar>("TreeHealth").size);
    }
}
