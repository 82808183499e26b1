/*
 * Covers the serial screen, the main and pause menu, focus handling, and the title, tutorial,
 * restart and texture buttons. Tests drive OnGUI controls with Host.Click, Host.Type and key
 * presses, and read what is drawn with Host.Shows. They then check the PlayerPrefs key "isLegit",
 * the static flags demoIsOrIsnt.isDemo and GUIpasswordA.showPlayButton, Time.timeScale, audio and
 * the loaded level. Menu builds the scene the menu tests share, and Host.Reset switches to a given
 * level index or name first.
 */
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The serial screen, the menus and their buttons, and losing focus.</summary>
public class MenuTests : Scenes
{
    /// <summary>
    /// Puts both serial scripts on one object, the pair every serial-screen test needs.
    /// </summary>
    GameObject SerialScreen()
    {
        GameObject o = Make("serial");
        Add<GUIpasswordA>(o);
        Add<GUIplayFirstPasswordA>(o);
        return o;
    }

    [Fact]
    public void AFreshInstallShowsTheSerialBoxAndAWrongSerialStaysLocked()
    {
        // With nothing stored, isLegit reads 0, so the serial box and its hint show and Play does
        // not.
        SerialScreen();
        Host.Run();
        Assert.True(Host.Shows("Enter Serial"));
        Assert.True(Host.Shows("The serial number is case sensitive."));
        Assert.False(Host.Shows("Play"));

        Host.Click("PasswordField");
        // Twelve typed characters draw as twelve asterisks. A wrong serial leaves isLegit at 0,
        // the static showPlayButton false, and Play hidden.
        Host.Type("not-a-serial");
        Host.Run();
        Assert.True(Host.Shows("************"));
        Assert.Equal(0, PlayerPrefs.GetInt("isLegit"));
        Assert.False(GUIpasswordA.showPlayButton);
        Assert.False(Host.Shows("Play"));
    }

    [Fact]
    public void AStoredRegistrationShowsPlayWhichLoadsLevelOne()
    {
        // A stored isLegit of 1 skips the serial box and shows Play, which loads level 1.
        PlayerPrefs.SetInt("isLegit", 1);
        SerialScreen();
        Host.Run();
        Assert.True(GUIpasswordA.showPlayButton);
        Assert.False(Host.Shows("Enter Serial"));

        Host.Click("Play");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void TheDemoHidesTheSerialBox()
    {
        // Demo mode hides the serial box even though isLegit was never stored.
        demoIsOrIsnt.isDemo = true;
        SerialScreen();
        Host.Run();
        Assert.False(Host.Shows("Enter Serial"));
    }

    [Fact]
    public void LosingOrRegainingFocusUnpausesAudioAndStopsBackgroundRunningOnTheOpenMenuAndThePlayScreen()
    {
        Menu();
        Application.runInBackground = true;
        // Pause(true) on the open menu and Pause(false) on the serial screen must both leave audio
        // unpaused and background running off, whatever they were before.
        Host.Pause(true);
        Assert.False(AudioListener.pause);
        Assert.False(Application.runInBackground);

        Host.Reset();
        SerialScreen();
        Host.Run();
        // Both are set to true first, so the Pause(false) call visibly clears each of them.
        AudioListener.pause = Application.runInBackground = true;
        Host.Pause(false);
        Assert.False(AudioListener.pause);
        Assert.False(Application.runInBackground);
    }

    GUImainMenu Menu(bool registered = true)
    {
        // The default registers the game so menu tests reach the buttons;
        // NothingShowsBeforeUnlockUnlessInTheDemo passes false.
        if (registered) PlayerPrefs.SetInt("isLegit", 1);
        Add<GUIpasswordA>(Make("serial"));
        GameObject start = Make("start");
        // The start object begins inactive, and Play must activate it.
        start.active = false;
        GUImainMenu menu = Add<GUImainMenu>(Make("camera"), m =>
        {
            m.start = start;
            // A credits icon named "logo", which the credits test looks for among the drawn
            // controls.
            m.crediticons = new[] { new Texture { name = "logo" } };
        });
        // Camera goes on the same object after GUImainMenu, then one frame runs so the menu has
        // drawn before any check.
        Add<Camera>(menu.gameObject);
        Host.Run();
        return menu;
    }

    [Fact]
    public void ThePauseMenuOpensPausedAndPlayStartsTheGame()
    {
        GUImainMenu menu = Menu();
        // The menu opens with the game frozen: time scale 0, the audio listener paused, and Play,
        // Options, Credits and Quit on screen. Play restores both, activates start and loads
        // "splash".
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        foreach (string button in new[] { "Play", "Options", "Credits", "Quit" }) Assert.True(Host.Shows(button));

        Host.Click("Play");
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.True(menu.start.active);
        Assert.Equal("splash", Application.loadedLevelName);
    }

    [Fact]
    public void NothingShowsBeforeUnlockUnlessInTheDemo()
    {
        // Unregistered, the menu draws no buttons. Turning demo on makes Options appear after one
        // more frame, so the flag is read while the menu runs.
        Menu(registered: false);
        Assert.False(Host.Shows("Options"));

        demoIsOrIsnt.isDemo = true;
        Host.Run();
        Assert.True(Host.Shows("Options"));
    }

    [Fact]
    public void OptionsSetTheVolumeAndQualityAndBackReturns()
    {
        Menu();
        Host.Click("Options");
        Assert.True(Host.Shows("Volume"));
        // Clicking the slider is expected to set the listener volume to 0.5.
        Host.Click("Slider");
        Assert.Equal(0.5f, AudioListener.volume, 2);

        Host.Click("Graphics");
        Assert.True(Host.Shows("Good"));
        // Quality moves one QualityLevel step per click: from Good, Increase gives Beautiful, and
        // two Decrease clicks step down to Simple.
        Host.Click("Increase");
        Assert.True(Host.Shows("Beautiful"));
        Host.Click("Decrease");
        Host.Click("Decrease");
        Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);

        Host.Click("Back");
        Assert.True(Host.Shows("Credits"));
    }

    [Fact]
    public void CreditsListTheLinesAndIconsAndEscapeReturns()
    {
        Menu();
        Host.Click("Credits");
        Assert.True(Host.Shows("by Sample Author"));
        Assert.True(Host.Shows("logo"));
        Assert.True(Host.Shows("Back"));

        // Escape from the credits returns to the main buttons, and the logo stops drawing.
        Press("escape");
        Assert.True(Host.Shows("Options"));
        Assert.False(Host.Shows("logo"));
    }

    [Fact]
    public void EscapeWhilePlayingPausesAndPlayThenReadsContinue()
    {
        // Starting on level 3, Play keeps level 3 and hides the menu. Escape then freezes time
        // again, and the Play button now reads Continue.
        Host.Reset(level: 3);
        GUImainMenu menu = Menu();
        Host.Click("Play");
        Host.Run(10);
        Assert.Equal(3, Application.loadedLevel);
        Assert.False(Host.Shows("Options"));

        Press("escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Host.Shows("Continue"));
    }

    [Fact]
    public void QuitQuits()
    {
        Menu();
        Host.Click("Quit");
        Assert.True(Host.QuitCalled);
    }

    [Fact]
    public void TheLegalLabelShowsOnlyForAWebPlayerFromAnotherAddress()
    {
        Menu();
        // On the default platform no legal label shows. On a web player it shows only when
        // absoluteURL points to a different host than the game's own.
        Assert.False(Host.Shows("mathgame.example"));
        Application.platform = RuntimePlatform.WindowsWebPlayer;
        Application.absoluteURL = "http://www.mathgame.example/play";
        Host.Run();
        Assert.False(Host.Shows("mathgame.example"));
        Application.absoluteURL = "http://elsewhere.example/play";
        Host.Run();
        Assert.True(Host.Shows("mathgame.example"));
    }

    [Theory]
    [InlineData(false, "levelSelect")]
    [InlineData(true, "15")]
    public void AnyKeyPlaysTheSoundAndASecondLaterLoadsLevelSelectOrTheDemoLevel(bool demo, string level)
    {
        // With space held, 49 frames play the sound but load nothing. By 51 frames the demo has
        // loaded level 15 and the full game "levelSelect".
        demoIsOrIsnt.isDemo = demo;
        GameObject o = Make("title");
        AudioSource sound = Sound(o);
        Add<GUIanyKey>(o);
        Host.Hold("space");
        Host.Run(49);
        Assert.True(sound.isPlaying);
        Assert.Equal("", Application.loadedLevelName);

        Host.Run(2);
        Assert.Equal(level, demo ? Application.loadedLevel.ToString() : Application.loadedLevelName);
    }

    [Theory]
    [InlineData(false, false, 7)]
    [InlineData(true, false, 7)]
    [InlineData(true, true, 15)]
    public void ALevelButtonPlaysItsSoundAndLoadsItsLevelOrTheDemoLevel(bool demo, bool lastTutorial, int level)
    {
        demoIsOrIsnt.isDemo = demo;
        Eye();
        GameObject button = Solid("tutorial", 0, 0, 10);
        AudioSource sound = Sound(button, 3);
        // The click starts the sound, and the load comes between frame 70 and frame 75. Only a
        // demo on the last tutorial level goes to 15; every other case loads thisLevel, 7, even in
        // the demo.
        Add<GUIbtnTutorial>(button, b => { b.thisLevel = 7; b.isLastTutLevel = lastTutorial; });
        ClickAt(400, 300);
        Assert.True(sound.isPlaying);
        Host.Run(70);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(5);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Fact]
    public void StartOverLoadsLevelZero()
    {
        // Starting on level 5 shows that "Start over." loads level 0 rather than reloading the
        // current level.
        Host.Reset(level: 5);
        Add<GUIrestartGame>(Make("restart"));
        Host.Run();
        Host.Click("Start over.");
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// Target of the GUIbutton's message: ButtonPressed stores the button object it is sent.
    /// </summary>
    class Receiver : MonoBehaviour
    {
        public GameObject pressed;
        void ButtonPressed(GameObject button) => pressed = button;
    }

    [Fact]
    public void ATextureButtonShowsHoverAndPressAndSendsItsMessageOnRelease()
    {
        Texture normal = new Texture(), hover = new Texture(), press = new Texture();
        Receiver receiver = Add<Receiver>(Make("receiver"));
        GameObject o = Make("button");
        // The inset spans 100 to 150 on both axes, so the mouse at 120,120 is over the button and
        // 500,500 is outside.
        GUITexture texture = Add<GUITexture>(o, t => { t.texture = normal; t.pixelInset = new Rect(100, 100, 50, 50); });
        Add<GUIbutton>(o, b => { b.normalTexture = normal; b.hoverTexture = hover; b.pressedTexture = press; b.messagee = receiver.gameObject; });

        Host.MouseAt(120, 120);
        Host.Run();
        Assert.Same(hover, texture.texture);
        // While the mouse is held, the pressed texture shows. Release sends ButtonPressed to
        // messagee with the button's object and restores the normal texture.
        Host.Hold("mouse 0");
        Host.Run();
        Assert.Same(press, texture.texture);
        Host.Hold("mouse 0", false);
        Host.Run();
        Assert.Same(o, receiver.pressed);
        Assert.Same(normal, texture.texture);

        Host.MouseAt(500, 500);
        Host.Run();
        Assert.Same(normal, texture.texture);
    }

    [Fact]
    public void LosingFocusStopsTheGame()
    {
        Application.runInBackground = true;
        Add<GUIstopGameWhenMinimized>(Make("stopper"));
        // One frame of GUIstopGameWhenMinimized is enough to turn runInBackground off.
        Host.Run();
        Assert.False(Application.runInBackground);
    }
}
