/*
 * Checks eating, planting, tools, crafting, block placing and the inventory in the game scene,
 * driving the player by host commands through Play and reading its playermove2 counters and the
 * screen text. The expected hunger values allow 0.01 lost in each frame a command runs: a touch or
 * click runs one frame, a press two.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GatheringTests
{
    static playermove2 Player => Play.Get<playermove2>("Player");

    [Fact]
    public void ThePlayerEatsFoodAndNothingElseDoes()
    {
        Play.Start("game", "wait 1", "touch Enemy Food");
        Assert.NotNull(Play.Get("Food"));
        float hunger = Player.hunger;
        Play.Do("touch Player Food");
        Assert.Null(Play.Get("Food"));
        // 25 from the food, less 0.01 for the touch's frame; eating also gives 5 seeds.
        Assert.Equal(hunger + 25 - 0.01f, Player.hunger, 3);
        Assert.Equal(5, Player.kolvoSemen);
    }

    [Fact]
    public void HungerAndHealthGrowOnlyWhileUnder100()
    {
        Play.Start("game", "touch Player Food");
        // At 100 the food adds nothing, so only the frame's 0.01 is lost.
        Assert.Equal(100 - 0.01f, Player.hunger, 3);
        Assert.Equal(100, Player.health);
        Player.health = 99;
        Play.Do("click Player Vostov 45");
        // From 99, under 100, the full 45 is added, giving 144 with no cap.
        Assert.Equal(144, Player.health);
    }

    [Fact]
    public void AWatermelonGrowsFromASeedAndOnlyARipeOneIsEaten()
    {
        Play.Start("game", "click Player PosaditSemeno");
        // With no seeds yet, planting makes nothing.
        Assert.Null(Play.Get("Arbuz(Clone)"));
        Play.Do("touch Player Food", "click Player PosaditSemeno", "touch Player Arbuz(Clone)");
        Transform arbuz = Play.Get("Arbuz(Clone)").transform;
        // The unripe watermelon stays where it grew, and planting took one of the 5 seeds.
        Play.Near(new Vector3(1, 4, 0), arbuz.position);
        Assert.Equal(4, Player.kolvoSemen);
        Play.Do("wait 100");
        // After wait 100 the scale has grown 0.005 for each of 100.04 units from its start of 0.5.
        Assert.Equal(0.5f + 0.005f * 100.04f, arbuz.localScale.x, 3);
        Player.health = 50;
        float hunger = Player.hunger;
        Play.Do("touch Player Arbuz(Clone)");
        Assert.Null(Play.Get("Arbuz(Clone)"));
        Assert.Equal(hunger + 10 - 0.01f, Player.hunger, 3);
        Assert.Equal(95, Player.health);
        // The ripe one gives 10 hunger, 45 health and 2 seeds: 4 becomes 6.
        Assert.Equal(6, Player.kolvoSemen);
    }

    [Fact]
    public void ToolsAreHeldAndLetGoAndGatherWithASound()
    {
        Play.Start("game", "touch Player Axe", "wait 0.1");
        // The held axe sits one unit ahead of the player at y 1.
        Play.Near(new Vector3(0, 1, 1), Play.Get("Axe").transform.position);
        Assert.True(Play.Get<Rigidbody>("Axe").isKinematic);
        Play.Do("click Axe Otpustit");
        Assert.False(Play.Get<Rigidbody>("Axe").isKinematic);
        string printed = Play.Do("touch Axe Tree(Clone)", "touch Pickaxe Ore", "touch Spear Dummy");
        // One sound per tool, in the order of the touches.
        Assert.Equal("sound: crack\nsound: dobych\nsound: off\n", printed.Replace("\r", ""));
        Assert.Equal(84, Play.Count("Tree(Clone)"));
        Assert.Null(Play.Get("Dummy"));
        // The axe added one wood and the pickaxe one ore, while the stone stays at its starting 5.
        Assert.Contains("| Wood 1 | Roof 0 | Brick 0 | Stone 5 | Ore 1 |", Host.Screen());
    }

    [Fact]
    public void CraftingCostsOreAndTooLittleCraftsNothing()
    {
        Play.Start("game", "click Craft CraftKrysha", "click Player AddRuda 3", "click Craft CraftKrysha", "click Craft2 CraftKyrpych");
        // With no ore the first roof fails. With 3 ore a roof and a brick are made and the ore is
        // used up.
        Assert.Contains("| Roof 1 | Brick 1 | Stone 5 | Ore 0 |", Host.Screen());
        Play.Do("click Player AddRuda 1", "click Craft2 CraftKyrpych", "click Craft CraftKyrpych");
        // One ore is too little for a brick at either crafting object, so all counts stay.
        Assert.Contains("| Roof 1 | Brick 1 | Stone 5 | Ore 1 |", Host.Screen());
    }

    [Fact]
    public void PlacingABlockTakesOneAndNoneLeftPlacesNothing()
    {
        Play.Start("game", "click Player SpawnWoodBlock", "click Player SpawnStoneBlock", "click Player AddRuda 2", "click Craft CraftKyrpych", "click Player SpawnBrickBlock");
        Assert.Equal(0, Play.Count("wood(Clone)"));
        Play.Near(new Vector3(1, 1, 0), Play.Get("stone(Clone)").transform.position);
        Play.Near(new Vector3(1, 4, 0), Play.Get("brick(Clone)").transform.position);
        // No wood means no wood block. Stone 5 becomes 4, and the brick crafted from 2 ore is
        // placed and leaves none.
        Assert.Contains("| Wood 0 | Roof 0 | Brick 0 | Stone 4 |", Host.Screen());
    }

    [Fact]
    public void FLocksTheBlockInSightAndFAgainFreesIt()
    {
        Play.Start("game", "press F");
        Assert.True(Play.Get<Rigidbody>("Block").isKinematic);
        Play.Do("press F");
        Assert.False(Play.Get<Rigidbody>("Block").isKinematic);
        Play.Do("hold E 0.1");
        // Holding E moves the freed block from z 4 to z 2.
        Play.Near(new Vector3(0, 1.6f, 2), Play.Get("Block").transform.position);
    }

    [Fact]
    public void TheInventoryShowsSwapsEatsAndFillsSlots()
    {
        Play.Start("game", "press E");
        Assert.True(Play.Get("Inventory").active);
        Play.Do("press E", "click Player DragItem Slot1", "click Player ItemDetect Slot2", "press Mouse0", "click Player ItemDetect Slot1", "press Mouse0");
        Assert.False(Play.Get("Inventory").active);
        Assert.Equal("sword", Play.Get<Image>("Slot1").sprite.name);
        // The two slots' sprites have swapped.
        Assert.Equal("food", Play.Get<Image>("Slot2").sprite.name);
        float hunger = Player.hunger;
        Play.Do("click Player ItemDetect Slot2", "press Q", "click Player AddItem shield");
        // The food adds 0.2, less 0.04 for four frames: click one, press two, click one.
        Assert.Equal(hunger + 0.2f - 0.04f, Player.hunger, 3);
        Assert.Equal("shield", Play.Get<Image>("Slot2").sprite.name);
    }
}
