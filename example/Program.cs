// The start: does the engine's and the scenes' part for the two levels, then logs what the
// screens show. The first argument is the tutorial step (ydcount) that the scene holds.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// Objects made through Add for the level being built; StartLevel sends each one Start and then
    /// empties the list. Objects made with new GameObject directly, such as the guns, map and
    /// decoy, never get Start.
    /// </summary>
    static List<GameObject> objects = new List<GameObject>();

    public static void Main(string[] args)
    {
        // Level 0 is built and started first, so the two log lines below report the state that
        // Start left the loading screen and banner in.
        Menu();
        Debug.Log("loading screen: " + (Loading.loadScript.gameObject.activeSelf ? "up" : "hidden"));
        Debug.Log("banner: " + (Ads._bannerView.showing ? "showing" : "hidden"));
        // A first argument that is not an integer makes int.Parse throw; with no argument the step
        // is 0.
        Round(args.Length > 0 ? int.Parse(args[0]) : 0);
        List<string> guns = new List<string>();
        foreach (GameObject gun in GameR.gameManager.guns) guns.Add(gun.name);
        Debug.Log("guns in play: " + string.Join(", ", guns.ToArray()));
    }

    public static void Menu()
    {
        Application.LoadLevel(0);
        Screen<Loading>("Loading");
        Screen<StoreFps1>("Store");
        StartLevel();
    }

    public static void Round(int step)
    {
        Application.LoadLevel(1);
        GameObject game = Add("GameR");
        game.AddComponent<GameManagerR>().ydcount = step;
        game.AddComponent<WeaponManagerR>();
        game.AddComponent<MapManagerR>();
        game.AddComponent<PropManagerR>();
        // GameR comes after the four managers because its Awake fetches them with GetComponent
        // right away; if it were added earlier, its static fields would stay null.
        game.AddComponent<GameR>();
        GameObject games = Add("Games");
        games.tag = "Games";
        GameResR res = games.AddComponent<GameResR>();
        res.weapons = new GameObject[6];
        // Six guns, gun0 to gun5, which the tests expect to become WeaponManagerR.weapons.
        for (int i = 0; i < res.weapons.Length; i++) res.weapons[i] = new GameObject("gun" + i);
        res.maps = new GameObject[] { new GameObject("map0") };
        res.decoy = new GameObject("decoy");
        games.AddComponent<MoveR>();
        games.AddComponent<EffectsManagerR>();
        games.AddComponent<ArmR>();
        games.AddComponent<GameSoundResPlayR>();
        games.AddComponent<GamePlayR>();
        Screen<PlayUI>("Play");
        StartLevel();
    }

    static GameObject Add(string name)
    {
        GameObject o = new GameObject(name);
        objects.Add(o);
        return o;
    }

    static void Screen<T>(string name) where T : Component, new()
    {
        GameObject o = Add(name);
        // Each screen pairs a Text with its script, and the script writes its value into that
        // Text.
        o.AddComponent<Text>();
        o.AddComponent<T>();
    }

    // Every level also holds the hidden message and the ads object; then Start is sent.
    static void StartLevel()
    {
        Screen<ShowMessage>("Message");
        ShowMessage.msg.gameObject.SetActive(false);
        GameObject ads = Add("Ads");
        ads.AddComponent<Ads>();
        ads.AddComponent<UnityAds>();
        foreach (GameObject o in objects) o.SendMessage("Start");
        // Emptied so that the next level's StartLevel does not send Start again to this level's
        // objects.
        objects.Clear();
    }
}
