/*
 * plays the office from a fresh start of GameStart and checks what the player meets away from the
 * PC: notices, doors and drawers, HUD prompts and icons, the wall clock, the end of the day, the
 * pause menu and mouse look. Each test forces a state by setting fields on live components, drives
 * input through Run commands, then reads transforms, renderers, GUI text and drawn labels. The
 * base constructor resets the host and loads the scene before every test.
 */
using UnityEngine;
using Xunit;

// the office around the desk: notices, doors and drawers, the HUD, the clock, the next day and the pause menu
public class OfficeTests : Play
{
    public OfficeTests() : base("GameStart") { }

    [Fact]
    public void AClosedSmokeAreaShowsANoticeUntilExit()
    {
        Run("wait 0.1");
        // locking the door after the first frame makes the click show a notice instead of swinging
        // the door
        Get<DoorController>("SmokeAreaDoor").isLocked = true;
        Run("press Exit", "goto smokeDoor", "aim smokeDoor", "click", "wait 1");
        Assert.True(Drawn("Label", "Notice:") && Drawn("Label", "Closed Temporarily"));
        Assert.False(Get<DoorController>("SmokeAreaDoor").isOpen);
        // a locked door must not turn at all, so its yaw stays exactly 0 after a full second
        Assert.Equal(0, GameObject.Find("SmokeAreaDoor").transform.localEulerAngles.y);
        // pressing Exit is what clears the notice, one frame later
        Run("press Exit", "wait 0.02");
        Assert.False(Drawn("Label", "Notice:"));
    }

    [Fact]
    public void AnEmptyCoffeePotShowsANoticeUntilWalkingAway()
    {
        Run("wait 0.1");
        // Any is needed here because GameObject.Find skips inactive objects and the empty pot
        // starts switched off
        Any("coffeePotEmpty").SetActive(true);
        Any("coffeePotFull").SetActive(false);
        Run("press Exit", "goto coffeePotEmpty", "aim coffeePotEmpty", "wait 0.1");
        Assert.Equal("Pour Coffee", Get<GUIText>("ActionText").text);
        Run("click", "wait 0.02");
        Assert.True(Drawn("Label", "Sorry:") && Drawn("Label", "Out of Coffee"));
        // walking back to the desk alone is enough to take the Sorry notice away
        Run("goto PlayerDesk", "wait 0.04");
        Assert.False(Drawn("Label", "Sorry:"));
    }

    [Fact]
    public void DoorsAndDrawersOpenAndCloseOnAClick()
    {
        // dir -1 makes the conference door swing the other way, so later it ends near 270 degrees
        // instead of near 90
        Get<DoorController>("ConfDoor").dir = -1;
        Run("wait 0.1", "aim workDeskDrawerTop", "wait 0.1");
        Assert.Equal("Open", Get<GUIText>("ActionText").text);
        Run("click", "wait 2");
        // after two seconds the drawer has slid to about -0.35 on its local y
        Assert.InRange(GameObject.Find("workDeskDrawerTop").transform.localPosition.y, -0.36f, -0.33f);
        Assert.Equal("Close", Get<GUIText>("ActionText").text);
        Run("press Exit", "wait 0.02");
        // leaving the desk with Exit leaves the top drawer closed
        Assert.False(Get<DrawerController>("workDeskDrawerTop").isOpen);
        Run("goto HallwayDoor", "aim bossHallwayDoor", "click", "wait 2");
        Assert.InRange(GameObject.Find("HallwayDoor").transform.localEulerAngles.y, 85, 90);
        Assert.Equal("Close", Get<GUIText>("ActionText").text);
        // the second click closes the door at once, so isOpen is checked with no wait
        Run("aim HallwayDoor", "click");
        Assert.False(Get<DoorController>("HallwayDoor").isOpen);
        Run("goto ConfDoor", "aim confHallwayDoor", "click", "wait 3");
        Assert.InRange(GameObject.Find("ConfDoor").transform.localEulerAngles.y, 270, 271);
        Run("goto StairDoor", "aim stairHallwayDoor", "click");
        Assert.True(Get<DoorController>("StairDoor").isOpen);
    }

    [Fact]
    public void TheHudShowsThePromptsAndIconsAndHidesTheCrosshairWhileWorking()
    {
        // seated at the desk, aiming at the PC sets both the prompt and its outline copy to Work
        Run("wait 0.1", "aim PlayerPC", "wait 0.1");
        Assert.Equal("Work", Get<GUIText>("ActionText").text);
        Assert.Equal("Work", Get<GUIText>("ActionTextOutline1").text);
        Assert.True(Get<Renderer>("ExitIcon2").enabled);
        // aiming at nothing removes the prompt object, so Find returns null
        Run("aim", "wait 0.02");
        Assert.Null(GameObject.Find("ActionText"));
        EngineHost.Hold("Exit", true);
        Run("wait 0.3");
        // while Exit is held the icon texture sits at offset 0, and on release it moves to 0.5
        Assert.Equal(0, Get<Renderer>("ExitIcon2").material.mainTextureOffset.x);
        EngineHost.Hold("Exit", false);
        Run("wait 0.02");
        Assert.Equal(0.5f, Get<Renderer>("ExitIcon2").material.mainTextureOffset.x);
        // carrying one cigarette swaps the Exit icon for the Action2 icon
        Status.numOfCigs = 1;
        Run("wait 0.02");
        Assert.True(Get<Renderer>("Action2Icon").enabled);
        Assert.False(Get<Renderer>("ExitIcon2").enabled);
        // sitting and then clicking the PC starts work, which hides both crosshair parts until
        // Exit
        Run("aim PlayerDesk", "click", "aim PlayerPC", "click", "wait 0.02");
        Assert.False(Get<Renderer>("CrossHair").enabled || Get<Renderer>("CrossHairDot").enabled);
        Run("press Exit", "wait 0.02");
        Assert.True(Get<Renderer>("CrossHair").enabled && Get<Renderer>("CrossHairDot").enabled);
    }

    [Fact]
    public void AtFivePmTheDayEndsAndTheNextBegins()
    {
        // waiting 5.1 seconds lets the opening fade finish before the clock is read
        Run("wait 5.1");
        GameTimeManager time = Get<GameTimeManager>("GameTimeManager");
        Transform minHand = GameObject.Find("minHand").transform;
        float minAngle = minHand.localEulerAngles.z;
        Run("wait 1");
        // one second of play turns the minute hand by 4 degrees on z
        Assert.Equal(minAngle - 4, minHand.localEulerAngles.z, 2);
        // the hour hand follows the minute hand at a twelfth of its turn from 90: with the minute
        // hand at 300 it reads 90 - 60 / 12 = 85
        Assert.Equal(90 - (360 - minHand.localEulerAngles.z) / 12, GameObject.Find("hourHand").transform.localEulerAngles.z, 2);
        time.hour = 4;
        time.tod = "PM";
        time.min = 59;
        time.sec = 59.5f;
        // the clock is set to 4:59:59.5 PM with hoursInDay forced to 1, so half a second more
        // reaches 5:00 PM and ends the day
        time.hoursInDay = 1;
        Run("aim PlayerPC", "wait 0.1");
        Assert.Equal("5:00 PM", time.getGameTime());
        Assert.True(Get<HUDUpdate>("UI").dayEnd);
        // once the day has ended, aiming at the PC no longer shows a prompt
        Assert.Null(GameObject.Find("ActionText"));
        Run("wait 5");
        // five seconds after the day ends, the stored day has moved to 2
        Assert.Equal(2, PlayerPrefs.GetInt("CurrDay"));
        Run("wait 0.1");
        Assert.Equal(2, Get<DayChangeController>("DayChangeManager").currDay);
        // day 2 asks for 5 to 7 purchase orders and plans the next event 57.6 to 124.8 seconds
        // away
        Assert.InRange(Events.poAmnt, 5, 7);
        Assert.InRange(Events.timeTillNextEvent, 57.6f, 124.8f);
    }

    [Fact]
    public void TheClockTurnsFromElevenAmToTwelvePmThenToOne()
    {
        Run("wait 0.1");
        GameTimeManager time = Get<GameTimeManager>("GameTimeManager");
        // 11:59:59.5 plus one frame must roll over to 12 PM, not 12 AM
        time.hour = 11;
        time.min = 59;
        time.sec = 59.5f;
        Run("wait 0.02");
        Assert.Equal("12:00 PM", time.getGameTime());
        time.min = 59;
        time.sec = 59.5f;
        Run("wait 0.02");
        Assert.Equal("1:00 PM", time.getGameTime());
        // after both rollovers hoursInDay reads 6
        Assert.Equal(6, time.hoursInDay);
    }

    [Fact]
    public void EscapePausesTheClockTheEventsAndRage()
    {
        Run("wait 0.1", "press Escape");
        Assert.True(Drawn("Window", "Pause"));
        GameTimeManager time = Get<GameTimeManager>("GameTimeManager");
        EventController events = Get<EventController>("EventManager");
        // snapshot of the clock, rage and event timer; after a paused second all three must be
        // unchanged
        float sec = time.sec, rage = Status.rageAmnt, since = events.timeSinceLastEvent;
        Run("wait 1");
        Assert.Equal(sec, time.sec);
        Assert.Equal(rage, Status.rageAmnt);
        Assert.Equal(since, events.timeSinceLastEvent);
        // this click lands on the sensitivity slider, which stores 15.5 straight into PlayerPrefs
        Run("click 720 390");
        Assert.Equal(15.5f, PlayerPrefs.GetFloat("Sensitivity"), 2);
        // 720 600 resumes, which also clears the paused flag on the PC GUI
        Run("click 720 600", "wait 0.02");
        Assert.False(Drawn("Window", "Pause") || Get<PlayerPCGUI>("PlayerPCGuiManager").paused);
        // 925 280 closes the pause window in the same way
        Run("press Escape", "click 925 280", "wait 0.02");
        Assert.False(Drawn("Window", "Pause"));
        // 720 440 goes back to the title screen, within ten seconds
        Run("press Escape", "click 720 440", "wait 10");
        Assert.Equal("TitleScreen", EngineHost.Scene);
    }

    [Fact]
    public void QuitInThePauseMenuEndsTheProgram()
    {
        Run("wait 0.1", "press Escape", "click 720 490", "wait 10");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void TheViewTurnsOnlyWhileTheCursorIsLockedAndNoDelayRuns()
    {
        // while working at the PC a mouse move must not turn the player
        Run("wait 0.1", "aim PlayerPC", "click", "wait 0.02", "mouse 10 0");
        Transform player = GameObject.Find("Player").transform;
        Assert.Equal(0, player.localEulerAngles.y);
        Run("press Exit");
        // after leaving the desk, a delay of 1 still holds the view still
        Get<MouseLook>("Player").delay = 1;
        Run("mouse 10 0");
        Assert.Equal(0, player.localEulerAngles.y);
        Run("wait 1", "mouse 0 100");
        // a vertical move of 100 pitches the camera to 270, which is -90 degrees
        Assert.Equal(270, GameObject.Find("Main Camera").transform.localEulerAngles.x);
    }
}
