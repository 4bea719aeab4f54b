/*
 * Tests the 2D chicken level scripts. Chicken builds a player with health counter hc at 2, a
 * rigidbody, a zoom camera, sounds and three hidden blood images. Touch sends collision or trigger
 * messages that carry a tagged object. Save writes the array that scripts read through file_store,
 * and SavedArray reads the file back so each test can check what gameplay wrote. The tests cover
 * walking, jumping, climbing and falling to death. They also cover level ends and scene changes,
 * coins and lives in the save, enemies and the player's gun.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ChickenTests : GameTest
{
    /// <summary>
    /// hc is static and shared by the health scripts, so it is set before the chicken is built.
    /// </summary>
    static MoveChicken Chicken()
    {
        helth_AND_Egg_manager.hc = 2;
        var c = Make<MoveChicken>("Player");
        c.gameObject.AddComponent<Rigidbody2D>();
        c.zoomcam = Make<Camera>();
        c.bloodTextures = new[] { new GameObject("blood"), new GameObject("blood"), new GameObject("blood") };
        // The blood images start inactive so a test can tell the moment one is shown.
        foreach (GameObject b in c.bloodTextures) b.SetActive(false);
        c.coin_sound = Make<AudioSource>();
        c.jump_sound = Make<AudioSource>();
        c.player_death_obj = Prefab(Make<Collider2D>("death")).gameObject;
        return c;
    }

    /// <summary>
    /// Message names containing "Collision" get a Collision2D around a new tagged object. Trigger
    /// messages get a Collider2D on a new object with that tag.
    /// </summary>
    static void Touch(Component c, string message, string tag) => c.gameObject.SendMessage(message, message.Contains("Collision") ? new Collision2D(new GameObject { tag = tag }) : Make<Collider2D>(tag));

    /// <summary>
    /// Sets file_store.ar and writes it with createFile, so scripts made afterwards start from this
    /// saved array.
    /// </summary>
    static void Save(params int[] ar)
    {
        file_store.ar = ar;
        file_store.createFile();
    }

    [Fact]
    public void ChickenWalksJumpsClimbsAndDiesAfterLongAirtime()
    {
        var c = Chicken();
        var gates = new[] { new GameObject("gate") { tag = "gate" }, new GameObject("gate") { tag = "gate" } };
        var body = c.GetComponent<Rigidbody2D>();
        Input.Press(KeyCode.RightArrow);
        Engine.Run(0.1);
        // Right arrow for 0.1 seconds moves the chicken 2 units, which is 20 units per second.
        Assert.Equal(2f, c.transform.position.x, 4);
        Input.Release(KeyCode.RightArrow);

        Input.Press(KeyCode.Space);
        Engine.Step();
        // One frame of Space sets vertical speed to 1. On the ground it stays 1 for 0.5 seconds
        // and reads 2 by 0.9 seconds with Space still held.
        Assert.Equal(1f, body.velocity.y, 4);
        Assert.True(c.jump_sound.isPlaying);
        Touch(c, "OnCollisionEnter2D", "Ground");
        Engine.Run(0.5);
        Assert.Equal(1f, body.velocity.y, 4);
        Engine.Run(0.4);
        Assert.Equal(2f, body.velocity.y, 4);
        Input.Release(KeyCode.Space);

        Touch(c, "OnTriggerEnter2D", "tree");
        // Entering a tree trigger turns gravity off. Up arrow then climbs 1 unit per second, and
        // leaving the tree sets gravityScale back to 1.
        Assert.Equal(0, body.gravityScale);
        float y = c.transform.position.y;
        Input.Press(KeyCode.UpArrow);
        Engine.Run(0.1);
        Assert.Equal(y + 0.1f, c.transform.position.y, 4);
        Input.Release(KeyCode.UpArrow);
        Touch(c, "OnTriggerExit2D", "tree");
        Assert.Equal(1, body.gravityScale);

        Touch(c, "OnCollisionExit2D", "Ground");
        bool bled = false;
        // After leaving the ground, no blood shows in the first 245 frames, but one of the images
        // shows within the next 250. The death object appears only a further 0.2 seconds later.
        for (int frame = 0; frame < 245; frame++, Engine.Step()) bled |= c.bloodTextures.Any(b => b.activeSelf);
        Assert.False(bled);
        for (int frame = 0; frame < 250; frame++, Engine.Step()) bled |= c.bloodTextures.Any(b => b.activeSelf);
        Assert.True(bled);
        Assert.Empty(Tagged("death"));
        Engine.Run(0.2);
        Assert.Single(Tagged("death"));

        Touch(c, "OnTriggerEnter2D", "Chicken");
        Engine.Step();
        // Touching a "Chicken" trigger removes that chicken and one of the two gates.
        Assert.Empty(Tagged("Chicken"));
        Assert.Single(Tagged("gate"));

        // With hc at -1, the right arrow no longer moves the chicken, and the zoom camera's field
        // of view drops by 5 in 0.1 seconds.
        helth_AND_Egg_manager.hc = -1;
        float x = c.transform.position.x, view = c.zoomcam.fieldOfView;
        Input.Press(KeyCode.RightArrow);
        Engine.Run(0.1);
        Assert.Equal(x, c.transform.position.x);
        Assert.Equal(view - 5, c.zoomcam.fieldOfView);
        c.Main_menu();
        // The step lets the stub scene manager apply the pending load, which it does only when a
        // frame ends.
        Engine.Step();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void CaveEndsTheLevelAndSceneTwoRunsToTheNextOne()
    {
        Save(3, 3, 6, 0, 0);
        var c = Chicken();
        Engine.Step();
        // The cave shows the zoom camera at a field of view of 174. It also saves the first two
        // values raised by one, from 3, 3 to 4, 4.
        Touch(c, "OnCollisionEnter2D", "cave");
        Assert.True(c.zoomcam.gameObject.activeSelf);
        Assert.Equal(174, c.zoomcam.fieldOfView);
        Assert.Equal(new[] { 4, 4, 6, 0, 0 }, SavedArray());
        Input.Press(KeyCode.RightArrow);
        Engine.Run(1);
        Assert.Equal(0, c.transform.position.x);
        // The field of view falls from 174 to 124 in one second. The chicken stays at x 0 although
        // right is held, and scene 2 is loaded only in the second second.
        Assert.Equal(124, c.zoomcam.fieldOfView);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Engine.Run(1);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);

        var runner = Make<autoMove_chicken>("Player");
        Engine.Run(0.1);
        // The auto runner moves 0.3 in 0.1 seconds, and its cave collision loads scene 4 on the
        // next frame.
        Assert.Equal(0.3f, runner.transform.position.x, 4);
        Touch(runner, "OnCollisionEnter2D", "cave");
        Engine.Step();
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void CoinsLivesAndGameOverReachTheSaveAndTheScreens()
    {
        Save(4, 4, 6, 20, 0);
        var c = Chicken();
        var health = c.gameObject.AddComponent<helth_AND_Egg_manager>();
        health.Rimg = new[] { Make<RawImage>(), Make<RawImage>(), Make<RawImage>() };
        health.gameOver = new GameObject("game over");
        health.gameOver.SetActive(false);
        var hud = Make<Player_file_data_loading>();
        hud.cl_text = Make<Text>();
        hud.sc_text = Make<Text>();
        Engine.Step();
        Touch(c, "OnTriggerEnter2D", "coin");
        Engine.Step();
        Assert.Empty(Tagged("coin"));
        Assert.True(c.coin_sound.isPlaying);
        // The coin raises ec from the saved 20 to 30, and the save and the HUD texts follow.
        Assert.Equal(30, helth_AND_Egg_manager.ec);
        Assert.Equal(new[] { 4, 4, 6, 30, 0 }, SavedArray());
        Assert.Equal(("2", "30"), (hud.cl_text.text, hud.sc_text.text));

        helth_AND_Egg_manager.decrease();
        helth_AND_Egg_manager.decrease();
        Assert.Equal(0, SavedArray()[4]);
        // The first two decrease calls leave the save alone. The third is the first to change it,
        // setting its last value to 1.
        helth_AND_Egg_manager.decrease();
        Assert.Equal(new[] { 4, 4, 6, 30, 1 }, SavedArray());
        Engine.Step();
        // On the next frame two of the three life images show and the game over object is active.
        // After 0.04 seconds all three images are hidden.
        Assert.Equal(new[] { true, true, false }, health.Rimg.Select(r => r.gameObject.activeSelf));
        Assert.True(health.gameOver.activeSelf);
        Engine.Run(0.04);
        Assert.All(health.Rimg, r => Assert.False(r.gameObject.activeSelf));

        var result = Make<GameOverResult>();
        result.mt = Make<Text>();
        result.lt = Make<Text>();
        result.let = Make<Text>();
        Engine.Step();
        // The result screen is expected to show "1", "30" and "2" from the save.
        Assert.Equal(("1", "30", "2"), (result.mt.text, result.lt.text, result.let.text));
    }

    [Fact]
    public void EnemyBulletKillsThePlayerWhoRespawnsAtTheLevelPoint()
    {
        Save(4, 4, 6, 0, 0);
        helth_AND_Egg_manager.hc = 2;
        var player = new GameObject("chicken") { tag = "Player" };
        player.transform.position = new Vector3(9, 1, 0);
        var death = Prefab(Make<player_death_obj_script>());
        death.te = Make<Text>();
        var bullet = Make<Move_bullet>();
        bullet.player_death_obj = death.gameObject;
        bullet.transform.position = new Vector3(10, 1, 0);
        Engine.Step();
        // One frame moves the bullet from x 10 to 9.85, toward the player at 9.
        Assert.Equal(9.85f, bullet.transform.position.x, 4);

        bullet.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(player));
        Engine.Step();
        // A destroyed object compares equal to null here, so this checks that the bullet is gone
        // after the frame.
        Assert.True(bullet == null);
        Assert.False(player.activeSelf);
        Assert.Equal("5", death.te.text);
        Engine.Run(1.1);
        // The death countdown shows "5", then "4" after 1.1 seconds.
        Assert.Equal("4", death.te.text);
        Engine.Run(4);
        Assert.True(player.activeSelf);
        // After 4 more seconds the player is active again at (-207.99, 5.06, 0), hc has gone from
        // 2 to 1, and the death object is gone.
        Assert.Equal(new Vector3(-207.99f, 5.06f, 0), player.transform.position);
        Assert.Equal(1, helth_AND_Egg_manager.hc);
        Assert.Null(Object.FindObjectOfType<player_death_obj_script>());
    }

    [Fact]
    public void EnemiesShootBobAndPatrol()
    {
        var spinner = Make<Enemy>();
        var shooter = Make<Up_daown_Enemy_script>();
        spinner.bpos = spinner.gameObject;
        shooter.bpos = shooter.gameObject;
        spinner.bullet = shooter.bullet = Prefab(Make<Collider2D>("bullet")).gameObject;
        var up = Make<Move_down>("enemyup");
        var down = Make<Move_up>("movedown");
        var box = Make<Enemy_container>();
        var swing = Make<leftRightMovementofBox>();
        float boxMax = 0, swingMin = 0, swingMax = 0;
        // Runs 320 frames and records the box's highest x and the swinging box's lowest and
        // highest x.
        for (int frame = 0; frame < 320; frame++)
        {
            Engine.Step();
            boxMax = System.Math.Max(boxMax, box.transform.position.x);
            swingMin = System.Math.Min(swingMin, swing.transform.position.x);
            swingMax = System.Math.Max(swingMax, swing.transform.position.x);
        }
        Assert.Equal(4, Tagged("bullet").Length);
        // The spinner turns 10 degrees a frame: 10 × 320 = 3200, and 3200 % 360 = 320 degrees. The
        // shooter is expected not to turn at all.
        Assert.Equal(Quaternion.Euler(0, 0, 10 * 320 % 360).z, spinner.transform.rotation.z, 3);
        Assert.Equal(Quaternion.identity, shooter.transform.rotation);
        // The expected heights are 0.05 × 80 = 4 and -0.03 × 80 = -2.4, compared within 0.001.
        Assert.Equal(new[] { 0.05f * (200 - 120), -0.03f * (200 - 120) }, new[] { up.transform.position.y, down.transform.position.y }, new Near());
        Assert.Equal(8f, boxMax, 3);
        Assert.Equal((-50.5f, 50f), (swingMin, swingMax));
        // The 4 bullets grow to 6 over 3 more seconds.
        Engine.Run(3);
        Assert.Equal(6, Tagged("bullet").Length);
    }

    class Near : System.Collections.Generic.IEqualityComparer<float>
    {
        public bool Equals(float a, float b) => System.Math.Abs(a - b) < 1e-3;
        /// <summary>
        /// Every value hashes to 0, so hashing never separates two floats that Equals counts as
        /// near.
        /// </summary>
        public int GetHashCode(float v) => 0;
    }

    [Fact]
    public void PlayerGunTogglesFlipsAndShootsBothWays()
    {
        var gm = Make<Gun_manager>();
        gm.gun = new GameObject("gun");
        gm.lp = new GameObject("left").transform;
        gm.rp = new GameObject("right").transform;
        gm.rp.position = new Vector3(2, 0, 0);
        gm.bpos = gm.gun;
        var shot = Prefab(Make<move_bullet_player>("bullet"));
        shot.ps = Prefab(Make<partical_manager>("effect")).gameObject;
        gm.bullet = shot.gameObject;
        Engine.Step();
        Assert.False(gm.gun.activeSelf);
        Input.Press(KeyCode.G);
        Engine.Run(0.2);
        Assert.True(gm.gun.activeSelf);
        Engine.Run(0.2);
        // Holding G keeps toggling the gun: it is shown at 0.2 seconds, hidden at 0.4 and shown
        // again at 0.7.
        Assert.False(gm.gun.activeSelf);
        Engine.Run(0.3);
        Input.Release(KeyCode.G);
        Assert.True(gm.gun.activeSelf);

        Input.Press(KeyCode.F);
        Engine.Run(0.9);
        // Holding F for 0.9 seconds fires exactly one bullet, which is expected to travel left of
        // x 0.
        GameObject left = Assert.Single(Tagged("bullet"));
        Input.Press(KeyCode.R);
        Engine.Run(0.2);
        Input.Release(KeyCode.F);
        // R moves the gun to the right point at x 2, and a bullet fired after that travels right
        // past x 2.
        Assert.Equal(gm.rp.position, gm.gun.transform.position);
        GameObject right = Tagged("bullet").Single(b => b != left);
        Assert.True(left.transform.position.x < 0);
        Assert.True(right.transform.position.x > 2);

        var enemy = new GameObject("enemy") { tag = "enemyup" };
        left.SendMessage("OnCollisionEnter2D", new Collision2D(enemy));
        Engine.Step();
        // A bullet hitting an "enemyup" object removes both and leaves one effect. Bullets and
        // effects are both gone within 5 seconds.
        Assert.True(enemy == null && left == null);
        Assert.Single(Tagged("effect"));
        Engine.Run(5);
        Assert.Empty(Tagged("bullet"));
        Assert.Empty(Tagged("effect"));
    }
}
