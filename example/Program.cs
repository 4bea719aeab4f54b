// The start: plays the host's part on the engine stand-in. It builds the objects that each scene
// holds, wires the game's components as the scenes do, feeds input and steps frames.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Application.persistentDataPath = Directory.CreateTempSubdirectory("chicken-save").FullName;
Console.WriteLine($"save folder: {Application.persistentDataPath}");
SceneManager.sceneLoaded += (scene, mode) =>
{
    Console.WriteLine($"scene {scene.buildIndex}");
    if (scene.buildIndex == 1) MainMenu();
    if (scene.buildIndex == 3) LevelOne();
};

// Scene 0: the save store, the intro timer and the story panel.
Make<file_store>("save");
var intro = Make<StartupCOntroller>("intro");
intro.tobj = new GameObject("title");
var story = Make<Story_manager>("story");
intro.story = story.gameObject;
story.msgText = Make<Text>("story text");
story.msgText.text = "Hens hide eggs.";
story.ad = story.gameObject.AddComponent<AudioSource>();
story.ad.Play();
story.gameObject.SetActive(false);
Console.WriteLine("scene 0");
string typed = story.msgText.text;
while (!story.gameObject.activeSelf) Engine.Step();
Console.WriteLine($"  at {Time.time:F2} s the story shows; the title slid to x {intro.tobj.transform.position.x}");
while (SceneManager.GetActiveScene().buildIndex == 0)
{
    Engine.Step();
    if (story.msgText.text != typed) Console.WriteLine($"  story: {typed = story.msgText.text}");
}
Console.WriteLine($"  story audio playing: {story.ad.isPlaying}");

// Scene 3: walk right, jump, land, take a coin, let the enemy shoot, then enter the cave.
Input.Press(KeyCode.RightArrow);
Input.Press(KeyCode.Space);
Engine.Run(0.5f);
Input.Release(KeyCode.Space);
var chicken = GameObject.FindWithTag("Player");
Console.WriteLine($"  chicken at {chicken.transform.position}, jump velocity {chicken.GetComponent<Rigidbody2D>().velocity.y}");
chicken.SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.FindWithTag("Ground")));
chicken.SendMessage("OnTriggerEnter2D", GameObject.FindWithTag("coin").GetComponent<Collider2D>());
Engine.Run(3f);
Input.Release(KeyCode.RightArrow);
var hud = UnityEngine.Object.FindObjectOfType<Player_file_data_loading>();
Console.WriteLine($"  chicken at {chicken.transform.position}; HUD level {hud.cl_text.text}, coins {hud.sc_text.text}");
Console.WriteLine($"  enemy bullet at {UnityEngine.Object.FindObjectOfType<Move_bullet>().transform.position}");
chicken.SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.FindWithTag("cave")));
Console.WriteLine($"  cave: zoom field of view {chicken.GetComponent<MoveChicken>().zoomcam.fieldOfView}");
while (SceneManager.GetActiveScene().buildIndex == 3) Engine.Step();
Console.WriteLine($"save: {string.Join(",", file_store.ar)}");

static T Make<T>(string name, string tag = "Untagged") where T : Component, new()
{
    return new GameObject(name) { tag = tag }.AddComponent<T>();
}

// Scene 1: the main menu with its panels; the player presses Play.
static void MainMenu()
{
    var menu = Make<MainMenuControlerALDAREL>("main menu");
    var levels = Make<LevelController>("level panel");
    levels.mainMenu = menu.gameObject;
    menu.level = levels.gameObject;
    menu.setting_ob = Make<Setting>("setting panel").gameObject;
    menu.Help = Make<Help_script>("help panel").gameObject;
    foreach (GameObject panel in new[] { menu.level, menu.setting_ob, menu.Help }) panel.SetActive(false);
    Engine.Step();
    Console.WriteLine("  Play");
    menu.Play();
    Console.WriteLine($"  save: {string.Join(",", file_store.ar)}");
}

// Scene 3: the first level.
static void LevelOne()
{
    var prefabs = new GameObject("prefabs");
    prefabs.SetActive(false);
    var chicken = Make<MoveChicken>("chicken", "Player");
    chicken.gameObject.AddComponent<Rigidbody2D>();
    chicken.zoomcam = Make<Camera>("zoom camera");
    chicken.bloodTextures = new[] { new GameObject("blood 1"), new GameObject("blood 2"), new GameObject("blood 3") };
    chicken.coin_sound = chicken.gameObject.AddComponent<AudioSource>();
    chicken.jump_sound = chicken.gameObject.AddComponent<AudioSource>();
    chicken.player_death_obj = new GameObject("death");
    chicken.player_death_obj.transform.SetParent(prefabs.transform);
    var health = chicken.gameObject.AddComponent<helth_AND_Egg_manager>();
    health.Rimg = new[] { Make<RawImage>("heart 1"), Make<RawImage>("heart 2"), Make<RawImage>("heart 3") };
    health.gameOver = new GameObject("game over");
    health.gameOver.SetActive(false);
    var hud = Make<Player_file_data_loading>("hud");
    hud.cl_text = Make<Text>("level text");
    hud.sc_text = Make<Text>("coin text");
    new GameObject("gate") { tag = "gate" };
    new GameObject("ground") { tag = "Ground" };
    Make<Collider2D>("coin").tag = "coin";
    Make<Collider2D>("cave").tag = "cave";
    var enemy = Make<Enemy>("enemy", "enemy");
    enemy.transform.position = new Vector3(20, 0, 0);
    enemy.bpos = enemy.gameObject;
    enemy.bullet = Make<Move_bullet>("bullet").gameObject;
    enemy.bullet.transform.SetParent(prefabs.transform);
}
