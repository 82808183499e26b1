/*
 * Exercises the answer, level-end and piece collision scripts, the flight controls, the lean
 * animations and the acceleration printer. Tests place solids and triggers, set axes, held keys or
 * device tilt on the host, run frames, and check positions, velocities, sounds, loaded levels and
 * playing clips. Most expected numbers are a per-frame step times the frames run, clipped where a
 * border applies.
 */
using System;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Flying into answers, and steering the character.</summary>
public class FlightTests : Scenes
{
    /// <summary>
    /// Builds a solid tagged "Player". The tests rely on that tag: in the wrong-answer test the
    /// untagged rock at the same spot is left alone. The z argument lets a test start the player
    /// already inside another collider.
    /// </summary>
    static GameObject Player(float z = 0)
    {
        GameObject player = Solid("player", 0, 0, z);
        player.tag = "Player";
        return player;
    }

    [Fact]
    public void AWrongAnswerSendsOnlyThePlayerBackToTheStart()
    {
        GameObject wrong = Solid("wrong", 0, 0, 10, trigger: true);
        AudioSource sound = Sound(wrong);
        // Player, rock and trigger all overlap at z 10. The player is sent to the start at z -5,
        // the untagged rock keeps z 10, and the trigger's sound plays.
        Add<WrongAnsDstryTlprt>(wrong, w => w.startPosition = Make("start", 0, 0, -5).transform);
        GameObject rock = Solid("rock", 0, 0, 10);
        GameObject player = Player(10);
        Host.Run();
        Assert.Equal(-5, player.transform.position.z);
        Assert.True(sound.isPlaying);
        Assert.Equal(10, rock.transform.position.z);
    }

    [Fact]
    public void AHitAnswerIsPushedForwardWithItsSound()
    {
        // The answer at z 0.5 overlaps the player at the origin, so one frame is enough for the
        // hit. Its body is then expected to move at about 40 along z.
        GameObject answer = Solid("answer", 0, 0, 0.5f);
        Rigidbody body = Add<Rigidbody>(answer);
        AudioSource sound = Sound(answer);
        Add<answerAcceleration>(answer);
        Player();
        Host.Run();
        Assert.Equal(40, body.velocity.z, 1);
        Assert.True(sound.isPlaying);
    }

    [Theory]
    [InlineData("levelSelect")]
    [InlineData(4)]
    public void ThePlayerHittingTheLevelEndLoadsItsLevelByNameOrIndex(object level)
    {
        Add<OnCollideLoadLevel>(Solid("end", 0, 0, 3), e => e.loadThisLevel = level);
        GameObject player = Player();
        Host.Run();
        // From z 0 the player does not reach the end solid at z 3, so nothing loads until the
        // player is moved onto it.
        Assert.Equal("", Application.loadedLevelName);
        player.transform.position = new Vector3(0, 0, 3);
        Host.Run();
        // A string level is compared with the loaded level name and an int level with the loaded
        // index, both as strings.
        Assert.Equal(level.ToString(), level is string ? Application.loadedLevelName : Application.loadedLevel.ToString());
    }

    [Fact]
    public void PiecesVanishAfterContactAndATriggerPieceLeavesAnExplosion()
    {
        GameObject bit = Solid("bit");
        Add<destroySingleBitOnCollision>(bit, d => d.timeVanish = 1);
        GameObject piece = Solid("piece", 5, 0, 0, trigger: true);
        Add<destroyselfinstant>(piece, d => { d.timeVanish = 1; d.explosion = Prefab("boom").transform; });
        Player();
        Solid("hit", 5);
        // timeVanish 1 outlasts 50 frames but not 52, so both pieces are still there after 50
        // frames and gone after 52. The trigger piece touched "hit" at x 5 and leaves one "boom"
        // clone at that spot. Destroyed Unity objects compare as false, which the Assert.True and
        // Assert.False checks rely on.
        Host.Run(50);
        Assert.True(bit);
        Assert.True(piece);
        Host.Run(2);
        Assert.False(bit);
        Assert.False(piece);
        Assert.Equal(5, Assert.Single(Clones("boom")).transform.position.x);
    }

    [Fact]
    public void PlayerOneSteersWithHorizontalFliesOnItsOwnAndStaysWithinTheBorders()
    {
        // Worked trace: starting at x 99, Horizontal 1 for 10 frames would pass 100, so the border
        // holds x at 100 while z gains 0.6 per frame to reach 6. After reversing with Vertical 1
        // added, x falls 1.6 per frame to 84 and z gains 1.2 per frame to reach 18, twice the
        // unforced rate.
        GameObject one = Make("one", 99);
        Add<playerFlightControlMacOSXD>(one);
        Host.Axis("Horizontal", 1);
        Host.Run(10);
        Assert.Equal(100, one.transform.position.x);
        Assert.Equal(6, one.transform.position.z, 2);
        Host.Axis("Horizontal", -1);
        Host.Axis("Vertical", 1);
        Host.Run(10);
        Assert.Equal(84, one.transform.position.x, 2);
        Assert.Equal(18, one.transform.position.z, 2);
    }

    [Theory]
    [InlineData("", -12)]
    [InlineData("levelSelect", -19.6f)]
    public void PlayerTwoSteersWithHorizontal2WithinBordersThatWidenOnLevelSelect(string level, float x)
    {
        // An empty level name stands for an unnamed level, so only the levelSelect case gets the
        // wider borders.
        Host.Reset(levelName: level);
        GameObject two = Make("two", -10);
        Add<playerFlightControlMacOSXD>(two, p => p.isPlayer2 = true);
        // Horizontal is also set, pushing the other way, so a player-two script that read the
        // player-one axis would move right and fail.
        Host.Axis("Horizontal", 1);
        Host.Axis("Horizontal2", -1);
        Host.Run(5);
        // Over five frames from x -10, the border stops player two at -12 on an unnamed level. On
        // levelSelect it reaches -19.6, so that border lies further out.
        Assert.Equal(x, two.transform.position.x, 2);
    }

    [Fact]
    public void TheSimpleControlCreepsForwardAndSteers()
    {
        GameObject o = Make("craft");
        Add<playerFlightControlMacOSX>(o);
        Host.Axis("Horizontal", 1);
        Host.Run(50);
        // In 50 frames the craft moves 0.1 per frame sideways to x 5, and only 0.002 per frame
        // forward to z 0.1.
        Assert.Equal(5, o.transform.position.x, 2);
        Assert.Equal(0.1f, o.transform.position.z, 3);
    }

    [Fact]
    public void TheDeviceFliesAtTwentyAndTiltsWithinItsBorders()
    {
        GameObject o = Make("device", 90);
        Add<playerFlight_Idevice>(o);
        Host.Tilt(new Vector3(0, -0.5f, 0));
        Host.Run(3);
        // A y tilt of -0.5 moves x by 2 per frame, giving 96 after 3 frames. The next 7 frames
        // would reach 110, so the border caps x at 100. Forward, 10 frames give z 4, which is 0.4
        // per frame, or twenty per second at 50 frames per second.
        Assert.Equal(96, o.transform.position.x, 2);
        Host.Run(7);
        Assert.Equal(100, o.transform.position.x);
        Assert.Equal(4, o.transform.position.z, 2);
    }

    [Fact]
    public void TheWalkerWalksJumpsFallsAndPushesLooseBodies()
    {
        GameObject walker = Make("walker");
        CharacterController controller = Add<CharacterController>(walker);
        Add<playerFlightControlMacOSXC>(walker);
        // Crate and post both sit 1.2 ahead of the walker. Walking pushes the loose crate to about
        // 4 along z but leaves the kinematic post at rest, and the walker stops at z 1.08.
        GameObject crate = Solid("crate", 0, 0, 1.2f);
        Rigidbody loose = Add<Rigidbody>(crate);
        GameObject post = Solid("post", 0, 0, 1.2f);
        Rigidbody fixedBody = Add<Rigidbody>(post, b => b.isKinematic = true);
        Host.Axis("Vertical", 1);
        Host.Run(10);
        Assert.True(controller.isGrounded);
        Assert.Equal(1.08f, walker.transform.position.z, 2);
        Assert.Equal(4, loose.velocity.z, 1);
        Assert.Equal(0, fixedBody.velocity.z);

        // Jump is held for exactly one frame. Ten frames later the walker is airborne above y 1,
        // and 50 more bring it back down to the ground at y 0.
        Host.Hold("Jump");
        Host.Run();
        Host.Hold("Jump", false);
        Host.Run(10);
        Assert.False(controller.isGrounded);
        Assert.True(walker.transform.position.y > 1);
        Host.Run(50);
        Assert.True(controller.isGrounded);
        Assert.Equal(0, walker.transform.position.y);
    }

    [Fact]
    public void ThePushVersionDrivesItsBodyForward()
    {
        GameObject o = Make("craft");
        Rigidbody body = Add<Rigidbody>(o);
        // The body starts kinematic, so the test shows the script makes it dynamic before driving
        // it forward.
        body.isKinematic = true;
        Add<playerFlightControlMacOSXE>(o);
        Host.Run(5);
        Assert.False(body.isKinematic);
        Assert.True(body.velocity.z > 0);
        Assert.True(o.transform.position.z > 0);
    }

    [Theory]
    [InlineData(typeof(playerTilt), false, "a", "leanLeft", "idle")]
    [InlineData(typeof(playerTiltAggy), false, "left", "leanLeftA", "idleA")]
    [InlineData(typeof(playerTiltAggy), true, "d", "leanRightA", "idleA")]
    [InlineData(typeof(playerTiltArith), true, "a", "leanLeftB", "idleB")]
    [InlineData(typeof(playerTiltToby), false, "right", "leanRightT", "idleT")]
    public void LeansFollowThePlayersKeysAndReturnToIdle(Type tilt, bool playerTwo, string key, string lean, string idle)
    {
        GameObject o = Make("character");
        Animation animation = Add<Animation>(o);
        Component script = o.AddComponent(tilt);
        // playerTilt has no isPlayerTwo field, so it skips this block. The other scripts first get
        // the same direction held on the other player's keys (player one uses a and d, player two
        // the left and right keys), and they must not lean.
        if (tilt != typeof(playerTilt))
        {
            tilt.GetField("isPlayerTwo").SetValue(script, playerTwo);
            Host.Hold(playerTwo ? (key == "a" ? "left" : "right") : (key == "left" ? "a" : "d"));
            Host.Run();
            Assert.False(animation.IsPlaying(lean));
        }
        // Holding the script's own key plays the lean clip, and releasing it returns to the idle
        // clip, each after one frame.
        Host.Hold(key);
        Host.Run();
        Assert.True(animation.IsPlaying(lean));
        Host.Hold(key, false);
        Host.Run();
        Assert.True(animation.IsPlaying(idle));
    }

    [Fact]
    public void TheTiltPrinterPrintsTheFramesSummedAcceleration()
    {
        // Console.Out is shared by the whole process, so it is swapped for a StringWriter and
        // restored in finally, even if the run throws.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            Add<inputAccelerationPrint>(Make("printer"));
            // The expected line is the two events weighted by their delta times: (1,0,0)*0.5 +
            // (0,2,0)*0.25 = (0.5, 0.5, 0).
            Host.Tilt(Vector3.zero, new AccelerationEvent(new Vector3(1, 0, 0), 0.5f), new AccelerationEvent(new Vector3(0, 2, 0), 0.25f));
            Host.Run();
        }
        finally { Console.SetOut(console); }
        Assert.Contains("(0.5, 0.5, 0.0)", printed.ToString());
    }
}
