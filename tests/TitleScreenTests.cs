/*
 * checks the title screen: the start button fading into a timed tutorial and then day 1, the
 * tutorial being skippable once seen, the options and credits windows, quit, the title ember's
 * pulse and objects kept across a scene load. Clicks are screen coordinates of GUI buttons, and
 * waits give each fade time to finish.
 */
using UnityEngine;
using Xunit;

public class TitleScreenTests : Play
{
    public TitleScreenTests() : base("TitleScreen") { }

    [Fact]
    public void StartFadesToTheTutorialThenIntoTheFirstDay()
    {
        Run("wait 5");
        // five seconds lets the title grow to a y scale of at least 2.26
        Assert.True(GameObject.Find("Title").transform.localScale.y >= 2.26f);
        // 720 850 is Start; six seconds later the first tutorial card is up, the office music is
        // silent and the tutorial music is near full volume
        Run("click 720 850", "wait 6");
        Assert.NotNull(GameObject.Find("Tutorial1"));
        // on a first run there is no left-click icon, so the tutorial cannot be skipped
        Assert.Null(GameObject.Find("LeftClickIcon"));
        Assert.Equal(0, Get<AudioSource>("OfficeMusic").volume);
        Assert.True(Get<AudioSource>("TutorialMusic").isPlaying && Get<AudioSource>("TutorialMusic").volume > 0.9f);
        Run("wait 10");
        Assert.Null(GameObject.Find("Tutorial1"));
        Assert.NotNull(GameObject.Find("Tutorial2"));
        // the cards advance on their own, Tutorial9 showing 65 seconds after Start, and five
        // seconds later day 1 loads
        Run("wait 55");
        Assert.NotNull(GameObject.Find("Tutorial9"));
        Run("wait 5");
        Assert.Equal("GameStart", EngineHost.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrDay"));
        // finishing the tutorial stores day 1 and marks it seen
        Assert.Equal(1, PlayerPrefs.GetInt("SeenTutorial"));
    }

    [Fact]
    public void OnceSeenTheTutorialEndsOnALeftClick()
    {
        PlayerPrefs.SetInt("SeenTutorial", 1);
        Run("wait 5", "click 720 850", "wait 6");
        // with the tutorial marked seen, the icon appears and one left click leads into the game
        Assert.NotNull(GameObject.Find("LeftClickIcon"));
        Run("click", "wait 3");
        Assert.Equal("GameStart", EngineHost.Scene);
    }

    [Fact]
    public void OptionsSetTheSensitivityThatStartStores()
    {
        Run("wait 5", "click 400 850");
        Assert.True(Drawn("Window", "OPTIONS"));
        // this click sets the slider to 15.5 on the title controller only
        Run("click 720 390");
        Assert.Equal(15.5f, Get<TitleController>("Title").sensitivity, 2);
        Run("click 720 440", "wait 0.02");
        Assert.True(Drawn("Window", "CREDITS") && !Drawn("Window", "OPTIONS"));
        Run("click 720 560", "wait 0.02");
        Assert.True(Drawn("Window", "OPTIONS") && !Drawn("Window", "CREDITS"));
        Run("click 925 280", "wait 0.02");
        Assert.False(Drawn("Window", "OPTIONS"));
        // closing the options stores nothing; Start is what writes the sensitivity
        Assert.Equal(0, PlayerPrefs.GetFloat("Sensitivity"));
        Run("click 720 850");
        Assert.Equal(15.5f, PlayerPrefs.GetFloat("Sensitivity"), 2);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Run("wait 5", "click 1100 840");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void TheEmberPulsesUpToEightAndBackToZero()
    {
        Light ember = Get<Light>("TitleEmber");
        bool top = false, bottom = false;
        // 400 frames of 0.02 seconds sample eight seconds of the pulse
        for (int frame = 0; frame < 400; frame++)
        {
            Run("wait 0.02");
            top |= ember.intensity == 8;
            // the bottom only counts once the top has been seen, so the order up then down is
            // checked, using exact values 8 and 0
            bottom |= top && ember.intensity == 0;
        }
        Assert.True(bottom);
    }

    [Fact]
    public void DoNotDestroyKeepsItsObjectThroughASceneLoad()
    {
        Run("wait 0.02");
        Application.LoadLevel("GameStart");
        Run("wait 0.02");
        Assert.Equal("GameStart", EngineHost.Scene);
        Assert.Null(GameObject.Find("Title"));
        // the Title object goes with the old scene while Persistent survives the load
        Assert.NotNull(GameObject.Find("Persistent"));
    }

    [Fact]
    public void AMouseMoveTurnsThePlayerByTheSensitivityFromTheOptions()
    {
        PlayerPrefs.SetInt("SeenTutorial", 1);
        // sets the slider to 15.5 in options, closes them, starts, and skips the tutorial
        Run("wait 5", "click 400 850", "click 720 390", "click 925 280", "click 720 850", "wait 6", "click", "wait 3");
        Assert.Equal("GameStart", EngineHost.Scene);
        Run("wait 0.1", "mouse 2 1");
        // a move of 2 by 1 at sensitivity 15.5 gives a yaw of 2 * 15.5 = 31 and a pitch of 360 -
        // 15.5 = 344.5
        Assert.Equal(31, GameObject.Find("Player").transform.localEulerAngles.y, 2);
        Assert.Equal(344.5f, GameObject.Find("Main Camera").transform.localEulerAngles.x, 2);
    }
}
