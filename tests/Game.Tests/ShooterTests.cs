/*
 * Drives the shooter scripts frame by frame: the on-screen buttons, player movement and its
 * animated model, hand and gun shooting, the portal manager that moves the player between three
 * level objects, and the enemy spawner with its enemies and bombs. Two helpers build the shared
 * setups. One is a button controller with its four images. The other is a portal manager with
 * three inactive level objects, start points at x 0, 100 and 200, and gate points at x 50, 150 and
 * 250 with z 20. Results are read from positions, animator bools, slider values, text and objects
 * found by tag.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class ShooterTests : GameTest
{
    /// <summary>
    /// Each of the four button images gets its own component so colour changes can be checked per
    /// button.
    /// </summary>
    static ButtonController Buttons()
    {
        var bc = Make<ButtonController>();
        (bc.rI1, bc.fI1, bc.rbi1, bc.fbi1) = (Make<RawImage>(), Make<RawImage>(), Make<Image>(), Make<Image>());
        return bc;
    }

    static LoadPortalManager Portals()
    {
        var lpm = Make<LoadPortalManager>();
        lpm.player = new GameObject("player");
        lpm.portal = new GameObject("portal");
        lpm.scene = new[] { new GameObject("level 1"), new GameObject("level 2"), new GameObject("level 3") };
        foreach (GameObject s in lpm.scene) s.SetActive(false);
        // Each start and gate point is the transform of its own GameObject, whose position the
        // manager copies onto the player or the portal.
        lpm.ppos = new[] { 0, 100, 200 }.Select(x => new GameObject("start") { transform = { position = new Vector3(x, 0, 0) } }.transform).ToArray();
        lpm.poratalpos = new[] { 50, 150, 250 }.Select(x => new GameObject("gate") { transform = { position = new Vector3(x, 0, 20) } }.transform).ToArray();
        lpm.level = Make<Text>();
        return lpm;
    }

    [Fact]
    public void ButtonsDriveRunFireJumpMeatAndTheModel()
    {
        var bc = Buttons();
        var pm = Make<PlayermovementController>("Player");
        var body = pm.gameObject.AddComponent<Rigidbody>();
        pm.ch = new GameObject("camera").transform;
        pm.ch.rotation = Quaternion.Euler(0, 90, 0);
        pm.meattext = Make<Text>();
        var model = Make<chainUnityMovement>();
        var anim = model.gameObject.AddComponent<Animator>();
        model.ppos = pm.gameObject;
        var hand = Make<handMagicMuzzle>();
        hand.impactEffect = Prefab(Make<Collider>("effect")).gameObject;
        Engine.Step();
        Assert.True(anim.GetBool("Idle"));

        // Run tints the run image and its background to 242, 246, 13. With the camera turned 90
        // degrees about y, one second moves the player 5 units along +x, the camera's facing, and
        // the model follows to the same spot.
        bc.Run();
        Assert.Equal((Color)new Color32(242, 246, 13, 255), bc.rI1.color);
        Assert.Equal(bc.rI1.color, bc.rbi1.color);
        Engine.Run(1);
        Assert.Equal(new Vector3(5, 0, 0), pm.transform.position);
        Assert.Equal(pm.transform.position, model.transform.position);
        Assert.True(anim.GetBool("Run"));
        // After Fire, the player gains only 2.1 units over the next step and second, against 5 per
        // second before. The animator shows Throw instead of Run, and the hand spawns an object
        // tagged effect.
        bc.Fire();
        Engine.Step();
        Engine.Run(1);
        Assert.Equal(7.1f, pm.transform.position.x, 3);
        Assert.True(anim.GetBool("Throw") && !anim.GetBool("Run"));
        Assert.NotEmpty(Tagged("effect"));
        // Pressing Run and Fire again turns them off and returns their images to white.
        bc.Run();
        bc.Fire();
        Assert.Equal(Color.white, bc.fbi1.color);
        Assert.Equal(Color.white, bc.rI1.color);

        // Jump sets an upward velocity of 10 and the Jump state. After touching a Ground-tagged
        // object, Idle is back within 0.6 seconds, and the fire effect has been removed by then.
        bc.Jump();
        Engine.Run(0.1);
        Assert.Equal(10, body.velocity.y, 3);
        Assert.True(anim.GetBool("Jump"));
        pm.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject { tag = "Ground" }));
        Engine.Run(0.6);
        Assert.True(anim.GetBool("Idle"));
        Assert.Empty(Tagged("effect"));
        // Each MeatPiece trigger adds 10 to the weight shown as text with a kg suffix.
        pm.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("MeatPiece"));
        Assert.Equal("10 kg", pm.meattext.text);
        pm.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("MeatPiece"));
        Assert.Equal("20 kg", pm.meattext.text);

        // KeepFiring reports each shot as a "shooting" line on standard output, so the console is
        // redirected to count them. Holding for half a second gives 3 shots, and the count stays
        // fixed through a second after release. Output is restored before the last assert so a
        // failure cannot leave it redirected.
        var fire = Make<KeepFiring>();
        var log = new StringWriter();
        System.Console.SetOut(log);
        int Shots() => log.ToString().Split('\n').Count(l => l == "shooting");
        fire.pointerDown();
        Engine.Run(0.5);
        Assert.Equal(3, Shots());
        fire.pointerUp();
        int afterRelease = Shots();
        Engine.Run(1);
        System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Equal(afterRelease, Shots());
    }

    [Fact]
    public void FireKillsATargetInTwoShotsAndLeavesMeat()
    {
        // The gun fires from the camera at a target 10 units ahead. One hit halves the slider from
        // 100 to 50 and places blood at z 9.5, half a unit short of the target's position.
        var bc = Buttons();
        var portals = Portals();
        var gun = Make<Attackfire>();
        gun.camera = Make<Camera>();
        gun.spoint = new GameObject("muzzle");
        gun.impactEffect = Prefab(Make<Collider2D>("blood")).gameObject;
        gun.impactEffect1 = Prefab(Make<Collider2D>("dust")).gameObject;
        gun.meat = Prefab(Make<MeatManager>("meat")).gameObject;
        var target = Make<enemyHealthbar>("Target");
        target.gameObject.AddComponent<Collider>();
        target.transform.position = new Vector3(0, 0, 10);
        target.healthbar = Make<Slider>();
        target.healthbar.maxValue = 100;
        Engine.Step();
        Assert.Equal(100, target.healthbar.value);

        bc.Fire();
        Engine.Step();
        Assert.Equal(50, target.healthbar.value);
        Assert.Equal(new Vector3(0, 0, 9.5f), Tagged("blood")[0].transform.position);
        // The second hit lands between 0.16 and 0.22 seconds later. It destroys the target and
        // leaves one meat object at its position, and the blood is gone 1.5 seconds after.
        Engine.Run(0.16);
        Assert.Equal(50, target.healthbar.value);
        Engine.Run(0.06);
        Assert.True(target == null);
        Assert.Equal(new Vector3(0, 0, 10), Tagged("meat").Single().transform.position);
        Engine.Run(1.5);
        Assert.Empty(Tagged("blood"));

        // A hit on an object tagged wall spawns dust instead of blood. After the long run that
        // follows, the meat object is gone.
        var wall = Make<Collider>("wall");
        wall.transform.position = new Vector3(0, 0, 5);
        Engine.Step();
        Assert.NotEmpty(Tagged("dust"));
        Engine.Run(300, 0.5);
        Assert.Empty(Tagged("meat"));
    }

    [Fact]
    public void PortalsMoveThePlayerOnToLevelsTwoAndThree()
    {
        var lpm = Portals();
        Engine.Step();
        // Start state: damage 50, level text "1", first level active, portal on the first gate.
        Assert.Equal((50, "1", true), (lpm.enemydamage, lpm.level.text, lpm.scene[0].activeSelf));
        Assert.Equal(lpm.poratalpos[0].position, lpm.portal.transform.position);
        // The point (53.5, 0, 20) is 3.5 off the gate on x and does not trigger. The point (52.9,
        // 7, 17.1) is 2.9 off on x and z and 7 above, and it does trigger, although it is farther
        // away both in 3-D (about 8.1) and on the ground plane (about 4.1).
        lpm.player.transform.position = new Vector3(53.5f, 0, 20);
        Engine.Step();
        Assert.Equal(50, lpm.enemydamage);
        lpm.player.transform.position = new Vector3(52.9f, 7, 17.1f);
        Engine.Step();
        // Level 2 sets damage 25 and moves the player to start point 1 and the portal to gate 1.
        // Level 3 sets damage 20.
        Assert.Equal((25, "2", false, true), (lpm.enemydamage, lpm.level.text, lpm.scene[0].activeSelf, lpm.scene[1].activeSelf));
        Assert.Equal((lpm.ppos[1].position, lpm.poratalpos[1].position), (lpm.player.transform.position, lpm.portal.transform.position));
        lpm.player.transform.position = new Vector3(151, 0, 21);
        Engine.Step();
        Assert.Equal((20, "3", false, true), (lpm.enemydamage, lpm.level.text, lpm.scene[1].activeSelf, lpm.scene[2].activeSelf));
        Assert.Equal(lpm.ppos[2].position, lpm.player.transform.position);
        // Standing on the first gate's position again while at level 3 changes nothing.
        lpm.player.transform.position = new Vector3(50, 0, 20);
        Engine.Step();
        Assert.Equal((20, "3"), (lpm.enemydamage, lpm.level.text));
    }

    [Fact]
    public void WavesSpawnAheadAndGiantsSpidersAndBombsReactToThePlayer()
    {
        // Random is seeded so spawn positions and counts repeat between runs.
        Random.InitState(3);
        var player = new GameObject("player") { tag = "Player" };
        player.transform.position = new Vector3(100, 0, 100);
        var spawner = Make<EnamySpown>();
        var sound = spawner.gameObject.AddComponent<AudioSource>();
        var pig = Prefab(Make<NavmeshAgentController>("enemy"));
        pig.agent = pig.gameObject.AddComponent<NavMeshAgent>();
        pig.player = player;
        spawner.pig = pig.gameObject;
        spawner.gaint = Prefab(Make<Animator>("enemy")).gameObject;
        spawner.player = player.transform;
        spawner.secondtext = Make<Text>();
        // The countdown text stays hidden through 4.9 seconds and shows "4" at 5.1, with no
        // enemies yet. By 10.1 seconds four enemies exist and the spawner's sound is playing.
        Engine.Run(4.9);
        Assert.False(spawner.secondtext.gameObject.activeSelf);
        Engine.Run(0.2);
        Assert.Equal("4", spawner.secondtext.text);
        Assert.Empty(Tagged("enemy"));
        Engine.Run(5);
        Assert.True(sound.isPlaying);
        // Spawns land 10 to 20 units ahead of the player on z and within 20 on x.
        Assert.All(Tagged("enemy"), e => Assert.InRange(e.transform.position.z, 110, 120));
        Assert.All(Tagged("enemy"), e => Assert.InRange(e.transform.position.x, 80, 120));
        Assert.Equal(4, Tagged("enemy").Length);
        // After a step, every spawned agent heads for the player's position. Fifteen seconds later
        // there are 8 enemies, four more than before.
        Engine.Step();
        var pigs = Tagged("enemy").Select(e => e.GetComponent<NavMeshAgent>()).Where(a => a != null).ToArray();
        Assert.NotEmpty(pigs);
        Assert.All(pigs, a => Assert.Equal(player.transform.position, a.destination));
        Engine.Run(15);
        Assert.Equal(8, Tagged("enemy").Length);

        var agent = Make<NavmeshAgentController>();
        agent.player = player;
        agent.agent = agent.gameObject.AddComponent<NavMeshAgent>();
        agent.transform.position = new Vector3(101, 0, 0);
        var giant = Make<bigGaintAnimController>();
        giant.gameObject.AddComponent<Animator>();
        var spider = Make<thc6AnimationController>();
        spider.gameObject.AddComponent<Animator>();
        spider.target = player;
        var bomb = Make<bombControler1>();
        bomb.gameObject.AddComponent<Rigidbody>();
        bomb.gaint = giant.gameObject;
        var ball = Make<bombcontroller>();
        ball.gameObject.AddComponent<Rigidbody>();
        var bar = Make<playerHealthbar>();
        bar.healthbar = Make<Slider>();
        bar.healthbar.maxValue = 100;
        // Pick returns the one bool that is true among the given names and throws if none or
        // several are set.
        string Pick(Animator a, params string[] states) => states.Single(s => a.GetBool(s));
        // The player is at (100, 0, 100). At (104, 50) and (150, 101), about 50 away, both the
        // giant and the spider run. At (105, 97), about 5.83 away, the giant attacks and the
        // spider walks. At (101, 99), about 1.41 away, both attack.
        foreach (var (x, z, giantState, spiderState) in new[] { (104f, 50f, "run", "arach_armature|run"), (150, 101, "run", "arach_armature|run"), (105, 97, "attack", "arach_armature|walk"), (101, 99, "attack", "arach_armature|attack1") })
        {
            giant.transform.position = spider.transform.position = new Vector3(x, 0, z);
            Engine.Step();
            Assert.Equal(giantState, Pick(giant.GetComponent<Animator>(), "attack", "run"));
            Assert.Equal(spiderState, Pick(spider.GetComponent<Animator>(), "arach_armature|attack1", "arach_armature|walk", "arach_armature|run"));
        }
        // The agent at (101, 0, 0) turns to face the player along (-1, 0, 100), normalised. The
        // bomb has moved to (0, 0, 1.6) over the steps.
        Assert.Equal(new Vector3(-1, 0, 100).normalized, agent.transform.forward);
        Assert.Equal(100, bar.healthbar.value);
        Assert.Equal(new Vector3(0, 0, 1.6f), bomb.transform.position);
        // Hitting the player removes the ball after one step. The bomb outlasts another 5 seconds
        // and is gone by 30.
        ball.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
        Engine.Step();
        Assert.True(ball == null && bomb != null);
        Engine.Run(5);
        Assert.True(bomb != null);
        Engine.Run(25);
        Assert.True(bomb == null);
    }
}
