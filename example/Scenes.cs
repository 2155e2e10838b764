// The host's scenes, built in code as the scripts' fields imply: what Unity's scene files would hold. Art is a
// blank placeholder: a sound or a sprite is an asset with a name only.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The panels the screen's "shown:" list may name. Each builder clears it first, so panels of
    /// the previous scene drop out.
    /// </summary>
    public static readonly List<GameObject> panels = new List<GameObject>();
    /// <summary>
    /// Sounds and sprites by name, so a click command can pass one as its argument. A second asset
    /// of the same name replaces the first, and no builder clears this between loads.
    /// </summary>
    public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

    public static void Register()
    {
        // The loading scene holds only a SceneLoader; menu1's sceneGame below names it.
        Engine.scenes["menu"] = Menu;
        Engine.scenes["loading"] = () => new GameObject("Loader").AddComponent<SceneLoader>();
        Engine.scenes["game"] = Game;
    }

    static void Menu()
    {
        panels.Clear();
        // The settings panel starts hidden, and both menu scripts are given it.
        GameObject settings = Panel("Settings", false);
        new GameObject("Menu").AddComponent<menu>().settings = settings;
        menu1 menu1 = new GameObject("Menu1").AddComponent<menu1>();
        menu1.sceneGame = "loading";
        menu1.panelLol = settings;
    }

    static void Game()
    {
        panels.Clear();
        // The ore comes before its text of the same name, so that a touch finds it first.
        Thing("Ore", -3, 0.5f, 0, "Ruda");
        // Labels start at "0", so each count reads 0 until a script writes to it.
        Text wood = Label("Wood"), roof = Label("Roof"), brick = Label("Brick"), stone = Label("Stone"), ore = Label("Ore"), seeds = Label("Seeds");
        // Bars start full, at size 1.
        Scrollbar health = Bar("Health"), hunger = Bar("Hunger"), enemyHealth = Bar("EnemyHealth"), treeHealth = Bar("TreeHealth");
        GameObject gameOver = Panel("GameOver", false), inventoryPanel = Panel("Inventory", false), win = Panel("Win", false);
        GameObject[] slots = new GameObject[9];
        // Slot1 to Slot9 get images with no sprite; the inventory holds them in this order and
        // starts on Slot1.
        for (int i = 0; i < 9; i++)
        {
            slots[i] = new GameObject("Slot" + (i + 1));
            slots[i].AddComponent<Image>();
        }
        // Hidden, so the screen skips the buffer's image.
        GameObject spriteBuffer = new GameObject("SpriteBuffer") { active = false };
        spriteBuffer.AddComponent<Image>();

        GameObject player = Thing("Player", 0, 1, 0, "Player");
        // A 1 by 2 by 1 box centred at y 1 spans the ground up to y 2.
        player.GetComponent<Collider>().size = new Vector3(1, 2, 1);
        player.AddComponent<Rigidbody>();
        AudioSource footsteps = player.AddComponent<AudioSource>();
        footsteps.clip = Asset(new AudioClip { name = "footsteps" });
        GameObject head = new GameObject("Head");
        // The head sits at y 1.6, the height of the Block placed at z 4, so that block lies
        // straight ahead of the head along +z.
        head.transform.position = new Vector3(0, 1.6f, 0);

        // One tree prefab serves both level generators; each copy is named "Tree(Clone)".
        GameObject tree = Prefab(Thing("Tree", 0, 0, 0, "Tree"));
        GameObject foodPrefab = Prefab(Food("Food", 0, 0, 0, player));
        // The enemy prefab drops copies of the food prefab and carries its own bar prefab, which
        // Prefab also takes out of the scene. Instantiate maps only references to the copied
        // object itself, so a copied enemy still points at these shared prefabs.
        GameObject enemyPrefab = Prefab(Enemy("Enemy", 0, 0, 0, player, foodPrefab, Prefab(new GameObject("EnemyBar")).AddComponent<Scrollbar>()));
        GameObject arbuz = Prefab(Thing("Arbuz", 0, 0, 0, "Untagged", true));
        arbuz.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        // Self names the prefab itself, which Instantiate turns into each copy's own object.
        arbuz.AddComponent<arbuzScript>().Self = arbuz;

        GameObject sunObject = new GameObject("sun");
        sunObject.transform.position = new Vector3(0, 50, 0);
        // The sun hangs 50 up, turned 180 degrees about X.
        sunObject.transform.rotation = Quaternion.Euler(180, 0, 0);
        sun sun = sunObject.AddComponent<sun>();
        sun.Enemy = enemyPrefab.transform;
        sun.player = player;
        sun.self = sunObject;
        sun.good = win;

        GameObject pauseMenu = new GameObject("PauseMenu");
        menu2 menu2 = pauseMenu.AddComponent<menu2>();
        menu2.sceneGame = "game";
        menu2.sceneMenu = "menu";

        playermove2 move = player.AddComponent<playermove2>();
        move.isActive = true;
        move.speed = 5;
        move.rotatespeed = 3;
        move.sensivity = 2;
        move.health = 100;
        move.hunger = 100;
        move.self = player;
        move.sun = sunObject;
        move.pauseMenu = pauseMenu;
        move.moveSound = footsteps;
        move.head = head;
        move.healthBar = health;
        move.eatBar = hunger;
        move.gameOverScreen = gameOver;
        move.inventoryScreen = inventoryPanel;
        move.block = Block("wood");
        move.blockKrysha = Block("roof");
        move.blockKyrpych = Block("brick");
        move.blockKamen = Block("stone");
        // The only stock set here: five stone blocks, which the tests read as "Stone 5".
        move.kolvoBlockKamen = 5;
        move.kolvoBlockDerevaText = wood;
        move.kolvoBlockKryshyText = roof;
        move.kolvoBlockKyrpychText = brick;
        move.kolvoBlockKamenText = stone;
        move.RyduText = ore;
        move.kolvoSemenText = seeds;
        move.ArbuzNeVyrozshyi = arbuz.transform;

        inventory bag = player.AddComponent<inventory>();
        bag.items = slots;
        // The sprites are also registered by name, so "click Player AddItem shield" can pass one.
        bag.food1 = Asset(new Sprite { name = "food" });
        bag.sword = Asset(new Sprite { name = "sword" });
        bag.shield = Asset(new Sprite { name = "shield" });
        bag.inventoryPanel = inventoryPanel;
        bag.spriteBuffer = spriteBuffer;
        bag.currentItem = slots[0];

        new GameObject("Level").AddComponent<LvlGeneration>().tree = tree.transform;
        new GameObject("Level1").AddComponent<LvlGeneration1>().tree = tree.transform;

        GameObject axe = Tool("Axe", 3, "Untagged");
        toporTest topor = axe.AddComponent<toporTest>();
        // copyo and Self both name the tool, so Instantiate would turn both into the copy.
        topor.copyo = topor.Self = axe;
        topor.Player = player;
        topor.crack = Asset(new AudioClip { name = "crack" });
        GameObject pickaxe = Tool("Pickaxe", 4, "Untagged");
        kyrkaTest kyrka = pickaxe.AddComponent<kyrkaTest>();
        kyrka.copyo = kyrka.Self = pickaxe;
        kyrka.Player = player;
        kyrka.dobych = Asset(new AudioClip { name = "dobych" });
        // The spear alone carries the tag "copyo1lvl". The tools lie in a row at x 3, 4 and 5, as
        // trigger boxes with a rigidbody and an audio source.
        GameObject spear = Tool("Spear", 5, "copyo1lvl");
        copyoTest copyo = spear.AddComponent<copyoTest>();
        copyo.copyo = copyo.Self = spear;
        copyo.Player = player;
        copyo.off = Asset(new AudioClip { name = "off" });
        // A solid box off to the side is the spear's first target.
        copyo.targetObjects[0] = Thing("Dummy", 6, 0.5f, 2);

        Food("Food", -4, 0.5f, 0, player);
        // The placed enemy stands 25 ahead on z and, unlike the prefab, uses the screen's
        // EnemyHealth bar.
        Enemy("Enemy", 0, 0.5f, 25, player, foodPrefab, enemyHealth);
        // The follower has an agent but no collider, so no ray cast can hit it.
        GameObject follower = new GameObject("Follower");
        follower.transform.position = new Vector3(0, 1, -8);
        follower.AddComponent<NavMeshAgent>();
        follower.AddComponent<TargetFollower>().target = player;
        // Trigger pads at two corners of the area.
        Thing("OriginTeleporter", -6, 0.5f, -6, "Untagged", true).AddComponent<OriginTeleporter>();
        Thing("SpawnPointTeleporter", 6, 0.5f, -6, "Untagged", true).AddComponent<SpawnPointTeleporter>();
        GameObject box = Thing("Box", -6, 0.5f, 3);
        box.AddComponent<AudioSource>();
        box.AddComponent<boxScript>().booox = Asset(new AudioClip { name = "booox" });
        // The mill turns about Y and the fan about Z, with the fan's field three times the mill's.
        rotate mill = Thing("Mill", 10, 0, 10).AddComponent<rotate>();
        mill.y = 1;
        rotateScript fan = Thing("Fan", 12, 3, 10).AddComponent<rotateScript>();
        fan.z = 3;
        treeScript bigTree = Thing("BigTree", -10, 0, 10).AddComponent<treeScript>();
        bigTree.health = 100;
        bigTree.healthBar = treeHealth;
        Thing("Block", 0, 1.6f, 4, "block").AddComponent<Rigidbody>();

        new GameObject("Craft").AddComponent<NadoEl>().player = player;
        new GameObject("Craft2").AddComponent<NewBehaviourScript>().player = player;
        new GameObject("Computer").AddComponent<ComputerPowerToggle>();
        // The computer panel starts hidden and the hint starts shown.
        Panel("ComputerPanel", false);
        new GameObject("Hider").AddComponent<ObjectDeactivator>();
        Panel("Hint", true);
    }

    /// <summary>
    /// A world object with a collider box of its own size.
    /// </summary>
    static GameObject Thing(string name, float x, float y, float z, string tag = "Untagged", bool trigger = false)
    {
        // Tag defaults to "Untagged". The collider keeps its 1 by 1 by 1 size, so the box follows
        // the object's scale.
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        o.AddComponent<Collider>().isTrigger = trigger;
        return o;
    }

    static GameObject Tool(string name, float x, string tag)
    {
        // Tools sit at y 0.5 and z 0, as triggers.
        GameObject tool = Thing(name, x, 0.5f, 0, tag, true);
        tool.AddComponent<Rigidbody>();
        tool.AddComponent<AudioSource>();
        return tool;
    }

    static GameObject Food(string name, float x, float y, float z, GameObject player)
    {
        GameObject food = Thing(name, x, y, z, "Untagged", true);
        eatScript eat = food.AddComponent<eatScript>();
        eat.Player = player;
        eat.Self = food;
        return food;
    }

    static GameObject Enemy(string name, float x, float y, float z, GameObject player, GameObject food, Scrollbar bar)
    {
        // Enemies are "AI"-tagged triggers with 100 health.
        GameObject enemy = Thing(name, x, y, z, "AI", true);
        enemy.AddComponent<Rigidbody>();
        enemy.AddComponent<NavMeshAgent>();
        EnemyChaser chaser = enemy.AddComponent<EnemyChaser>();
        chaser.target = player;
        chaser.self = enemy;
        chaser.eat = food.transform;
        chaser.health = 100;
        chaser.healthBar = bar;
        return enemy;
    }

    static Transform Block(string name)
    {
        // Named in lower case, so placed blocks copy as "wood(Clone)" or "stone(Clone)".
        GameObject block = Prefab(Thing(name, 0, 0, 0, "block"));
        block.AddComponent<Rigidbody>();
        return block.transform;
    }

    /// <summary>
    /// Takes the object out of the scene, to be copied by Instantiate.
    /// </summary>
    static GameObject Prefab(GameObject o)
    {
        // The GameObject constructor adds every object to Engine.objects. Removing it keeps a
        // prefab out of Find, ray casts and the screen, while Instantiate can still copy it.
        Engine.objects.Remove(o);
        return o;
    }

    static GameObject Panel(string name, bool shown)
    {
        // Registered so the screen lists it while active.
        GameObject panel = new GameObject(name) { active = shown };
        panels.Add(panel);
        return panel;
    }

    static Text Label(string name)
    {
        Text text = new GameObject(name).AddComponent<Text>();
        text.text = "0";
        return text;
    }

    static Scrollbar Bar(string name)
    {
        Scrollbar bar = new GameObject(name).AddComponent<Scrollbar>();
        bar.size = 1;
        return bar;
    }

    static T Asset<T>(T asset) where T : Object
    {
        // Keyed by the asset's name; a repeated name overwrites the earlier asset.
        assets[asset.name] = asset;
        return asset;
    }
}
