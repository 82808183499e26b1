/*
 * Tests the launchers, projectiles, touch and on-screen fire buttons, and the flight simulator.
 * FlightControl flies a rigidbody from the Throttle, Roll, Yaw, Pitch and Airbrake inputs, and the
 * speed, heading, bank and attitude it produces appear in FlightSim's static fields, which the HUD
 * draws and the tests read. Weapons and PlayerFire hang under the plane and fire shells from
 * alternating pods. Fire input comes from held keys, Host.Touches and ClickAt, and spawned copies
 * are found by prefab name with Clones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Shooting, and the flight simulator with its HUD and weapons.</summary>
public class ShootingTests : Scenes
{
    [Fact]
    public void TheLauncherFiresOnReleaseOfItsPlayersButton()
    {
        Transform bullet = Prefab("bullet").transform;
        // Each launcher fires only when its button is released, Fire1 for player one and Fire2 for
        // player two, and the bullet appears at that launcher's position.
        Add<missleLauncher>(Make("one", 1, 2, 3), m => m.prefabBullet = bullet);
        Add<missleLauncher>(Make("two", 9), m => { m.prefabBullet = bullet; m.isPlayer2 = true; });
        Host.Hold("Fire1");
        Host.Run();
        Assert.Empty(Clones("bullet"));
        Host.Hold("Fire1", false);
        Host.Run();
        Assert.Equal(new Vector3(1, 2, 3), Assert.Single(Clones("bullet")).transform.position);

        Press("Fire2");
        Assert.Equal(9, Clones("bullet")[1].transform.position.x);
    }

    [Fact]
    public void AFireballFliesAtAHundredAndGoesAfterASecond()
    {
        Rigidbody ball = Prefab("fireball", body: true).GetComponent<Rigidbody>();
        GameObject launcher = Make("launcher");
        // Turned 90 degrees about y, the launcher faces +x, so the shot's speed of 100 shows along
        // x. After 50 frames the fireball has been destroyed.
        launcher.transform.rotation = Quaternion.Euler(0, 90, 0);
        Add<launchFireBall>(launcher, l => l.projectile = ball);
        Host.Hold("Fire1");
        Host.Run();
        Rigidbody shot = Assert.Single(Clones("fireball")).GetComponent<Rigidbody>();
        Assert.Equal(100, shot.velocity.x, 1);
        Host.Run(50);
        Assert.Empty(Clones("fireball"));
    }

    [Fact]
    public void AProjectileIgnoresThePlayerIsPushedAndVanishesOnAHitOrInTime()
    {
        // The shot starts inside the tagged player and is not destroyed by touching it. With
        // destroyTime 0.5 it is still alive after 2 frames, pushed past 30 along z, and gone by
        // frame 26.
        GameObject player = Solid("player");
        player.tag = "Player";
        GameObject shot = Solid("shot");
        Rigidbody body = Add<Rigidbody>(shot);
        Add<projectile>(shot, p => p.destroyTime = 0.5f);
        Host.Run(2);
        Assert.True(shot);
        Assert.True(body.velocity.z > 30);
        Host.Run(24);
        Assert.False(shot);

        // The second shot keeps its default destroyTime and survives its first frame. A wall
        // placed one unit ahead of it then destroys it within two frames.
        GameObject second = Solid("second", 0, 10);
        Add<Rigidbody>(second);
        Add<projectile>(second);
        Host.Run();
        Assert.True(second);
        Solid("wall", 0, 10, 1);
        Host.Run(2);
        Assert.False(second);
    }

    [Fact]
    public void TouchesOnA3DButtonFireOneBulletPerTouchAndOnTheLevelButtonLoadLevelFour()
    {
        Eye();
        GameObject button = Solid("fire", 0, 0, 10);
        // button3D fires on the touch that begins; the three Stationary touches that follow add
        // nothing, leaving one bullet.
        Add<button3D>(button, b => { b.@object = button; b.prefabBullet = Prefab("bullet").transform; });
        Host.Touches(TouchAt(400, 300));
        Host.Run();
        for (int i = 0; i < 3; i++)
        {
            Host.Touches(TouchAt(400, 300, TouchPhase.Stationary));
            Host.Run();
        }
        Assert.Single(Clones("bullet"));

        GameObject level = Solid("level", 0, 0, 10);
        Add<GUIbuttonRaycast>(level, b => b.@object = level);
        // A new touch on a GUIbuttonRaycast solid loads level 4.
        Host.Touches(TouchAt(400, 300));
        Host.Run();
        Assert.Equal(4, Application.loadedLevel);
    }

    static GameObject TextureButton(string name)
    {
        GameObject o = Make(name);
        // A 128 by 128 inset at the screen origin, so touches at 64,64 and 10,10 land on it.
        Add<GUITexture>(o, t => t.pixelInset = new Rect(0, 0, 128, 128));
        return o;
    }

    [Fact]
    public void TouchesBeginningOnAGUITextureFire()
    {
        GameObject o = TextureButton("fire");
        Add<GUITextureIphoneBtn>(o, b => b.prefabBullet = Prefab("bullet").transform);
        GUIbuttonWorking working = Add<GUIbuttonWorking>(o);
        // A Moved touch fires nothing; the following touch at the same point in TouchAt's default
        // phase fires once.
        Host.Touches(TouchAt(64, 64, TouchPhase.Moved));
        Host.Run();
        Assert.Empty(Clones("bullet"));
        Assert.Equal(0, working.x);
        Host.Touches(TouchAt(64, 64));
        Host.Run();
        Assert.Single(Clones("bullet"));
        Assert.Equal(1, working.x);
    }

    [Fact]
    public void OnScreenFireButtonsSpawnBullets()
    {
        Add<GUIfireButton>(Make("plain"), b => b.prefabBullet = Prefab("plain").transform);
        Add<GUIfireButtonIphoneRect>(Make("rect"), b => { b.prefabBullet = Prefab("rect").transform; b.controlRect = new Rect(0, 0, 400, 600); });
        Add<OnGUITouchFix>(TextureButton("touch"), b => b.prefabBullet = Prefab("touch").transform);
        // A mouse click at 64,240 fires only GUIfireButton. The rect and texture buttons need a
        // touch, and an Ended touch at 64,64 fires each of them once.
        ClickAt(64, 240);
        Assert.Single(Clones("plain"));
        Assert.Empty(Clones("rect"));
        Assert.Empty(Clones("touch"));

        ClickAt(64, 240, TouchAt(64, 64, TouchPhase.Ended));
        Assert.Single(Clones("rect"));
        Assert.Single(Clones("touch"));
    }

    [Theory]
    [InlineData(typeof(GUIiphoneFireButtonBak))]
    [InlineData(typeof(GUIiponeFireButton))]
    public void TheIphoneFireButtonsFireForwardIgnoringTheShooterOncePerReloadTime(Type button)
    {
        GameObject shooter = Solid("shooter");
        // Rotated -90 about y, the shooter faces -x, so rockets fly at -20 along x. They start
        // inside the shooter's solid, and none may end up moving toward +x. With reloadTime 0.5,
        // 30 touched frames allow exactly two rockets.
        shooter.transform.rotation = Quaternion.Euler(0, -90, 0);
        GameObject icon = TextureButton("icon");
        Component script = shooter.AddComponent(button);
        button.GetField("projectile").SetValue(script, Prefab("rocket", body: true).GetComponent<Rigidbody>());
        button.GetField("rocketButton").SetValue(script, icon.GetComponent<GUITexture>());
        button.GetField("reloadTime").SetValue(script, 0.5f);
        for (int i = 0; i < 30; i++)
        {
            Host.Touches(TouchAt(10, 10));
            Host.Run();
        }
        GameObject[] rockets = Clones("rocket");
        Assert.Equal(2, rockets.Length);
        Assert.Equal(-20, rockets[0].GetComponent<Rigidbody>().velocity.x, 1);
        Assert.DoesNotContain(Clones("rocket"), r => r.GetComponent<Rigidbody>().velocity.x > 0);
    }

    static GameObject Plane()
    {
        // The plane starts at y 100 with these constants, and the speed, drag and smoothing checks
        // below depend on them.
        GameObject plane = Solid("plane", 0, 100);
        Rigidbody body = Add<Rigidbody>(plane);
        Add<FlightControl>(plane, f =>
        {
            f.flyer = plane.transform; f.flyerRigidbody = body;
            f.accelerateConst = 5; f.liftConst = 2; f.minSmooth = 1; f.maxSmooth = 10;
        });
        return plane;
    }

    [Fact]
    public void ThePlaneFliesOnThrottleTurnsOnItsAxesAndTheHudShowsIt()
    {
        GameObject plane = Plane();
        Transform waypoint = Make("waypoint", 10, 100, 10).transform;
        Add<WaypointGUI>(plane, w => w.waypoint = waypoint);
        Add<HUD>(Make("hud"));
        Host.Axis("Throttle", -1);
        Host.Axis("Roll", 1);
        Host.Axis("Yaw", 1);
        Host.Run(50);
        Assert.True(plane.transform.position.z > 1);
        Assert.True(plane.transform.position.y > 100);
        // thrust is trueSpeed over maxSpeed 100. After 50 frames at Throttle -1 it lies between
        // 0.5 and 1, and drag is expected to equal 2 * thrust * thrust, for example 1.28 at thrust
        // 0.8.
        float thrust = FlightSim.trueSpeed / 100;
        Assert.InRange(thrust, 0.5f, 1);
        Assert.Equal(2 * thrust * thrust, plane.GetComponent<Rigidbody>().drag, 3);
        // Roll 1 must give a negative bank, and Yaw 1 a heading between 0 and 90.
        Assert.True(FlightSim.bank < 0 && FlightSim.heading > 0 && FlightSim.heading < 90, FlightSim.bank + " " + FlightSim.heading);
        Assert.Equal(100, FlightSim.maxSpeed);

        // The HUD toggle shows each FlightSim value with its label, speed and altitude truncated
        // to ints, and FPS at 50.00. A second toggle hides them again.
        Host.Click("Toggle Hud");
        Assert.True(Host.Shows("Speed - " + (int)FlightSim.trueSpeed));
        Assert.True(Host.Shows("Heading - " + FlightSim.heading));
        Assert.True(Host.Shows("Bank - " + FlightSim.bank));
        Assert.True(Host.Shows("Attitude- " + FlightSim.attitude));
        Assert.True(Host.Shows("Altitude - " + (int)plane.transform.position.y));
        Assert.True(Host.Shows("FPS - 50.00"));
        Assert.Contains(Host.Gui, c => c.text.StartsWith("Distance to waypoint - "));
        // distance2 is the waypoint distance truncated to an int.
        Assert.Equal(WaypointGUI.distance2, (int)Vector3.Distance(plane.transform.position, new Vector3(10, 100, 10)));

        Host.Click("Toggle Hud");
        Assert.False(Host.Shows("Bank - " + FlightSim.bank));

        foreach (int side in new[] { 1, -1 })
        {
            // A waypoint placed 10 to the plane's side and 10 ahead must give angle2 the sign
            // opposite to that side.
            waypoint.position = plane.transform.position + plane.transform.rotation * new Vector3(side * 10, 0, 10);
            Host.Run();
            Assert.Equal(-side, Math.Sign(WaypointGUI.angle2));
        }

        float[] steps = new float[2];
        for (int i = 0; i < 2; i++)
        {
            // One frame runs without the airbrake and one with it. The braked forward step must
            // drop below 70% of the unbraked one, and trueDrag must be positive.
            Host.Hold("Airbrake", i == 1);
            Vector3 before = plane.transform.position;
            Host.Run();
            steps[i] = Vector3.Dot(plane.transform.position - before, plane.transform.forward);
        }
        Assert.True(FlightSim.trueDrag > 0);
        Assert.True(steps[1] < steps[0] * 0.7f, steps[0] + " " + steps[1]);
    }

    [Fact]
    public void WithoutThrottleThePlaneHoldsItsPlaceAndPitchesUp()
    {
        GameObject plane = Plane();
        // Throttle 1 leaves trueSpeed at 0 and z unchanged, while Pitch 1 still raises the
        // attitude.
        Host.Axis("Throttle", 1);
        Host.Axis("Pitch", 1);
        Host.Run(50);
        Assert.Equal(0, FlightSim.trueSpeed);
        Assert.Equal(0, plane.transform.position.z, 3);
        Assert.True(FlightSim.attitude > 0);
    }

    [Fact]
    public void AboveTheLevelFlightAndControlSpeedsTheNoseStaysUpAndTheControlsStayAtTheirBound()
    {
        FlightControl f = Plane().GetComponent<FlightControl>();
        // With level flight at 50% and speed over 75 after 100 frames, the private nosePitch must
        // stay within 0..1 and smoothRotation at or above maxSmooth 0.5. Both are read by
        // reflection.
        f.levelFlightPercent = 50; f.maxDiveForce = 30; f.noseDiveConst = 1; f.minSmooth = 0; f.maxSmooth = 0.5f;
        Host.Axis("Throttle", -1);
        Host.Run(100);
        Func<string, object> field = name => typeof(FlightControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        Assert.True(FlightSim.trueSpeed > 75);
        Assert.InRange((float)field("nosePitch"), 0, 1);
        Assert.True((float)field("smoothRotation") >= 0.5f);
    }

    [Fact]
    public void WeaponsOnAFlyingPlaneFireFromThePodsInTurnOncePerReloadUntilAmmoRunsOutAndKeysSwitchThem()
    {
        GameObject plane = Plane();
        GameObject root = Make("weapons", 0, 100);
        // Weapons sits under the plane and both guns under Weapons; after one frame only the first
        // gun is active.
        root.transform.parent = plane.transform;
        Add<Weapons>(root);
        Rigidbody shell = Prefab("shell", body: true).GetComponent<Rigidbody>();
        PlayerFire[] guns = new PlayerFire[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject gun = Make("gun" + i, 0, 100);
            gun.transform.parent = root.transform;
            guns[i] = Add<PlayerFire>(gun, f =>
            {
                f.projectile = shell; f.reloadTime = 0.1f; f.ammoCount = 3;
                f.leftPod = Make("left", -1, 100).transform; f.rightPod = Make("right", 1, 100).transform;
                f.leftPod.parent = f.rightPod.parent = gun.transform;
            });
        }
        Host.Run();
        Assert.False(guns[1].gameObject.active);
        Host.Axis("Throttle", -1);
        Host.Axis("Yaw", 1);
        Host.Run(50);
        // The plane is flying and yawed, so its forward differs from world z, and the shell
        // velocity check proves shells follow the plane's heading.
        Assert.True(plane.transform.position.z > 1 && plane.transform.eulerAngles.y > 1);

        Host.Hold("Fire1");
        // For each frame that adds a shell, the test records the frame and the pod nearest the new
        // shell. The shell must start on that pod with velocity plane.forward * 20.
        List<(int frame, string pod)> shots = new List<(int, string)>();
        for (int frame = 0; frame < 30; frame++)
        {
            Host.Run();
            GameObject[] shells = Clones("shell");
            if (shells.Length == shots.Count) continue;
            Transform shot = shells.Last().transform;
            Transform pod = new[] { guns[0].leftPod, guns[0].rightPod }.OrderBy(p => Vector3.Distance(p.position, shot.position)).First();
            Assert.Equal(0, Vector3.Distance(pod.position, shot.position), 3);
            Assert.Equal(0, Vector3.Distance(plane.transform.forward * 20, shot.GetComponent<Rigidbody>().velocity), 3);
            shots.Add((frame, pod.name));
        }
        // With reloadTime 0.1, shots come six frames apart, alternating left, right, left. The
        // third shot spends ammoCount 3, so no more shells appear in the 30 frames.
        Assert.Equal(new[] { (0, "left"), (6, "right"), (12, "left") }, shots);
        Assert.Equal(0, guns[0].ammoCount);

        Host.Hold("Fire1", false);
        // Key 2 activates the second gun and deactivates the first.
        Press("2");
        Assert.True(guns[1].gameObject.active);
        Assert.False(guns[0].gameObject.active);
    }
}
