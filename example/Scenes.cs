// The game's seven scenes as the host builds them: objects named after the fields they fill,
// created with the components the scripts get from them, inactive where a script shows them later,
// and wired as a scene file would. Art and sound are blank placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each scene is stored under both its index and its name. Builders run inside Engine.Load with
    /// OnEnable held back, so what they set is in place before any script is enabled or started.
    /// </summary>
    public static void Register()
    {
        Engine.Register(0, "Splash", Splash);
        Engine.Register(1, "Garage", Garage);
        Engine.Register(2, "FreeMode", () => Road(false));
        // The three career difficulties share Road(true) and differ only in their level-menu
        // script and their unlock script.
        Engine.Register(3, "Easy", () => Career(typeof(Gameply_Menu), typeof(LevelUnlock)));
        Engine.Register(4, "Normal", () => Career(typeof(gameply_menu_normal), typeof(LevelUnlock1)));
        Engine.Register(5, "Hard", () => Career(typeof(gameply_menu_hard), typeof(LevelUnlock2)));
        Engine.Register(6, "GamePlay", GamePlay);
    }

    static void Splash()
    {
        Go("loading").AddComponent<loading>();
        Go("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
    }

    static void Garage()
    {
        var canvas = Go("Canvas");
        canvas.AddComponent<Canvas>();
        // Wire makes MainMenu's empty GameObject fields into Canvas children, all inactive except
        // MainPanel. The lines below read menu.CarSelction and the level lists, so this call has
        // to come first.
        var menu = Wire(Go("MainMenu", canvas).AddComponent<MainMenu>(), canvas, "MainPanel");

        var shop = Go("vehicle_selection", menu.CarSelction).AddComponent<vehicle_selection>();
        // Four inactive vehicles, Vehicle1 to Vehicle4, with no parent.
        shop.gun = Many("Vehicle", 4, null, false);
        // left and right are created active under CarSelction, because Wire makes Transform, Text
        // and Image holders active.
        Wire(shop, menu.CarSelction, "left", "right");
        shop.left.AddComponent<Button>();
        // The shop's right arrow starts out not interactable.
        shop.right.AddComponent<Button>().interactable = false;
        Go("coin_value", menu.CarSelction).AddComponent<Text>();
        Go("Coin_text", menu.CarSelction).AddComponent<Text>();

        // The order easy, normal, hard is kept in the three lines below and in the lock-image
        // lines.
        var lists = new[] { menu.LevelSelection_easy, menu.LevelSelection_normal, menu.LevelSelection_hard };
        var easy = Go("EASY_LS", lists[0]).AddComponent<EASY_LS>();
        var normal = Go("NORMAL_LS", lists[1]).AddComponent<NORMAL_LS>();
        var hard = Go("HARD_LS", lists[2]).AddComponent<HARD_LS>();
        // Filling LevelSelection before Wire keeps Wire, which skips non-null fields, from making
        // a separate object named LevelSelection.
        easy.LevelSelection = lists[0];
        normal.LevelSelection = lists[1];
        hard.LevelSelection = lists[2];
        Wire(easy);
        Wire(normal);
        Wire(hard);
        // Fourteen lock images per difficulty, active and parented to that difficulty's list.
        Go("LevelUnoclImages", lists[0]).AddComponent<LevelUnoclImages>().lockimages = Many("EasyLock", 14, lists[0], true);
        Go("LevelUnoclImages1", lists[1]).AddComponent<LevelUnoclImages1>().lockimages = Many("NormalLock", 14, lists[1], true);
        Go("LevelUnoclImages2", lists[2]).AddComponent<LevelUnoclImages2>().lockimages = Many("HardLock", 14, lists[2], true);

        var slider = Go("Slider", menu.Setting);
        // The slider script's sounds field points at the Slider on the same object.
        slider.AddComponent<VolumeSlider>().sounds = slider.AddComponent<Slider>();
        Go("SoundOff", menu.Setting, false).AddComponent<musicONOFF>();

        var camera = Wire(Go("Camera").AddComponent<MainMenuButtonHandler>());
        // currentPos was made by Wire. It and the camera start at the same point, (0, 2, -10).
        camera.currentPos.position = camera.transform.position = new Vector3(0, 2, -10);
        camera.LevelPostion.position = new Vector3(40, 6, 20);
        camera.LevelPostion.rotation = Quaternion.Euler(0, 90, 0);
        // Seventeen LevelLock objects, LevelLock1 to LevelLock17, active with no parent.
        camera.images = Many("LevelLock", 17, null, true);
        Wire(Go("MeneLevelHandler").AddComponent<MeneLevelHandler>());
    }

    // The car and its passengers, triggers, markers and fail screen, as free mode and career share them.
    static void Road(bool career)
    {
        // The Player tag is what Host.Meet looks up, and Go adds a Collider to each tagged object.
        var car = Go("Bus", tag: "Player");
        car.AddComponent<Rigidbody>();
        Go("Door1", car, x: -1.5f, z: 2);
        Go("Door2", car, x: -1.5f, z: -2);
        // inBus comes from the name: any name holding a capital D (MD1, FD2) starts in the bus,
        // and the others (M1, f2) wait outside at their positions.
        var riders = new[] { Rider("M1", -6, 3), Rider("MD1", 40, 10), Rider("M2", -6, -4), Rider("MD2", 60, -10), Rider("M3", 5, -6), Rider("MD3", 80, 0) };
        if (career)
            riders = riders.Concat(new[] { Rider("f1", -6, 6, true), Rider("FD1", 40, 20, true), Rider("f2", -7, -6, true), Rider("FD2", 60, -20, true), Rider("f3", 6, -7, true), Rider("FD3", 80, 10, true) }).ToArray();
        var dropstop = Many("dropstop", 3, null, false);
        var scripts = career ? new[] { typeof(MaleCollision), typeof(Femalecollision) } : new[] { typeof(malefreemode) };
        foreach (var t in scripts.Concat(new[] { typeof(EnableDisable), typeof(levelfailed) }))
        {
            // After Wire, each PassengerScript field gets the rider whose object has the field's
            // own name. First throws if a field names no rider, so field names and rider names
            // must match.
            var script = Wire(car.AddComponent(t));
            foreach (var f in t.GetFields().Where(f => f.FieldType == typeof(PassengerScript)))
                f.SetValue(script, riders.First(p => p.gameObject.name == f.Name));
            // All scripts share one dropstop array. Types without that field are skipped by the
            // null check.
            t.GetField("dropstop")?.SetValue(script, dropstop);
        }
        var tags = "pickm1 pickm2 pickm3 dropm1 dropm2 dropm3 pickm dropm GameOver" + (career ? " pickf1 pickf2 pickf3 dropf1 dropf2 dropf3 pickf dropf" : "");
        // Each tag becomes an object of the same name with that tag and a Collider, so Host's
        // enter, stay, exit and hit verbs have something to meet.
        foreach (var tag in tags.Split(' ')) Go(tag, tag: tag);
        // Career scenes end here; pick and drop points and spawning belong to free mode only.
        if (career) return;
        var picks = Many("PickPoint", 3, null, true);
        var drops = Many("DropPoint", 3, null, true);
        for (int i = 0; i < 3; i++)
        {
            // Pick points sit at x = -30 and drop points at x = 30, both at z = 0, 30 and 60.
            picks[i].transform.position = new Vector3(-30, 0, 30 * i);
            drops[i].transform.position = new Vector3(30, 0, 30 * i);
        }
        var spawning = car.AddComponent<Spawning>();
        // The two spawn templates are inactive, tagged pick and dropp, and have Colliders.
        spawning.cylinder = Go("cylinder", active: false, tag: "pick");
        spawning.passangers = Go("passangers", active: false, tag: "dropp");
        spawning.pick = picks.Select(p => p.transform).ToArray();
        spawning.Drop = drops.Select(p => p.transform).ToArray();
        var points = Go("spawnpoints").AddComponent<spawnpoints>();
        // spawnpoints shares the very same pick array and cylinder template as Spawning.
        points.pick = spawning.pick;
        points.cylinder = spawning.cylinder;
    }

    static void Career(Type levels, Type unlock)
    {
        Road(true);
        // Named matches ignoring case among the objects Road has made. If no object named comp
        // exists, AddComponent is called on null and the build fails.
        Named("comp").AddComponent(unlock);
        Wire(Go(levels.Name).AddComponent(levels));
        var timer = Wire(Go("Timer").AddComponent<Timer>());
        // Setting startTime after Wire still works, because Start runs only on the first frame
        // after the build.
        timer.startTime = 180;
    }

    static void GamePlay()
    {
        var handler = Go("LevelHandler").AddComponent<LevelHandler>();
        // An enabled AudioSource prints its clip on OnEnable, so it starts disabled; enabling it
        // later is what plays it.
        handler.gameObject.AddComponent<AudioSource>().enabled = false;
        // Seventeen inactive levels, each holding a Destination and a CompletionZone at x = 10·i,
        // z = 100 (Level3 at x = 30). Meet takes the first active object with a tag, so only the
        // shown level's zones are found.
        handler.LevelArray = Enumerable.Range(1, 17).Select(i =>
        {
            var level = Go("Level" + i, active: false);
            Go("Destination" + i, level, tag: "DestinationTag", x: 10 * i, z: 100);
            Go("CompletionZone" + i, level, tag: "LevelCompletedTag", x: 10 * i, z: 100);
            return level;
        }).ToArray();
        handler.LevelComplete = Go("LevelCompleted", active: false);
        handler.levelfailedPanel = Go("LevelFailed", active: false);
        handler.stayTimer = Go("StayText", active: false);
        var stayText = handler.stayTimer.AddComponent<Text>();
        handler.GamePlaySpeek = new[] { Clip("hurry up"), Clip("time up") };
        handler.CarMaterialcolor = Enumerable.Range(1, 6).Select(i => new Material { name = "CarColour" + i }).ToArray();
        Wire(handler);
        // Both hit images are shared by all six cars.
        var hits = new[] { Go("HitImage1").AddComponent<Image>(), Go("HitImage2").AddComponent<Image>() };
        // All six cars are inactive and tagged Player, so Meet finds no player until a script
        // turns one on, and then it finds the first active one.
        handler.Cars = Enumerable.Range(1, 6).Select(i =>
        {
            var car = Go("Car" + i, active: false, tag: "Player");
            car.AddComponent<Rigidbody>();
            car.AddComponent<AudioSource>().enabled = false;
            var driver = car.AddComponent<CarCollider>();
            driver.soundclips = new[] { Clip("level complete"), Clip("wall hit"), Clip("crash"), Clip("person hit") };
            driver.HitImages = hits;
            driver.StayText = stayText;
            driver.staytime = handler.stayTimer;
            driver.LevelCompleted = handler.LevelComplete;
            driver.LevelFailed = handler.levelfailedPanel;
            Wire(driver);
            return car;
        }).ToArray();
        Go("Wall", tag: "ColliderTag", x: 5);
        Go("Pedestrian", tag: "PersonHit", x: -5);

        var game = Wire(Go("GameHandler").AddComponent<GameHandler>());
        // Wire has already made instruction. The clip lasts 3.3 s, which AudioClip.Create turns
        // into a length of 3.3.
        game.instruction.AddComponent<AudioSource>().clip = Clip("instruction", 3.3f);
        var map = Go("MiniMap");
        // Adding a RectTransform replaces the object's Transform; the map is 200 by 100 and the
        // arrow 20 by 20.
        map.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 100);
        map.AddComponent<Image>();
        map.AddComponent<InnerMap>();
        var arrow = Go("MapArrow", map);
        arrow.AddComponent<RectTransform>().sizeDelta = new Vector2(20, 20);
        arrow.AddComponent<Image>();
        arrow.AddComponent<MapArrow>();
    }

    /// <summary>
    /// Objects are placed at y = 0 with world x and z. SetActive comes last, and while a scene is
    /// building it sends no OnEnable.
    /// </summary>
    static GameObject Go(string name, GameObject parent = null, bool active = true, string tag = null, float x = 0, float z = 0)
    {
        var go = new GameObject(name);
        if (parent) go.transform.parent = parent.transform;
        if (tag != null)
        {
            go.tag = tag;
            go.AddComponent<Collider>();
        }
        go.transform.position = new Vector3(x, 0, z);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Names are numbered from 1: Many("Vehicle", 4, …) gives Vehicle1 to Vehicle4.
    /// </summary>
    static GameObject[] Many(string name, int count, GameObject parent, bool active) =>
        Enumerable.Range(1, count).Select(i => Go(name + i, parent, active)).ToArray();

    /// <summary>
    /// The clip is mono at 44100 samples a second, so its length comes out as the seconds passed, 1
    /// by default.
    /// </summary>
    static AudioClip Clip(string name, float seconds = 1) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

    /// <summary>
    /// Unlike Host.Named, the match ignores case, includes inactive objects, and gives null rather
    /// than throwing when nothing matches.
    /// </summary>
    static GameObject Named(string name) =>
        Engine.objects.FirstOrDefault(o => string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase));

    static PassengerScript Rider(string name, float x, float z, bool female = false)
    {
        var rider = Go(name, x: x, z: z).AddComponent<PassengerScript>();
        rider.gameObject.AddComponent<Animation>();
        // Two empty door slots.
        rider.busDoor = new Transform[2];
        rider.speedMoving = 2;
        rider.disappearAfter = 2;
        rider.inBus = name.Contains('D');
        rider.Gender = female ? PassengerScript.gender.Female : PassengerScript.gender.Male;
        return rider;
    }

    // Fills each empty GameObject, Transform, Text, Image and AudioClip field with the scene object
    // of that name, made where missing: GameObjects inactive unless named in shown.
    static T Wire<T>(T script, GameObject parent = null, params string[] shown) where T : Component
    {
        // Only public instance fields that are still null are touched, and arrays or other types
        // are left alone. An object with the field's name is reused wherever it sits, keeping its
        // own parent and active state.
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
        {
            var type = f.FieldType;
            if (type == typeof(AudioClip)) { f.SetValue(script, Clip(f.Name)); continue; }
            if (type != typeof(GameObject) && type != typeof(Transform) && type != typeof(Text) && type != typeof(Image)) continue;
            var go = Named(f.Name) ?? Go(f.Name, parent, type != typeof(GameObject) || shown.Contains(f.Name));
            // For a Transform field the object's own Transform is found. For Text and Image an
            // existing component is reused before one is added.
            f.SetValue(script, type == typeof(GameObject) ? go : go.GetComponent(type) ?? go.AddComponent(type));
        }
        return script;
    }
}
