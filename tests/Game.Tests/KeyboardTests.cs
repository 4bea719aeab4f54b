/*
 * Tests the keyboard-driven characters. The test holds keys and sets the Vertical and Horizontal
 * axes for 0.04 seconds, then changes them and steps two frames. Each time it checks every
 * character's position, rotation, velocity and animator values. With adds a component to another
 * component's object, so several scripts can share one object and its animator or body.
 */
using UnityEngine;
using Xunit;

public class KeyboardTests : GameTest
{
    static T With<T>(Component on) where T : Component, new() => on.gameObject.AddComponent<T>();

    [Fact]
    public void KeysAndAxesMoveTurnAndAnimateEachCharacter()
    {
        var walker = Make<Moveplayer>();
        var stepper = Make<PlayerMovement>();
        var player = Make<Player>();
        player.speed = 10;
        var fighter = Make<fightMode>();
        (fighter.s1, fighter.s2) = (new GameObject("hand"), new GameObject("sword"));
        // robotmovement shares the fighter's object and is turned 90 degrees about y, so its
        // forward is +x. It is later expected at (3, 0, 0).
        var mover = With<robotmovement>(fighter);
        mover.transform.rotation = Quaternion.Euler(0, 90, 0);
        var robot = Make<RobotAnimationContro>();
        var turner = Make<RotateRobot>();
        var circle = Make<circleplayer>();
        var jack = Make<jackPlayerMovement>();
        var shot = Make<animshoting>();
        shot.x = 1;
        var thc = Make<THC6_ctrl>();
        foreach (Component c in new Component[] { walker, stepper, fighter, robot, thc }) With<Animator>(c);
        With<Rigidbody2D>(jack);
        var body = With<Rigidbody>(shot);
        With<CharacterController>(thc);
        Animator Anim(Component c) => c.GetComponent<Animator>();

        foreach (KeyCode k in new[] { KeyCode.W, KeyCode.P, KeyCode.Space, KeyCode.UpArrow, KeyCode.Alpha2 }) Input.Press(k);
        Input.SetAxis("Vertical", 1);
        Input.SetAxis("Horizontal", 0.5f);
        Engine.Run(0.04);
        // In 0.04 seconds with W and Vertical at 1, the walker moves 0.048 along z and its fwalk
        // flag is set.
        Assert.Equal(new Vector3(0, 0, 0.048f), walker.transform.position);
        Assert.True(Anim(walker).GetBool("fwalk"));
        // The stepper turns 4 degrees about y, and player, at speed 10, turns 1 degree in the same
        // time.
        Assert.Equal(Quaternion.Euler(0, 4, 0), stepper.transform.rotation);
        Assert.True(Anim(stepper).GetBool("Run01"));
        Assert.Equal(Quaternion.Euler(0, 1, 0), player.transform.rotation);
        Assert.True(Anim(fighter).GetBool("equip_arm") && fighter.ps && fighter.s2.activeSelf && !fighter.s1.activeSelf);
        Assert.Equal(new Vector3(0, 0.1f, 0), circle.transform.position);
        Assert.Equal(new Vector3(0, 1, 0), jack.transform.position);
        // The rigidbody on the animshoting object, with x at 1, gets velocity 0.32 along x.
        Assert.Equal(new Vector3(0.32f, 0, 0), body.velocity);
        Assert.Equal((1, 1), (Anim(thc).GetInteger("battle"), Anim(thc).GetInteger("moving")));
        Assert.Equal(new Vector3(0, 0, 0.36f), thc.transform.position);
        // Before R is pressed the robot's animator has played nothing.
        Assert.Null(Anim(robot).playing);

        Input.Release(KeyCode.UpArrow);
        Input.Press(KeyCode.Alpha1);
        Input.SetAxis("Vertical", 0);
        foreach (KeyCode k in new[] { KeyCode.W, KeyCode.P, KeyCode.Space, KeyCode.Alpha2 }) Input.Release(k);
        Input.Press(KeyCode.R);
        Input.Press(KeyCode.LeftArrow);
        Engine.Step();
        // One more frame, with W and Vertical off and R held, moves the walker from 0.048 to 0.168
        // and sets frun.
        Assert.Equal(0.168f, walker.transform.position.z, 4);
        Assert.True(Anim(walker).GetBool("frun"));
        Assert.Equal("Run", Anim(robot).playing);
        Assert.True(Anim(fighter).GetBool("srun") && !Anim(fighter).GetBool("sidle"));
        Assert.Equal(new Vector3(3, 0, 0), mover.transform.position);
        // The left arrow turns the turner -3 degrees about y, moves the circle player 0.05 left
        // and turns jack 5 degrees about z.
        Assert.Equal(Quaternion.Euler(0, -3, 0), turner.transform.rotation);
        Assert.Equal(new Vector3(-0.05f, 0.1f, 0), circle.transform.position);
        Assert.Equal(Quaternion.Euler(0, 0, 5), jack.transform.rotation);
        // Once Alpha2 and the movement keys are released, with Alpha1 held, THC6_ctrl's battle and
        // moving both drop to 0.
        Assert.Equal((0, 0), (Anim(thc).GetInteger("battle"), Anim(thc).GetInteger("moving")));
        Engine.Step();
        // A second frame keeps the robot on "Run".
        Assert.Equal("Run", Anim(robot).playing);
    }
}
