/*
 * Tests of the boss and the random events, each played in the GameStart scene through the typed
 * commands the host example takes, then checked through Status, Events and the GUI drawn. A test
 * sets a counter or timer directly to skip ahead, runs a few frames and asserts what followed.
 */
using UnityEngine;
using Xunit;

// the boss and the random events
public class EventTests : Play
{
    public EventTests() : base("GameStart") { }

    [Fact]
    public void ThreeStrikesCallThePlayerIntoTheBossOffice()
    {
        // wait 0.1 lets 5 frames pass before the player clicks the PC and starts working.
        Run("wait 0.1", "aim PlayerPC", "click");
        Status.strikes = 3;
        Run("wait 0.02");
        Assert.True(Drawn("Window", "MESSAGE") && Drawn("Label", "BOSS:") && Drawn("Label", "Get to my office NOW!!!"));
        // Compared to one decimal place.
        Assert.Equal(40, Events.bossTimer, 1);
        // Screen position from the top, as Program converts it; the click closes the message
        // window.
        Run("click 925 280", "wait 0.02");
        Assert.False(Drawn("Window", "MESSAGE"));
        Run("press Exit", "press Exit", "goto BossDoorL", "aim BossDoorL", "wait 0.1");
        Assert.Equal("Prepare Yourself", Get<GUIText>("ActionText").text);
        Run("click", "wait 1");
        Assert.True(Events.meetActive && Get<AudioSource>("BossSound").isPlaying);
        Assert.True(Get<DoorController>("BossDoorL").isOpen && Get<DoorController>("BossDoorR").isOpen);
    }

    [Fact]
    public void AnIgnoredBossComesBackHarsherAndSooner()
    {
        Run("wait 0.1");
        Status.rageAmnt = 1000;
        Status.strikes = 3;
        Run("wait 1");
        Assert.True(Get<AudioSource>("Vibrate").isPlaying);
        Assert.True(GameObject.Find("CellPhone").transform.localPosition.y > 0.6f);
        string[] texts = { "I said\nNOW?!?!", "NOW!!!!", ">:(", "Get in here\nNOW!!!!" };
        float[] timers = { 30, 20, 10, 10 };
        for (int i = 0; i < texts.Length; i++)
        {
            // Left just above zero, the timer runs out within the three frames that follow; each
            // run-out shows the next text and resets the timer to the matching wait in timers.
            Events.bossTimer = 0.01f;
            Run("wait 0.06");
            Assert.Equal(texts[i], Get<TextMesh>("TextMessage").text);
            Assert.Equal(timers[i], Events.bossTimer, 0);
        }
        // Exit is pressed to put the phone away, after which the alert is off and the phone is
        // down again.
        Run("press Exit", "wait 2");
        Assert.False(Events.bossAlerted);
        Assert.True(GameObject.Find("CellPhone").transform.localPosition.y < 0.35f);
    }

    [Fact]
    public void WhileWorkingARandomEventHitsThePc()
    {
        Run("wait 0.1", "aim PlayerPC", "click");
        Events.timeSinceLastEvent = Events.timeTillNextEvent;
        Run("wait 0.02");
        bool broken = Get<PlayerPCGUI>("PlayerPCGuiManager").systemError;
        // Exactly one of the three PC events fires.
        Assert.Equal(1, (broken ? 1 : 0) + (Events.ceilingTriggered ? 1 : 0) + (Events.chairTriggered ? 1 : 0));
        Assert.False(Events.textAlert);
        if (broken)
        {
            Assert.True(Drawn("Window", "SYSTEM ERROR!"));
            Run("click 60 880", "click 100 550", "wait 0.02");
            Assert.False(Drawn("Window", "WORK"));
        }
        else
        {
            Run("wait 0.02");
            Assert.False(Status.screenGuiActive || Status.isWorking);
            Assert.Equal(Events.ceilingTriggered, GameObject.Find("CeilingTile") != null);
        }
    }

    [Fact]
    public void AwayFromThePcTheEventsAreTextMessages()
    {
        Run("wait 0.1");
        Events.timeSinceLastEvent = Events.timeTillNextEvent;
        Run("wait 1");
        Assert.True(Events.textAlert);
        Assert.False(Get<PlayerPCGUI>("PlayerPCGuiManager").systemError || Events.ceilingTriggered || Events.chairTriggered);
        Assert.NotEqual("", Get<TextMesh>("TextSender").text);
        Assert.Equal(Events.textMessage, Get<TextMesh>("TextMessage").text);
        Assert.True(GameObject.Find("CellPhone").transform.localPosition.y > 0.6f);
        Run("press Exit", "wait 2");
        Assert.False(Events.textAlert);
        Assert.True(Status.isAtDesk);
        Assert.True(GameObject.Find("CellPhone").transform.localPosition.y < 0.35f);
    }
}
