// The editor's part: the build's scene list, and each scene's objects made in code with the fields
// its scripts read, as the scene files would hold them. Placeholder objects, no art.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The order fixes each scene's build index, from Loading at 0, which Boot opens, up to Drive
    /// at 5. Clearing first keeps a second Register from listing each name twice.
    /// </summary>
    public static void Register()
    {
        SceneManager.buildScenes.Clear();
        Add("Loading", () => Script<Loading>("Loading"));
        Add("Menu", Menu);
        Add("Truck Selection", TruckSelection);
        Add("Levels", Levels);
        Add("Green", Green);
        Add("Drive", Drive);
    }

    /// <summary>
    /// Open runs the builder only after clearing the old objects, and each GameObject adds itself
    /// to SceneManager.objects, so everything the builder makes belongs to the new scene.
    /// </summary>
    static void Add(string name, Action build)
    {
        SceneManager.buildScenes.Add(new KeyValuePair<string, Action>(name, build));
    }

    static GameObject Obj(string name, bool active = true, Transform parent = null)
    {
        var obj = new GameObject(name);
        // Hiding an object also hides its children, since activeInHierarchy checks each parent in
        // turn.
        obj.SetActive(active);
        obj.transform.parent = parent;
        return obj;
    }

    static GameObject Hidden(string name) => Obj(name, false);

    /// <summary>
    /// Each script gets an object of its own with the given name, which commands such as "click
    /// Menu play" and "enter DropPoint" look up.
    /// </summary>
    static T Script<T>(string name) where T : MonoBehaviour, new() => Obj(name).AddComponent<T>();

    /// <summary>
    /// Textures named Color1 to Color3, so array index 2 holds Color3.
    /// </summary>
    static Texture[] CarColors() => Enumerable.Range(1, 3).Select(i => new Texture { name = "Color" + i }).ToArray();

    /// <summary>
    /// The Player-tagged truck with its Rigidbody and Collider; returns its body, a child holding
    /// the Renderer.
    /// </summary>
    static GameObject TruckBody(int materials)
    {
        var truck = Obj("Truck");
        // Tagging the root lets the "enter" and "exit" commands find the truck, and lets its
        // Collider pass DropPoint's root-tag check.
        truck.tag = "Player";
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<Collider>();
        var body = Obj("TruckBody", true, truck.transform);
        // One material per slot, named Paint1 to PaintN, each with no mainTexture until a script
        // sets one.
        body.AddComponent<Renderer>().materials = Enumerable.Range(1, materials).Select(i => new Material { name = "Paint" + i }).ToArray();
        return body;
    }

    static void Menu()
    {
        var menu = Script<Menu>("Menu");
        // Buttons start shown, and both panels start hidden.
        menu.buttons = Obj("Buttons");
        menu.exitPanel = Hidden("ExitPanel");
        menu.controlPanel = Hidden("ControlPanel");
    }

    static void TruckSelection()
    {
        var camera = Script<MoveAround>("MoveAround");
        // The camera starts over Spot1; the three spots stand 10 apart along x, at the same height
        // and depth.
        camera.transform.position = new Vector3(0, 3, -10);
        camera.position1 = Spot("Spot1", 0);
        camera.position2 = Spot("Spot2", 10);
        camera.position3 = Spot("Spot3", 20);
        camera.cameraSpeed = 10;
        camera.leftArrow = Obj("LeftArrow");
        camera.RightArrow = Obj("RightArrow");
    }

    static Transform Spot(string name, float x)
    {
        var spot = Obj(name);
        spot.transform.position = new Vector3(x, 3, -10);
        return spot.transform;
    }

    static void Levels()
    {
        Script<LevelSelection>("LevelSelection").loading = Hidden("LoadingScreen");
        // Objects named 2 to 24, 23 in all, each found by its number.
        for (int level = 2; level <= 24; level++)
            Obj(level.ToString());
    }

    static void Green()
    {
        var manager = Script<GameManger>("GameManger");
        manager.carBody = TruckBody(1);
        // The truck's root transform, the parent of the body; it carries the sacks and is what the
        // map marker is given.
        var truck = manager.carBody.transform.parent;
        manager.carColor = CarColors();
        manager.infoScreen = Obj("InfoScreen");
        // Messages "Mission 1" to "Mission 8".
        manager.allmessage = Enumerable.Range(1, 8).Select(i => "Mission " + i).ToArray();
        manager.MissionText = Obj("MissionText").AddComponent<Text>();
        manager.rccButtons = Obj("RCCButtons");
        manager.myButton = Obj("MyButton");
        manager.mapData = Obj("MapData");
        manager.blackImgWait = Hidden("BlackImgWait");
        manager.truckhorn = Hidden("TruckHorn");
        manager.completePanel = Hidden("CompletePanel");
        manager.failPanel = Hidden("FailPanel");
        manager.pasuePanel = Hidden("PausePanel");
        manager.bgMusic = Obj("BgMusic");
        manager.gaana = Hidden("Gaana");
        manager.rccCam = Obj("RCCCam");
        manager.secondCam = Hidden("SecondCam");
        // Route objects lv1..lv8, skyboxes skybox1..skybox8 and the cargo, each under its field's name.
        for (int i = 1; i <= 8; i++)
        {
            // GetField without binding flags finds only public fields, so each of these names must
            // be a public field of GameManger, or SetValue is called on null and throws.
            typeof(GameManger).GetField("lv" + i).SetValue(manager, Hidden("lv" + i));
            typeof(GameManger).GetField("skybox" + i).SetValue(manager, new Material { name = "Skybox" + i });
        }
        foreach (var cargo in new[] { "bori", "wood", "bhosa", "kapaas", "box", "pumpkin" })
            typeof(GameManger).GetField(cargo).SetValue(manager, Hidden(cargo));
        // Ten hidden children of the truck, TruckSack1 to TruckSack10.
        manager.sacks = Enumerable.Range(1, 10).Select(i => Obj("TruckSack" + i, false, truck)).ToArray();

        Script<DropPoint>("DropPoint");
        Script<WaterFail>("Water");
        for (int i = 1; i <= 10; i++)
            Script<SackCounter>("Sack" + i);
        Script<Luggage>("Luggage");
        // The "hit" command passes the first layer-9 object, so Road must be the first one made on
        // that layer.
        Obj("Road").layer = 9;
        Script<MsgShow>("HintZone").msgImg = Hidden("HintImage");
        Script<TractorPoint>("MapMarker").Tractor = truck.gameObject;
    }

    static void Drive()
    {
        var play = Script<GamePlay>("GamePlay");
        // Two material slots here, against one in Green.
        play.carBody = TruckBody(2);
        play.carColor = CarColors();
        play.click = new AudioClip { name = "click" };
        // The AudioSource sits on an object of its own, apart from the GamePlay object.
        Obj("Click").AddComponent<AudioSource>();
        play.failPanel = Hidden("FailPanel");
        play.completePanel = Hidden("CompletePanel");
        play.pasuePanel = Hidden("PausePanel");
        play.rccbuttons = Obj("RCCButtons");
        play.mybuttons = Obj("MyButtons");
        Script<WaterFail>("Water");
        Script<DropPoint>("DropPoint");
    }
}
