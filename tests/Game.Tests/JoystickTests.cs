/*
 * Tests the on-screen sticks and the characters they drive. Pad builds a stick on a 200 × 200
 * image with a knob image as its first child. Direction reads InputDirection by reflection, so one
 * helper serves every stick type. The first test presses, drags and releases each pad. The second
 * wires characters, cameras and animators to sticks, sets InputDirection directly and checks
 * movement and animator flags over three frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class JoystickTests : GameTest
{
    /// <summary>A 200 x 200 pad image, pivot at its corner, with the knob image as its first child.</summary>
    static T Pad<T>() where T : MonoBehaviour, new()
    {
        var pad = Make<Image>();
        pad.rectTransform.sizeDelta = new Vector2(200, 200);
        pad.rectTransform.pivot = Vector2.zero;
        Make<Image>().transform.SetParent(pad.transform);
        return pad.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// The stick must have a public InputDirection property holding a Vector3, or this call fails.
    /// </summary>
    static Vector3 Direction(Component stick) => (Vector3)stick.GetType().GetProperty("InputDirection").GetValue(stick);

    [Fact]
    public void PadsTurnAPressIntoADirectionAndAKnobPosition()
    {
        MonoBehaviour[] sticks = { Pad<VirtualjoyStick>(), Pad<mobileJoyStick>(), Pad<touchRotation>(), Pad<JoyStickLoad>() };
        Engine.Step();
        foreach (var stick in sticks)
        {
            var knob = stick.transform.GetChild(0).GetComponent<Image>().rectTransform;
            // JoyStickLoad's press is expected to give twice the direction of the other pads.
            bool always = stick is JoyStickLoad;
            ((IPointerDownHandler)stick).OnPointerDown(new PointerEventData { position = new Vector2(150, 100) });
            // With the pivot at the corner and the rect at the origin, the press lands at local
            // (150, 100). That gives x = 150 / 200 × 2 - 1 = 0.5 and y = 100 / 200 × 2 - 1 = 0.
            // Screen y becomes the direction's z.
            Assert.Equal(new Vector3(always ? 1 : 0.5f, 0, 0), Direction(stick));
            // The knob moves by the direction times 200 / 3: 0.5 gives 33.33 and 1 gives 66.67.
            Assert.Equal(always ? 66.67f : 33.33f, knob.anchoredPosition.x, 2);
            ((IDragHandler)stick).OnDrag(new PointerEventData { position = new Vector2(200, 0) });
            // A drag to the corner (200, 0) gives (1, 0, -1), which is expected scaled down to
            // length 1.
            Assert.Equal(1, Direction(stick).magnitude, 4);
            Assert.Equal(new Vector3(1, 0, -1).normalized, Direction(stick));
            ((IPointerUpHandler)stick).OnPointerUp(new PointerEventData());
            // Releasing the pad sets both the direction and the knob back to zero.
            Assert.Equal(Vector3.zero, Direction(stick));
            Assert.Equal(0, knob.anchoredPosition.x);
        }
    }

    [Fact]
    public void StickCharactersMoveTurnAndAnimate()
    {
        var cam = Make<Camera>("MainCamera");
        cam.transform.rotation = Quaternion.Euler(0, 90, 0);
        var stick = Pad<VirtualjoyStick>();
        var load = Pad<JoyStickLoad>();
        var turn = Pad<touchRotation>();
        var ball = Make<charmovement>();
        var body = ball.gameObject.AddComponent<Rigidbody>();
        ball.joyStick = stick;
        var coins = ball.gameObject.AddComponent<coinImmision>();
        coins.coin = Prefab(Make<Collider>("coin")).gameObject;
        coins.coinImmisionPosition = Enumerable.Range(0, 6).Select(i => new GameObject("spot")).ToArray();
        var chain = Make<moveunityChain>();
        chain.joystick = stick;
        var walker = Make<movuPlyer>();
        walker.joystick = stick;
        var free = Make<moveFree>();
        (free.joy, free.rotJoy) = (load, turn);
        var pitch = Make<rotateCam>();
        pitch.tr = turn;
        var joy = Make<PlayerMoveByJoy>();
        (joy.joystick, joy.joystick1, joy.cam) = (load, Pad<JoyStickLoad>(), Make<Camera>());
        var chainAnim = Make<UnityChainAnimControoler>();
        chainAnim.joystick = load;
        var cowboy = Make<cowBoyAnimController>();
        cowboy.joystick = stick;
        var robot = Make<roboteAnimControl>();
        (robot.Anim, robot.tr) = (new GameObject("robot model").AddComponent<Animator>(), joy.joystick1);
        foreach (var c in new Component[] { chain, joy, chainAnim, cowboy }) c.gameObject.AddComponent<Animator>();
        Engine.Step();
        // After the first frame the ball's rigidbody has maxAngularVelocity 25 and drag 0.5, and
        // six coins exist, one for each spawn spot.
        Assert.Equal((25, 0.5f, 6), (body.maxAngularVelocity, body.drag, Tagged("coin").Length));

        // The directions are set directly, with no pointer events, so the frame that follows sees
        // exactly these inputs.
        stick.InputDirection = new Vector3(0.5f, 0, 0);
        load.InputDirection = new Vector3(0, 0, 1);
        turn.InputDirection = new Vector3(1, 0, 0.2f);
        joy.joystick1.InputDirection = new Vector3(0.6f, 0, -0.8f);
        Engine.Step();
        // Stick x of 0.5 shows up as ball velocity along -z, with the main camera turned 90
        // degrees about y.
        Assert.Equal(new Vector3(0, 0, -0.2f), body.velocity);
        Assert.Equal(new Vector3(0.2f, 0, 0.2f * -1), chain.transform.position);
        Assert.True(chain.GetComponent<Animator>().GetBool("Walk"));
        // The walker moves 0.75 on x for the same stick x of 0.5.
        Assert.Equal(new Vector3(0.75f, 0, 0), walker.transform.position);
        // The free mover goes 0.125 along z for load input z of 1. It also turns 1 degree about y
        // from the turn pad's x of 1.
        Assert.Equal(new Vector3(0, 0, 0.125f), free.transform.position);
        Assert.Equal(Quaternion.Euler(0, 1, 0).y, free.transform.rotation.y, 5);
        // The turn pad's z of 0.2 pitches this camera by -0.2 degrees.
        Assert.Equal(Quaternion.Euler(-0.2f, 0, 0).x, pitch.transform.rotation.x, 5);
        Assert.Equal(new Vector3(0, 0, 0.2f), joy.transform.forward * 0.2f);
        Assert.Equal(0, joy.transform.rotation.y);
        // joy keeps facing +z and its body does not turn, while its camera pitches 1.6 degrees
        // from joystick1's (0.6, 0, -0.8).
        Assert.Equal(Quaternion.Euler(1.6f, 0, 0).x, joy.cam.transform.rotation.x, 5);
        Assert.True(joy.GetComponent<Animator>().GetBool("Run"));
        Assert.True(chainAnim.GetComponent<Animator>().GetBool("Run"));
        Assert.True(cowboy.GetComponent<Animator>().GetBool("walk_f"));
        Assert.True(robot.Anim.GetBool("run"));

        ball.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Water"));
        stick.InputDirection = new Vector3(0, 0, 0.95f);
        Input.Press(KeyCode.G);
        Input.Press(KeyCode.F);
        cowboy.Wepon();
        Engine.Step();
        // In water with stick z at 0.95, the ball's x velocity is expected to be 0.95 × 2 × 0.02 =
        // 0.038, and z stays -0.2.
        Assert.Equal(new Vector3(0.95f * 2 * 0.02f, 0, -0.2f), body.velocity);
        Assert.Equal(0.64f, chain.transform.position.z + 0.2f, 4);
        Assert.True(chain.GetComponent<Animator>().GetBool("Run"));
        Assert.True(cowboy.GetComponent<Animator>().GetBool("s_walk_f") && cowboy.GetComponent<Animator>().GetBool("s_to_h"));
        Assert.True(robot.Anim.GetBool("coRun") && robot.Anim.GetBool("coFire") && !robot.Anim.GetBool("run"));
        ball.Jump();
        // The jump in water is expected to give 100 × 0.02 = 2 upward.
        Assert.Equal(100 * 0.02f, body.velocity.y, 4);
        ball.gameObject.SendMessage("OnTriggerExit", Make<Collider>("Water"));
        // Leaving the water leaves moveSpeed at 20 and jumpPower at 500.
        Assert.Equal((20, 500), (ball.moveSpeed, ball.jumpPower));
        GameObject touched = Tagged("coin")[2];
        ball.gameObject.SendMessage("OnTriggerEnter", touched.GetComponent<Collider>());
        Engine.Step();
        Assert.True(touched == null);
        // Touching the third coin removes it, leaving 5 of the 6.
        Assert.Equal(5, Tagged("coin").Length);

        stick.InputDirection = new Vector3(-0.5f, 0, 0);
        load.InputDirection = Vector3.zero;
        joy.joystick1.InputDirection = new Vector3(1, 0, 0);
        Input.Release(KeyCode.G);
        Input.Press(KeyCode.N);
        cowboy.Human();
        Engine.Step();
        Assert.True(cowboy.GetComponent<Animator>().GetBool("walk_b") && cowboy.GetComponent<Animator>().GetBool("h_to_s"));
        Assert.True(chainAnim.GetComponent<Animator>().GetBool("Idle"));
        Assert.True(joy.GetComponent<Animator>().GetBool("Ready"));
        // joystick1 at (1, 0, 0) turns joy 5 degrees about y, and with load at zero the animators
        // are expected to switch to Idle and Ready.
        Assert.Equal(Quaternion.Euler(0, 5, 0).y, joy.transform.rotation.y, 5);
        Assert.True(robot.Anim.GetBool("run") && !robot.Anim.GetBool("coRun"));
    }
}
