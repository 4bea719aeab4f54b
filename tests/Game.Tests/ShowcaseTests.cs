/*
 * Covers the cannon with its target and war bar, the effect showcase with its key controls, a few
 * small spinner and spawner scripts, and the post-processing field attributes. Objects are built
 * in code and checked through slider and fill values, tag lookups, text, rotations and reflection.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using Xunit;

public class ShowcaseTests : GameTest
{
    [Fact]
    public void CannonHitsCostTheSetTargetAndTheWarBarFills()
    {
        var canon = Make<fireCanon>();
        canon.camera = Make<Camera>();
        (canon.muzzleFlash, canon.muzzleFlash2) = (Make<ParticleSystem>(), Make<ParticleSystem>());
        canon.impactEffect = Prefab(Make<Collider2D>("spark")).gameObject;
        canon.target = Make<Target>("Target");
        canon.target.gameObject.AddComponent<Collider>();
        canon.target.transform.position = new Vector3(0, 0, 20);
        canon.target.healthbar = Make<HealthBar>();
        canon.target.healthbar.slider = Make<Slider>();
        var war = Make<healthWarcontroller>();
        war.health = Make<Image>();
        war.health.fillAmount = 0.25f;
        // The target starts at 100 of 100. The war bar, set at 0.25, is still within 0.25 to 0.26
        // after one step.
        Engine.Step();
        Assert.InRange(war.health.fillAmount, 0.25f, 0.26f);
        Assert.Equal((100, 100), (canon.target.healthbar.slider.maxValue, canon.target.healthbar.slider.value));

        // A mouse press plays both muzzle flashes, takes 10 from the target and puts a spark at z
        // 19.5. Holding the button for another step does no more damage, and once the target's tag
        // is changed a fresh press does nothing.
        Input.PressMouse(0);
        Engine.Step();
        Assert.True(canon.muzzleFlash.isPlaying && canon.muzzleFlash2.isPlaying);
        Assert.Equal((90, 90), (canon.target.currentHealth, canon.target.healthbar.slider.value));
        Assert.Equal(new Vector3(0, 0, 19.5f), Tagged("spark").Single().transform.position);
        Engine.Step();
        Assert.Equal(90, canon.target.currentHealth);
        canon.target.tag = "Untagged";
        Input.ReleaseMouse(0);
        Input.PressMouse(0);
        Engine.Step();
        Assert.Equal(90, canon.target.currentHealth);
        // takeDamage(90) brings the target to zero. After the long run the target is destroyed and
        // the war bar is full at 1.
        canon.target.takeDamage(90);
        Engine.Run(230, 0.5);
        Assert.True(canon.target == null);
        Assert.Equal(1, war.health.fillAmount);
    }

    [Fact]
    public void ShowcaseStepsThroughEffectsThatSpinMoveAndGo()
    {
        var show = Make<csShowAllEffect>();
        show.Text1 = Make<GUIText>();
        // The showcase gets 52 effect prefabs, each carrying the move, spin and Animation
        // components that the shown effect is checked for.
        show.EffectName = Enumerable.Range(0, 52).Select(i => "effect " + i).ToArray();
        show.Effect = show.EffectName.Select(n =>
        {
            var effect = Prefab(Make<csDestroyEffect>("effect"));
            effect.name = n;
            effect.gameObject.AddComponent<csParticleMove>();
            effect.gameObject.AddComponent<csAnimationSpin>();
            effect.gameObject.AddComponent<Animation>();
            return effect.transform;
        }).ToArray();
        var spinner = Make<Rotateobject>();
        var wheel = Make<circularrotate>();
        var spawner = Make<Instantiate_player>();
        spawner.transform.position = new Vector3(4, 5, 6);
        spawner.player = Prefab(Make<Collider>("Player")).gameObject;
        // After 0.1 seconds, effect 0 is shown at (0, 0, -0.4) with the label "1:effect 0" and its
        // Animation playing. The spinner has turned 2 degrees about z, the wheel 2.5 about y, and
        // the player prefab sits at the spawner's position.
        Engine.Run(0.1);
        GameObject first = Tagged("effect").Single();
        Assert.Equal(("1:effect 0", "effect 0"), (show.Text1.text, first.name));
        Assert.Equal(new Vector3(0, 0, -0.4f), first.transform.position);
        Assert.True(first.GetComponent<Animation>().isPlaying);
        Assert.Equal(Quaternion.Euler(0, 0, 2), spinner.transform.rotation);
        Assert.Equal(Quaternion.Euler(0, 2.5f, 0), wheel.transform.rotation);
        Assert.Equal(new Vector3(4, 5, 6), Tagged("Player").Single().transform.position);

        // Press holds a key for one step, releases it for one, and returns the names of the live
        // effects followed by the label.
        string Press(KeyCode key)
        {
            Input.Press(key);
            Engine.Step();
            Input.Release(key);
            Engine.Step();
            return string.Join(",", Tagged("effect").Select(e => e.name)) + " " + show.Text1.text;
        }
        // Z from the first effect wraps to the last (index 51, label 52), and X wraps forward to 0
        // and then goes to 1. C keeps effect 1, and Z goes back to 0. Only one effect is alive
        // each time.
        Assert.Equal("effect 51 52:effect 51", Press(KeyCode.Z));
        Assert.Equal("effect 0 1:effect 0", Press(KeyCode.X));
        Assert.Equal("effect 1 2:effect 1", Press(KeyCode.X));
        Assert.Equal("effect 1 2:effect 1", Press(KeyCode.C));
        Assert.Equal("effect 0 1:effect 0", Press(KeyCode.Z));
    }

    /// <summary>
    /// Grade only carries attributes for reflection; its fields are never assigned.
    /// </summary>
    class Grade
    {
        [GetSet("gain"), Min(0.5f)] public float gain;
        [Trackball("GetLift"), TrackballGroup] public Vector3 lift;
    }

    [Fact]
    public void PostProcessingAttributesCarryTheirValues()
    {
        // Each attribute's constructor argument is read back through reflection from its public
        // field.
        FieldInfo gain = typeof(Grade).GetField("gain"), lift = typeof(Grade).GetField("lift");
        Assert.Equal("gain", gain.GetCustomAttribute<GetSetAttribute>().name);
        Assert.Equal(0.5f, gain.GetCustomAttribute<MinAttribute>().min);
        Assert.Equal("GetLift", lift.GetCustomAttribute<TrackballAttribute>().method);
        Assert.NotNull(lift.GetCustomAttribute<TrackballGroupAttribute>());
    }
}
