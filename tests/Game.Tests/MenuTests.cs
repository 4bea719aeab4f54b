/*
 * Drives the menu and front-end scripts by building their objects in code, setting the fields each
 * script reads, and checking active flags, saved files, text and scene build indices after moving
 * time forward. Two tests seed the shared static save array in file_store and write it with
 * createFile before any controller reads it. They then compare what is written to disk through
 * SavedArray. Scene changes are observed only through SceneManager's active build index after a
 * further step.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PlayerDataSavesTheTextFieldToLoadData()
    {
        var data = Make<Player_data>();
        data.tf = Make<Text>();
        data.tf.text = "Ada";
        // Save is called after a step each time. The second round writes a longer value that
        // contains a space and expects the file to hold only that value, so Save replaces
        // load.data rather than adding to it.
        Engine.Step();
        data.Save();
        Assert.Equal("Ada", File.ReadAllText(Path.Combine(dataPath, "load.data")));
        data.tf.text = "Grace Hopper";
        Engine.Step();
        data.Save();
        Assert.Equal("Grace Hopper", File.ReadAllText(Path.Combine(dataPath, "load.data")));
    }

    [Fact]
    public void IntroSlidesTheTitleThenTypesTheStoryAndLoadsTheMenu()
    {
        // The intro timeline pinned down here: the title is at x 0 at 5 seconds and at x 20 by
        // 5.1. The story panel stays hidden through 10 seconds and is switched on by 10.04, while
        // the intro itself is switched off.
        var intro = Make<StartupCOntroller>();
        intro.tobj = new GameObject("title");
        var story = Make<Story_manager>();
        intro.story = story.gameObject;
        story.msgText = Make<Text>();
        story.msgText.text = "Run!";
        story.ad = Make<AudioSource>();
        story.ad.Play();
        // The story starts inactive so the test can see the intro turn it on, and its audio is
        // already playing so the test can see it stop once typing ends.
        story.gameObject.SetActive(false);

        Engine.Run(5f);
        Assert.Equal(0, intro.tobj.transform.position.x);
        Engine.Run(0.1f);
        Assert.Equal(20, intro.tobj.transform.position.x);
        Engine.Run(4.9f);
        Assert.False(story.gameObject.activeSelf);
        Engine.Run(0.04f);
        Assert.True(story.gameObject.activeSelf);
        Assert.False(intro.gameObject.activeSelf);

        // Typing is checked 0.1, 0.3 and 0.7 seconds after the switch: one, two, then all four
        // characters. The sound still plays on the frame the text completes and stops one step
        // later, together with a move to build index 1.
        Engine.Run(0.1f);
        Assert.Equal("R", story.msgText.text);
        Engine.Run(0.2f);
        Assert.Equal("Ru", story.msgText.text);
        Engine.Run(0.4f);
        Assert.Equal("Run!", story.msgText.text);
        Assert.True(story.ad.isPlaying);
        Engine.Step();
        Assert.False(story.ad.isPlaying);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MainMenuButtonsSwitchPanelsAndStartPlay()
    {
        // Element 0 of the save array is seeded as 4. With it, the level screen hides the first
        // two lock objects and leaves the third shown.
        file_store.ar = new[] { 4, 5, 6, 0, 0 };
        file_store.createFile();
        var menu = Make<MainMenuControlerALDAREL>();
        var levels = Make<LevelController>();
        levels.mainMenu = menu.gameObject;
        levels.obj = new[] { new GameObject("lock 2"), new GameObject("lock 3"), new GameObject("lock 4") };
        var setting = Make<Setting>();
        setting.MainMenu = menu.gameObject;
        var help = Make<Help_script>();
        help.mainMenu = menu.gameObject;
        menu.level = levels.gameObject;
        menu.setting_ob = setting.gameObject;
        menu.Help = help.gameObject;
        // Sliders at 50, 100 and 0 out of 100 become volumes 0.5, 1 and 0 on the matching sources
        // once the settings panel opens and a step passes.
        Slider[] sliders = { setting.bm = Make<Slider>(), setting.js = Make<Slider>(), setting.cs = Make<Slider>() };
        AudioSource[] sounds = { setting.asb = Make<AudioSource>(), setting.asj = Make<AudioSource>(), setting.asc = Make<AudioSource>() };
        for (int k = 0; k < 3; k++)
        {
            sliders[k].maxValue = 100;
            sliders[k].value = new[] { 50, 100, 0 }[k];
        }

        menu.Level();
        Engine.Step();
        Assert.True(levels.gameObject.activeSelf);
        Assert.False(menu.gameObject.activeSelf);
        Assert.False(levels.obj[0].activeSelf);
        Assert.False(levels.obj[1].activeSelf);
        Assert.True(levels.obj[2].activeSelf);
        levels.Back_Main_menu();
        Assert.True(menu.gameObject.activeSelf);
        Assert.False(levels.gameObject.activeSelf);

        menu.setting();
        Engine.Step();
        Assert.Equal(new[] { 0.5f, 1f, 0f }, new[] { sounds[0].volume, sounds[1].volume, sounds[2].volume });
        setting.Back();
        Assert.True(menu.gameObject.activeSelf);
        Assert.False(setting.gameObject.activeSelf);

        menu.HELP();
        Assert.True(help.gameObject.activeSelf);
        help.BACK();
        Assert.True(menu.gameObject.activeSelf);
        Assert.False(help.gameObject.activeSelf);

        // Quit is observed through Application.quitting. The handler is removed straight after the
        // call so it cannot fire in later tests.
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        menu.Quit();
        Application.quitting -= onQuit;
        Assert.True(quit);

        // Play loads build index 3 and saves 3 in element 0, leaving the other four values as they
        // were; backMainMenu returns to index 1.
        menu.Play();
        Engine.Step();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(new[] { 3, 5, 6, 0, 0 }, SavedArray());
        Make<back_main_menu>().backMainMenu();
        Engine.Step();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelSelectOpensOnlyUnlockedLevels()
    {
        file_store.ar = new[] { 3, 5, 6, 0, 0 };
        file_store.createFile();
        // changeValue is a static call made before each LevelController is created in this test.
        LevelController.changeValue();
        var levels = Make<LevelController>();
        levels.obj = new[] { new GameObject("lock 2"), new GameObject("lock 3"), new GameObject("lock 4") };
        Engine.Step();
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(levels.obj, o => o.activeSelf));

        // Level4 is refused: the scene stays at index 0 and the file is unchanged. Level2 loads
        // index 4 and saves 4 in element 0, so in these cases the saved value equals the build
        // index loaded.
        levels.Level4();
        Engine.Step();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(new[] { 3, 5, 6, 0, 0 }, SavedArray());

        levels.Level2();
        Engine.Step();
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(new[] { 4, 5, 6, 0, 0 }, SavedArray());

        // A fresh controller with only two lock objects. Level1 loads index 3 and writes 3 back,
        // replacing the 4 saved by Level2.
        LevelController.changeValue();
        levels = Make<LevelController>();
        levels.obj = new[] { new GameObject("lock 2"), new GameObject("lock 3") };
        levels.Level1();
        Engine.Step();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(new[] { 3, 5, 6, 0, 0 }, SavedArray());
    }
}
