// The start: builds the scene of src/ and runs a frame per line of input, as Unity would.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

public static class Program
{
    public static void Main(string[] args)
    {
        // args[0] is the map ID, parsed as an int, so a missing or non-numeric argument throws
        // before any object exists.
        Build(int.Parse(args[0]));
        // Each line of standard input is one frame, and the loop ends when ReadLine returns null
        // at end of input.
        for (string line; (line = ReadLine()) != null;)
        {
            Step(line);
        }
    }

    /// <summary>
    /// Calling Build again starts a fresh scene, because clearing the scene list after the prefabs
    /// are made also drops every earlier object, and Asset replaces earlier assets of the same
    /// name.
    /// </summary>
    public static void Build(int loadMapID)
    {
        var bulletFX = Obj("BulletFX");
        var ricoshae = Obj("Ricoshae");
        var skin = Obj("Player").AddComponent<PlayerSkin>();
        skin.Rend = skin.gameObject.AddComponent<Renderer>();
        skin.Rend.material = Asset<Material>("DefaultSkin");
        skin.gameObject.AddComponent<PhotonView>();
        // Registering the player object as "Player" lets PhotonNetwork.Instantiate find it through
        // Resources.Load when GameManeger spawns that name.
        Resources.Assets["Player"] = skin.gameObject;
        // The prefabs above stay out of the scene.
        Frame.Objects.Clear();
        LoadScreen.LoadMapID = loadMapID;
        PhotonNetwork.player = new PhotonPlayer("Player1");
        PhotonNetwork.playerList = new[] { PhotonNetwork.player, new PhotonPlayer("Player2") };
        MenuManeger.CustomSkin = Asset<Material>("CustomSkin");

        // Obj takes the parent as a component, so the Weapon becomes a child of the camera's
        // object, and the scopes below become children of the Weapon.
        var aim = Obj("Weapon", Obj("Main Camera").AddComponent<Camera>()).AddComponent<AimDownSights>();
        aim.RestPos = new Vector3(0.3f, -0.3f, 0.5f);
        aim.AimPos = new Vector3(0, -0.2f, 0.4f);
        aim.FOVRest = 60;
        aim.FOVAim = 40;
        var gun = aim.gameObject.AddComponent<GunAnim>();
        gun.anim = aim.gameObject.AddComponent<Animator>();
        gun.RateOfFire = 0.25f;

        var optics = Obj("Optics").AddComponent<CustomClass>();
        optics.OpticList = optics.gameObject.AddComponent<Dropdown>();
        optics.Scope1 = Obj("Scope1", aim);
        optics.Scope2 = Obj("Scope2", aim);
        optics.Scope3 = Obj("Scope3", aim);

        var load = Obj("LoadScreen").AddComponent<ChangeLoadScreen>();
        load.ScreenImage = load.gameObject.AddComponent<Image>();
        load.Map0 = Asset<Sprite>("Map0");
        load.Map1 = Asset<Sprite>("Map1");
        load.Map2 = Asset<Sprite>("Map2");
        load.Map3 = Asset<Sprite>("Map3");
        load.Map4 = Asset<Sprite>("Map4");

        var fx = Obj("FX").AddComponent<FXManeger>();
        fx.gameObject.AddComponent<PhotonView>();
        fx.BulletFXPrefab = bulletFX;
        fx.Ricoshae = ricoshae;
        fx.NormalGunShot = Asset<AudioClip>("NormalGunShot");
        fx.PistolGunShot = Asset<AudioClip>("PistolGunShot");
        fx.SniperGunShot = Asset<AudioClip>("SniperGunShot");

        Obj("Network").AddComponent<Offline>().OfflineModeEnabled = true;

        var board = Obj("ScoreBoard").AddComponent<ScoreBoard>();
        board.panel = Obj("Panel", board);
        // A hidden panel and its children are left out of Render and FindObjectOfType until
        // something activates it.
        board.panel.SetActive(false);

        var menu = Obj("ClassMenu").AddComponent<CreateAClassManager>();
        menu.Primary = Obj("Primary", menu);
        menu.Secendary = Obj("Secendary", menu);
        var game = Obj("GameManeger").AddComponent<GameManeger>();
        game.PlayerPrefab = "Player";
        game.SpawnPoint = Obj("SpawnPoint").transform;
        game.SpawnPoint.position = new Vector3(0, 1, 5);
        // One empty frame runs Start on the scripts of active objects before the first input line
        // is read.
        Step("");
    }

    public static void Step(string line)
    {
        var words = line.Split(' ');
        var menu = Object.FindObjectOfType<CreateAClassManager>();
        for (int i = 0; i < words.Length; i++)
        {
            if (words[i].StartsWith("optic="))
            {
                // The text after "optic=" is the index, so optic=2 sets value 2 on the first
                // active Dropdown.
                Object.FindObjectOfType<Dropdown>().value = int.Parse(words[i][6..]);
            }
            else if (words[i].EndsWith("BulletFX"))
            {
                // "PistolBulletFX 1,0,0 1,0,10" calls the RPC PistolBulletFX with (1, 0, 0) and
                // (1, 0, 10), and the index moves past both points.
                Object.FindObjectOfType<FXManeger>().GetComponent<PhotonView>().RPC(words[i], PhotonTargets.All, Point(words[++i]), Point(words[++i]));
            }
            else
            {
                // Any other word is looked up as a public method of the class menu and called with
                // no arguments; a word that names no such method is skipped.
                menu?.GetType().GetMethod(words[i])?.Invoke(menu, null);
            }
        }
        // Each line lasts 0.1 seconds, and all of its words, method names included, count as held
        // input for that frame, so a key is down only on the first line that holds it.
        Frame.Run(0.1f, words);
        // LoadTimer.LoadMap prints as empty while it is null.
        WriteLine($"-- offlineMode {PhotonNetwork.offlineMode}, ClassID {Object.FindObjectOfType<GameManeger>().ClassID}, LoadMap {LoadTimer.LoadMap}\n{Frame.Render()}");
    }

    /// <summary>
    /// "1,0,10" gives (1, 0, 10); fewer than three numbers throws.
    /// </summary>
    static Vector3 Point(string word)
    {
        var xyz = word.Split(',').Select(float.Parse).ToArray();
        return new Vector3(xyz[0], xyz[1], xyz[2]);
    }

    static GameObject Obj(string name, Component parent = null)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        return gameObject;
    }

    /// <summary>
    /// Each call makes a new asset, stores it under its name in place of any earlier one, and
    /// returns it typed.
    /// </summary>
    static T Asset<T>(string name) where T : Object, new() => (T)(Resources.Assets[name] = new T { name = name });
}
