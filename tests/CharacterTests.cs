/*
 * Checks the character-selection scripts in small scenes built with the Scenes helpers. Each test
 * clicks a solid, clicks an OnGUI button or just runs frames, then reads the result from the
 * PlayerPrefs key "Character Selected", the loaded level, sounds and transforms. The selection
 * animations share static flying flags, so the constructor clears them before every test.
 */
using System;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>Picking a character and seeing it appear.</summary>
public class CharacterTests : Scenes
{
    /// <summary>
    /// xUnit creates a new instance for each test, but static flags outlive it. Without this reset,
    /// a flag set by one test's click would leave a character flying in the next test.
    /// </summary>
    public CharacterTests() => animCharacterSelect.isTobyFlying = animCharacterSelect.isAggyFlying = animCharacterSelect.isArithmemouseFlying = false;

    [Theory]
    [InlineData(typeof(GUIbuttonRaycastAggy), 1)]
    [InlineData(typeof(GUIbuttonRaycastArithmemouse), 2)]
    [InlineData(typeof(GUIbuttonRaycastToby), 3)]
    public void ClickingACharacterSavesItPlaysItsSoundAndLoadsLevelTwo(Type picker, int saved)
    {
        Eye();
        GameObject character = Solid("character", 0, 0, 10);
        AudioSource sound = Sound(character, 3);
        // The picker scripts share no base type here, so the type comes from the theory data and
        // its public "object" field is set by reflection to the clicked solid. The expected saved
        // index is Aggy 1, Arithmemouse 2, Toby 3.
        Component script = character.AddComponent(picker);
        picker.GetField("object").SetValue(script, character);
        // A second collider sits straight behind the character at z 50, so the click ray passes
        // through more than one solid.
        Solid("decoy", 0, 0, 50);

        ClickAt(400, 300);
        Assert.Equal(saved, PlayerPrefs.GetInt("Character Selected"));
        Assert.True(sound.isPlaying);
        // The load is delayed: after 97 frames level 2 is not loaded yet, and after 99 it is, so
        // the switch happens on frame 98 or 99.
        Host.Run(97);
        Assert.NotEqual(2, Application.loadedLevel);
        Host.Run(2);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void AMissedClickPicksNothing()
    {
        Eye();
        // "nearer" has no picker and sits at z 10, in front of Aggy at z 20, so the ray stops on
        // it. Running 120 frames outlasts the 99-frame delay, so no pick can still be pending.
        Solid("nearer", 0, 0, 10);
        GameObject aggy = Solid("Aggy", 0, 0, 20);
        Add<GUIbuttonRaycastAggy>(aggy, p => p.@object = aggy);
        ClickAt(400, 300);
        Host.Run(120);
        Assert.Equal(0, PlayerPrefs.GetInt("Character Selected"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TheClickedCharacterFliesForwardAndTheTorusSpins()
    {
        Eye();
        GameObject toby = Solid("Toby", 0, 0, 10);
        Add<animCharacterSelect>(toby, a => a.isToby = true);
        Add<animCharacterSelectGo>(toby, a => a.isToby = true);
        GameObject aggy = Make("Aggy", 5, 0, 10);
        Add<animCharacterSelectGo>(aggy, a => a.isAggy = true);
        GameObject torus = Make("torus");
        Add<animCharacterTorus>(torus);

        // Only Toby has animCharacterSelect, so the click marks Toby alone as flying.
        ClickAt(400, 300);
        Assert.True(animCharacterSelect.isTobyFlying);
        Host.Run(50);
        // In 50 frames Toby moves from z 10 to about 50.8 and the torus turns about 10.4 degrees,
        // while the unclicked Aggy stays at z 10.
        Assert.Equal(50.8f, toby.transform.position.z, 1);
        Assert.Equal(10, aggy.transform.position.z);
        Assert.Equal(10.4f, torus.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void AMouseUpOverACharacterLoadsLevelOne()
    {
        Eye();
        Solid("character", 0, 0, 10);
        Add<characterSelection>(Make("selection"));
        Host.Run();
        // A click at the screen origin misses the solid and loads nothing; the click straight
        // ahead lands on it and loads level 1.
        ClickAt(0, 0);
        Assert.NotEqual(1, Application.loadedLevel);
        ClickAt(400, 300);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void TheTobyButtonFliesTobyPlaysHisClipSavesThreeAndLoadsControls()
    {
        GameObject o = Make("buttons");
        AudioSource source = Sound(o);
        AudioClip toby = new AudioClip { name = "toby", length = 1 };
        Add<characterSelectButtons>(o, b => b.tobySound = toby);
        Host.Run();
        // Host.Click presses the OnGUI button labelled "Toby". The assigned tobySound must become
        // the source's clip and play, and 75 frames later the "controls" level is loaded.
        Host.Click("Toby");
        Assert.True(animCharacterSelect.isTobyFlying);
        Assert.Same(toby, source.clip);
        Assert.True(source.isPlaying);
        Assert.Equal(3, PlayerPrefs.GetInt("Character Selected"));
        Host.Run(75);
        Assert.Equal("controls", Application.loadedLevelName);
    }

    [Fact]
    public void TheChosenCharacterAppearsAtItsSpawnPoint()
    {
        GameObject spawn = Make("spawn", 3, 1, 2);
        // The spawn is turned 90 degrees about y, so the test proves the clone copies the spawn's
        // rotation as well as its position.
        spawn.transform.rotation = Quaternion.Euler(0, 90, 0);
        Add<characterSelect>(spawn, c => c.characterSelected = Prefab("Arithmemouse"));
        Host.Run();
        GameObject mouse = Assert.Single(Clones("Arithmemouse"));
        Assert.Equal(spawn.transform.position, mouse.transform.position);
        Assert.Equal(spawn.transform.rotation, mouse.transform.rotation);
    }

    [Theory]
    [InlineData(3, 1)]
    [InlineData(2, 0)]
    public void CharacterThreeAppearsOnlyWhenItWasChosen(int chosen, int shown)
    {
        // Only a stored choice of 3 makes characterSelect2 clone character3; with 2 stored, no
        // Toby clone appears.
        PlayerPrefs.SetInt("Character Selected", chosen);
        Add<characterSelect2>(Make("spawn", 4), c => c.character3 = Prefab("Toby"));
        Host.Run();
        Assert.Equal(shown, Clones("Toby").Length);
    }
}
