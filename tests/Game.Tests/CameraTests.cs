/*
 * Tests the camera and turret scripts by setting the mouse position and stepping one frame at a
 * time. The first test holds the "Mouse X" axis at 1. It moves the pointer right of x 600 to turn
 * several player and target pairs, then checks which of those turns stop after firing and which go
 * on. It also checks where shots leave blood or sand. The second test runs a single frame of the
 * follow cameras and checks where they stand and which way they face.
 */
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
    static Transform Spot(string name = "spot") => new GameObject(name).transform;

    /// <summary>
    /// Each call puts the mouse at height 300 and x, then runs exactly one frame, so one call is
    /// one frame of pointer input.
    /// </summary>
    static void Pointer(float x)
    {
        Input.mousePosition = new Vector3(x, 300, 0);
        Engine.Step();
    }

    [Fact]
    public void SwipesRightOf600TurnPlayerAndTargetUntilShootingBlocksThem()
    {
        var field = Make<touchField>();
        (field.player, field.Target) = (Spot(), Spot());
        var camCon = Make<CamCon>();
        (camCon.player, camCon.Target, camCon.CamPosAtRotation) = (Spot(), Spot(), Spot());
        camCon.CamPosAtRotation.position = new Vector3(1, 2, 3);
        var main = Make<MainCameraCOntroller>();
        (main.player, main.Target, main.CamPosAtRotation) = (Spot(), Spot(), Spot());
        var screen = Make<touchScreenRotstion>();
        (screen.player, screen.Target) = (Spot(), Spot());
        var free = Make<camera>();
        (free.player, free.Target) = (Spot(), Spot());
        var canon = Make<jumboCanon>();
        canon.maincamera = Make<Camera>();
        canon.touch1 = field;
        canon.bloodEffect = Prefab(Make<Collider2D>("blood")).gameObject;
        canon.sandEffect = Prefab(Make<Collider2D>("sand")).gameObject;
        Input.SetAxis("Mouse X", 1);
        // The first frame past 600 turns nothing, so turning is expected only from the second such
        // frame, when the pointer goes from 700 to 710.
        Pointer(700);
        Assert.Equal(Quaternion.identity, field.player.rotation);
        Pointer(710);
        Transform[] turned = { field.player, field.Target, camCon.player, camCon.Target, main.player, main.Target, screen.player, screen.Target };
        // All eight transforms turn 5 degrees about y in that one frame, while the free camera's
        // player turns only 2 degrees.
        Assert.All(turned, t => Assert.Equal(Quaternion.Euler(0, 5, 0), t.rotation));
        // CamCon's target is expected to be moved onto CamPosAtRotation at (1, 2, 3).
        Assert.Equal(new Vector3(1, 2, 3), camCon.Target.position);
        Assert.Equal(Quaternion.Euler(0, 2, 0), free.player.rotation);

        screen.fire();
        var target = Make<Collider>("Target");
        target.transform.position = new Vector3(0, 0, 10);
        canon.Shoot();
        Pointer(720);
        // After screen.fire and canon.Shoot, the touchField and touchScreenRotstion players stay
        // at 5 degrees, but CamCon still turns, from 5 to 10.
        Assert.Equal(Quaternion.Euler(0, 5, 0), field.player.rotation);
        Assert.Equal(Quaternion.Euler(0, 5, 0), screen.player.rotation);
        Assert.Equal(Quaternion.Euler(0, 10, 0), camCon.player.rotation);
        // The hit point is expected on the near face of the target: 10 - 1/2 = 9.5 at scale 1, and
        // below at scale 8, 10 - 8/2 = 6.
        Assert.Equal(new Vector3(0, 0, 9.5f), Tagged("blood")[0].transform.position);
        Engine.Run(0.8);
        // The blood effect is expected to remove itself within 0.8 seconds.
        Assert.Empty(Tagged("blood"));
        target.transform.localScale = new Vector3(8, 8, 8);
        // A target tagged "rock" gives sand instead of blood.
        target.tag = "rock";
        canon.Shoot();
        Assert.Equal(new Vector3(0, 0, 6), Assert.Single(Tagged("sand")).transform.position);

        // Taking the pointer left of 600 and back lets both blocked scripts turn again, by one
        // more 5 degree step to 10.
        Pointer(100);
        Pointer(700);
        Pointer(710);
        Assert.Equal(Quaternion.Euler(0, 10, 0), field.player.rotation);
        Assert.Equal(Quaternion.Euler(0, 10, 0), screen.player.rotation);
    }

    [Fact]
    public void FollowCamerasPlaceAndTurnThemselves()
    {
        var pos = Make<camPos>();
        // The back point is at (0, 5, -10) and the player is at the origin, so the camera's
        // expected forward, (0, -5, 10) normalized, points at the player.
        pos.camBack = new GameObject("back") { transform = { position = new Vector3(0, 5, -10) } };
        pos.Player = new GameObject("player");
        var ease = Make<camRotation>();
        ease.player = pos.Player;
        ease.player.transform.rotation = Quaternion.Euler(0, 90, 0);
        var aim = Make<test>();
        (aim.from, aim.to) = (Spot(), ease.player.transform);
        Engine.Step();
        Assert.Equal(new Vector3(0, 5, -10), pos.transform.position);
        Assert.Equal(new Vector3(0, -5, 10).normalized, pos.transform.forward);
        // The easing camera moves only a small step toward the player's 90 degree turn in one
        // frame, so its quaternion y stays near 0.0035.
        Assert.InRange(ease.transform.rotation.y, 0.003f, 0.004f);
        // The aim's up is expected along (1, 0, 0), which is the forward of the player after its
        // 90 degree turn about y.
        Assert.Equal(new Vector3(1, 0, 0), aim.transform.rotation * Vector3.up);
    }
}
