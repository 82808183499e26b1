/*
 * Exercises the game's world scripts: music and sound, timed scene loads, camera switching,
 * lights, level-of-detail, facing and animation speeds. Each test builds objects through the
 * inherited Scenes helpers such as Make, Sound, Add, Eye and Solid, then advances the Host and
 * checks component state. Several scripts keep static fields that outlive a single test, so the
 * tests set those first to start from a known value.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Music and sound, scene timing and cameras, lights and looks.</summary>
public class WorldTests : Scenes
{
    [Fact]
    public void MenuMusicLoopsUntilASceneStopsItAndRestartsWhenOneStartsIt()
    {
        // These are static flags, so a value left by another test would change what the music
        // script does on its first run.
        audioStartStopMusic.isMusicPlay = true;
        audioStopStart.restartMusicFromTut = false;
        GameObject music = Make("music");
        AudioSource source = Sound(music);
        Add<audioStartStopMusic>(music);
        Host.Run();
        Assert.True(source.isPlaying && source.loop);

        // A scene flagged isStopMusic must stop the already looping source created above, not a
        // source of its own.
        Add<audioStopStart>(Make("quiet scene"), s => s.isStopMusic = true);
        Host.Run();
        Assert.False(source.isPlaying);

        Add<audioStopStart>(Make("tutorial scene"), s => s.isStartMusic = true);
        Host.Run();
        Assert.True(source.isPlaying);
        // Restarting from the tutorial is expected to clear this static flag again.
        Assert.False(audioStopStart.restartMusicFromTut);
    }

    [Fact]
    public void ALevelPlaysOneOfItsFourSongs()
    {
        GameObject o = Make("level music");
        AudioSource source = Sound(o);
        // Four distinct clips let the assertion accept whichever one the script chooses.
        AudioClip[] songs = Enumerable.Range(1, 4).Select(i => new AudioClip { name = "song" + i, length = 60 }).ToArray();
        Add<musicPlay>(o, m => { m.song1 = songs[0]; m.song2 = songs[1]; m.song3 = songs[2]; m.song4 = songs[3]; });
        Host.Run();
        Assert.Contains(source.clip, songs);
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void ASoundReplaysWhenItEnds()
    {
        GameObject o = Make("chime");
        AudioSource source = Sound(o, 0.15f);
        Add<noDoublePlayASound>(o);
        // Twelve runs are expected to outlast this short sound, so isPlaying afterwards means it
        // was started again.
        Host.Run(12);
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void LevelMusicStartsLoopedOnlyWhereNoneIsPlayingAndALevelCanRemoveIt()
    {
        GameObject first = Make("jumpstart");
        AudioSource started = Sound(first);
        Add<audioRestartAftrLvlPlay>(first);
        Host.Run();
        Assert.True(started.isPlaying && started.loop);

        // Objects with these two names count as music already playing, so the second script must
        // leave its source silent.
        Make("levelMusic");
        Make("levelMusicJumpstart");
        GameObject second = Make("second");
        AudioSource notStarted = Sound(second);
        Add<audioRestartAftrLvlPlay>(second);
        Host.Run();
        Assert.False(notStarted.isPlaying);

        Add<levelStopMusic>(Make("silent level"));
        Host.Run();
        Assert.Null(GameObject.Find("levelMusic"));
        Assert.Null(GameObject.Find("levelMusicJumpstart"));
    }

    [Fact]
    public void PreservedObjectsSurviveALevelLoad()
    {
        GameObject kept = Make("kept");
        Add<dontDestroy>(kept);
        GameObject alsoKept = Make("also kept");
        Add<levelSwitchPreserveMe>(alsoKept);
        GameObject gone = Make("gone");
        Add<GUIrestartGame>(gone);
        Host.Run();
        // Clicking the restart button loads a level; a destroyed object then converts to false
        // under Unity's boolean check.
        Host.Click("Start over.");
        Assert.True(kept);
        Assert.True(alsoKept);
        Assert.False(gone);
    }

    [Fact]
    public void AClickPlaysASoundAndExplodePlaysTheExplosionWhereTheObjectWas()
    {
        Eye();
        GameObject button = Solid("button", 0, 0, 10);
        AudioSource click = Sound(button);
        Add<audioPlayOnBtnUp>(button);
        ClickAt(400, 300);
        Assert.True(click.isPlaying);

        GameObject mine = Make("mine", 7);
        Add<audioSoundEvent>(mine, a => a.explosionClip = new AudioClip { name = "bang", length = 1 });
        Host.Run();
        // Explode is sent by message name, and the mine must be gone by the next run.
        mine.SendMessage("Explode", null);
        Host.Run();
        Assert.False(mine);
        // Unity names the temporary object created by AudioSource.PlayClipAtPoint this way, and
        // its x of 7 matches the mine's position.
        GameObject bang = GameObject.Find("One shot audio");
        Assert.Equal(7, bang.transform.position.x);
        Assert.True(bang.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void ASceneLoadsTheComicAfterThreeSecondsAndAComicPageGoesOnAnyButton()
    {
        Add<changeLevelWait>(Make("intro"), c => c.comicBookIntroLvl = 6);
        // 149 runs and then 2 more fall on either side of the three-second delay, so the load
        // happens only in the second batch.
        Host.Run(149);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(2);
        Assert.Equal(6, Application.loadedLevel);

        Add<changelevelcomicpage>(Make("comic"));
        Host.Run();
        // Any button counts, so a mouse button press is enough to leave the comic page.
        Press("mouse 1");
        Assert.Equal("levelSelect", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(2, true)]
    [InlineData(3, false)]
    public void InTheListedLevelsCameraOneShowsForTwoSecondsThenCameraTwoAndTheWave(int level, bool switches)
    {
        // Level 2 is one of the levels where the switch happens and level 3 is not, as the
        // InlineData rows show.
        Host.Reset(level);
        // timeToWave is static and must start false for the before-switch checks.
        cameraSwitch.timeToWave = false;
        Camera one = Add<Camera>(Make("camera1")), two = Add<Camera>(Make("camera2"));
        Add<cameraSwitch>(Make("switch"), c => { c.camera1 = one; c.camera2 = two; });
        GameObject mouse = Make("Arithmemouse");
        Animation animation = Add<Animation>(mouse);
        Add<animWaveHello>(mouse);
        Host.Run(99);
        Assert.Equal(switches, one.enabled && !two.enabled);
        Assert.False(animation.IsPlaying("waveHello"));
        // 99 runs fall short of the two seconds and 3 more pass them.
        Host.Run(3);
        Assert.Equal(switches, !one.enabled && two.enabled && cameraSwitch.timeToWave);
        Assert.Equal(switches, animation.IsPlaying("waveHello"));
        // The wave speed is checked in both rows, so it is set even where the cameras never
        // switch.
        Assert.Equal(0.4f, animation["waveHello"].speed);
        // After a further stretch the static flag is expected back to false.
        Host.Run(110);
        Assert.False(cameraSwitch.timeToWave);
    }

    [Fact]
    public void ALightBlinksEveryFlickerSpeedAndAnotherFlickersAtRandom()
    {
        GameObject blink = Make("blink");
        Light blinking = Add<Light>(blink);
        Add<blinkingLight>(blink, b => b.flickerSpeed = 0.1f);
        GameObject flicker = Make("flicker");
        Light flickering = Add<Light>(flicker);
        Add<flickeringLight>(flicker);
        Host.Run();
        Assert.True(blinking.enabled);
        Assert.False(flickering.enabled);
        // With flickerSpeed 0.1, five runs cover one blink period here: off after five, on again
        // after ten.
        Host.Run(5);
        Assert.False(blinking.enabled);
        Host.Run(5);
        Assert.True(blinking.enabled);
        bool on = false, off = false;
        // Random flicker is checked only statistically: over 500 runs the light must be seen both
        // on and off.
        for (int i = 0; i < 500; i++)
        {
            Host.Run();
            on |= flickering.enabled;
            off |= !flickering.enabled;
        }
        Assert.True(on && off);
    }

    [Fact]
    public void LODShowsTheHighModelNearAndTheLowOneBeyondTheSquaredDistance()
    {
        Eye();
        GameObject model = Make("model", 0, 0, 15), high = Make("high"), low = Make("low");
        Add<LOD>(model, l => { l.HighRes = high; l.LowRes = low; l.distance1 = 400; });
        // Distance is compared squared: z 15 gives 225, under distance1 of 400, so the high model
        // shows.
        Host.Run();
        Assert.True(high.active && !low.active);
        // At z 25 the squared distance is 625, past 400, so the low model takes over.
        model.transform.position = new Vector3(0, 0, 25);
        Host.Run();
        Assert.True(!high.active && low.active);
    }

    [Fact]
    public void AnObjectFacesItsTarget()
    {
        GameObject o = Make("sign");
        Add<LookAtPlayer>(o, l => l.target = Make("player", 10, 10).transform);
        Host.Run();
        Vector3 f = o.transform.forward;
        // A target at (10, 10) lies along the diagonal, so the normalized forward has x and y of
        // 1/√2, about 0.707, to three places.
        Assert.Equal(0.707f, f.x, 3);
        Assert.Equal(0.707f, f.y, 3);
    }

    [Theory]
    [InlineData(typeof(animAggyIdleSlow), "idleA", 0.2f)]
    [InlineData(typeof(animTobySlow), "idleT", 0.1f)]
    [InlineData(typeof(animationSlowCamera), "idleCamera", 0.001f)]
    [InlineData(typeof(animationSlowLean), "leanLeftB", 0.8f)]
    [InlineData(typeof(animationSlowLeanToby), "leanRightT", 0.4f)]
    [InlineData(typeof(animationSlowTryAgain), "tryAgain", 0.2f)]
    [InlineData(typeof(playerTiltAggy), "leanLeftA", 0.3f)]
    [InlineData(typeof(playerTiltToby), "idleT", 0.1f)]
    public void AnimationScriptsSetTheirClipSpeedsWhenLoaded(Type script, string clip, float speed)
    {
        GameObject o = Make("animated");
        Animation animation = Add<Animation>(o);
        // The script comes in as a Type, so the non-generic AddComponent overload is used.
        o.AddComponent(script);
        Host.Run();
        Assert.Equal(speed, animation[clip].speed);
    }
}
