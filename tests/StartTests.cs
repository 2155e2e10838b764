/*
 * Drives whole scenes through Play with typed commands and checks the state they leave: menu
 * buttons and scene loads, walking and looking, hunger and health, and the day count that spawns
 * enemies and ends in a win.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void MenuButtonsToggleSettingsOpenTheChannelQuitAndLoadScenes()
    {
        Play.Start("menu", "click Menu SettingsView");
        Assert.True(Play.Get("Settings").active);
        // Clicking SettingsView a second time hides the panel again, so the button toggles rather
        // than only opens.
        Assert.Contains("open: https://", Play.Do("click Menu SettingsView", "click Menu OpenChannel"));
        Assert.False(Play.Get("Settings").active);
        Play.Do("click Menu1 Sett");
        Assert.True(Play.Get("Settings").active);
        Play.Do("click Menu Exit");
        Assert.True(Engine.quit);
        Play.Start("menu", "click Menu1 Exit");
        Assert.True(Engine.quit);
        // The two StartGame buttons differ: Menu1 goes through the loading scene, Menu goes
        // straight to the game.
        Play.Start("menu", "click Menu1 StartGame");
        Assert.Equal("loading", Engine.scene);
        Play.Start("menu", "click Menu StartGame");
        Assert.Equal("game", Engine.scene);
        Play.Do("click PauseMenu Exit");
        Assert.Equal("menu", Engine.scene);
        // Restarting from the pause menu puts the player back at the start even after walking
        // forward.
        Play.Start("game", "hold W 1", "click PauseMenu StartGame");
        Assert.Equal(new Vector3(0, 1, 0), Play.Get("Player").transform.position);
    }

    [Fact]
    public void TheLoadingScreenLoadsTheGameAfterSixPointThreeSeconds()
    {
        // 6.2 seconds stays on loading; 0.2 more crosses 6.3.
        Play.Start("loading", "wait 6.2");
        Assert.Equal("loading", Engine.scene);
        Assert.Contains("scene: game", Play.Do("wait 0.2"));
        Assert.Equal("game", Engine.scene);
    }

    [Fact]
    public void KeysWalkTheMouseTurnsAndFootstepsPlayOnlyWhileMoving()
    {
        string printed = Play.Start("game", "hold W 1", "hold D 1");
        Play.Near(new Vector3(3, 1, 5), Play.Get("Player").transform.position);
        Assert.Contains("sound: footsteps", printed);
        Assert.False(Play.Get<AudioSource>("Player").isPlaying);
        Play.Do("mouse 45 10");
        Play.Near(new Vector3(1, 0, 0), Play.Get("Player").transform.forward);
        // The expected head direction is the cosine and sine of 20 degrees, so the head pitches
        // while the body only turns.
        Play.Near(new Vector3(0.94f, 0.342f, 0), Play.Get("Head").transform.forward);

        // With isActive off, neither keys nor mouse move or turn the player, so both values stay
        // as before.
        Play.Get<playermove2>("Player").isActive = false;
        Play.Do("hold W 1", "mouse 45 10");
        Play.Near(new Vector3(3, 1, 5), Play.Get("Player").transform.position);
        Play.Near(new Vector3(1, 0, 0), Play.Get("Player").transform.forward);
    }

    [Fact]
    public void HungerFallsAndEitherStatAtZeroEndsTheGame()
    {
        Play.Start("game", "wait 10");
        Assert.Equal(95, Play.Get<playermove2>("Player").hunger, 2);
        // The bar shows hunger as a fraction of 100: 95 becomes 0.95.
        Assert.Equal(0.95, Play.Get<Scrollbar>("Hunger").size, 3);
        Assert.Equal(1, Play.Get<Scrollbar>("Health").size);
        Assert.False(Play.Get("GameOver").active);
        Play.Do("wait 191");
        Assert.True(Play.Get("GameOver").active);
        Assert.Null(Play.Get("Player"));
        Assert.Null(Play.Get("sun"));

        Play.Start("game", "wait 0.02");
        // Health at zero ends the game on the next step, as empty hunger does.
        Play.Get<playermove2>("Player").health = 0;
        Play.Do("wait 0.02");
        Assert.True(Play.Get("GameOver").active);
        Assert.Null(Play.Get("Player"));
    }

    [Fact]
    public void EachDaySpawnsTenEnemiesAndSevenDaysWin()
    {
        Play.Start("game", "wait 0.02");
        // Hunger is raised so the long waits end in a win rather than starving.
        Play.Get<playermove2>("Player").hunger = 1000;
        Play.Do("wait 37");
        Assert.Equal("Days completed: 1", GUI.box);
        Assert.Equal(10, Play.Count("Enemy(Clone)"));
        Play.Do("wait 216");
        Assert.True(Play.Get("Win").active);
        Assert.Null(Play.Get("Player"));
        Assert.Null(Play.Get("sun"));
        // Seven days of ten enemies leave 70 clones.
        Assert.Equal(70, Play.Count("Enemy(Clone)"));
    }
}
