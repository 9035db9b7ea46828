/*
 * covers rage, which here drains toward zero rather than rising: cigarettes raise rageAmnt back,
 * an alert makes it fall faster, and at zero the player goes into rage mode. Tests set rageAmnt,
 * alert timers or the cigarette count directly on the live Player and EventManager components,
 * then walk, aim and hold the mouse through Run commands and read meters, sounds, particles and
 * rigidbodies. Smoking indoors ends the game through the sprinklers, and rage mode ends it after a
 * timed run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// rage, the cigarettes that calm it, the smoke alarm and rage mode
public class RageTests : Play
{
    public RageTests() : base("GameStart") { }

    static int CigsLying()
    {
        // only active pickups count, because a taken cigarette is switched off, not destroyed
        return EngineHost.Objects.Count(g => g.name.StartsWith("Cig_") && g.activeInHierarchy);
    }

    [Fact]
    public void RageDrainsFasterUnderAnAlertAndTheHudShowsIt()
    {
        Run("wait 0.1");
        Status.rageAmnt = 20;
        // a running alert timer drains rage about 6 per second: 20 falls to about 14 in one second
        Events.alertTimer = 10;
        Run("wait 1");
        Assert.InRange(Status.rageAmnt, 13.9f, 14.1f);
        // the meter scales with rage over 100, so 14 gives 0.14 on z
        Assert.Equal(Status.rageAmnt / 100, GameObject.Find("cigBac").transform.localScale.z, 2);
        // the meter tip moves 0.002 per point of rage: 14 puts it at 0.95 - 0.028 = 0.922
        Assert.Equal(0.95f - Status.rageAmnt * 0.002f, GameObject.Find("cigMeterTip").transform.position.x, 2);
        Assert.True(Get<AudioSource>("HeartBeat").volume > 0.5f);
        Assert.True(Get<Renderer>("Rage Screen").material.color.a >= 0.4f);
        Assert.True(Events.cigMat.color.g < 0.5f);
        Assert.NotEqual(0, Status.rageShake);
        Vector3 view = GameObject.Find("Main Camera").transform.localPosition;
        // the camera shake is applied straight to the local position: x is rageShake and y is 0.7
        // plus rageShake2
        Assert.Equal(Status.rageShake, view.x, 3);
        Assert.Equal(0.7f + Status.rageShake2, view.y, 3);
    }

    [Fact]
    public void ACigaretteTakenAndSmokedOutsideCalmsThePlayer()
    {
        Run("wait 0.1");
        // day 1 starts with 8 cigarettes lying around the office
        Assert.Equal(8, CigsLying());
        Run("press Exit", "goto Cig_3", "aim Cig_3", "wait 0.1");
        Assert.Equal("Take Cig", Get<GUIText>("ActionText").text);
        Run("click");
        Assert.Equal(7, CigsLying());
        Assert.Equal(1, Status.numOfCigs);
        Run("goto SmokeArea", "aim");
        Status.rageAmnt = 50;
        // holding the right mouse button outside lights the cigarette and draws on it
        EngineHost.Hold("mouse1", true);
        Run("wait 2");
        Assert.True(Status.cigActive && Status.drag);
        Assert.True(Get<AudioSource>("Inhale").isPlaying);
        Assert.True(Get<ParticleSystem>("cigSmoke").enableEmission);
        Assert.True(Get<Light>("cigEmber").intensity > 5);
        // two seconds of smoking lifts rage from 50 to 65 to 70
        Assert.InRange(Status.rageAmnt, 65, 70);
        Assert.True(GameObject.Find("cigMid").transform.localScale.z < 0.8f);
        Run("wait 7", "hold 1 0.02", "wait 3");
        Assert.False(Status.cigActive || Get<AudioSource>("Inhale").isPlaying);
        // once the cigarette has burned down, the player carries none
        Assert.Equal(0, Status.numOfCigs);
    }

    [Fact]
    public void FewerCigarettesLieAroundEachDay()
    {
        PlayerPrefs.SetInt("CurrDay", 3);
        Run("wait 0.1");
        // day 3 leaves 6, two fewer than day 1, and by day 10 none are left
        Assert.Equal(6, CigsLying());
        PlayerPrefs.SetInt("CurrDay", 10);
        Application.LoadLevel("GameStart");
        Run("wait 0.1");
        Assert.Equal(0, CigsLying());
    }

    [Fact]
    public void ALitCigaretteGoesOnlyInTheTrashCan()
    {
        Run("wait 0.1", "press Exit");
        Status.numOfCigs = 1;
        Run("goto SmokeArea", "hold 1 1", "goto HallwayDoor", "aim HallwayDoor", "wait 0.1");
        // while a lit cigarette is held, doors show a dispose prompt and the click does not open
        // them
        Assert.Equal("Must Dispose of Cig FIRST", Get<GUIText>("ActionText").text);
        Run("click");
        Assert.False(Get<DoorController>("HallwayDoor").isOpen);
        Run("goto TrashCan", "aim TrashCan", "wait 0.1");
        Assert.Equal("Dispose of Cig", Get<GUIText>("ActionText").text);
        Run("click", "wait 3");
        Assert.False(Status.cigActive);
        // dropping it in the trash ends the cigarette and uses up the one carried
        Assert.Equal(0, Status.numOfCigs);
    }

    [Fact]
    public void SmokingIndoorsSetsOffTheSprinklersAndEndsTheGame()
    {
        // 5.1 seconds lets the fade finish; the player then smokes for five seconds near the desk
        Run("wait 5.1", "press Exit");
        Status.numOfCigs = 1;
        Run("hold 1 5");
        Assert.True(Get<AudioSource>("Chirp").isPlaying && Get<AudioSource>("Alarm").isPlaying && Get<AudioSource>("Sprinkler").isPlaying);
        Assert.NotNull(GameObject.Find("ShowerParticles"));
        // the sprinklers set gameOver, and Exit followed by 5.1 seconds leads to the title screen
        Assert.True(Get<TransitionController>("FadeToBlack").gameOver);
        Run("press Exit", "wait 5.1");
        Assert.Equal("TitleScreen", EngineHost.Scene);
    }

    [Fact]
    public void OutsideNoAlarmGoesOff()
    {
        Run("wait 0.1", "press Exit", "goto SmokeArea");
        Status.numOfCigs = 1;
        Run("hold 1 5");
        Assert.True(Get<AudioSource>("OutsideSound").isPlaying);
        Assert.False(Get<AudioSource>("Chirp").isPlaying || Get<AudioSource>("Alarm").isPlaying);
        Assert.Null(GameObject.Find("ShowerParticles"));
        Assert.False(Get<TransitionController>("FadeToBlack").gameOver);
    }

    [Fact]
    public void AtNoRageThePlayerRagesThroughTheOffice()
    {
        Run("wait 0.1");
        // rage at zero starts rage mode within 0.1 seconds and takes the player off the desk
        Status.rageAmnt = 0;
        Run("wait 0.1");
        Assert.True(Status.isRaging && Get<AudioSource>("RageSound").isPlaying);
        Assert.False(Status.isAtDesk);
        // the railing collider is disabled during rage mode
        Assert.False(Get<BoxCollider>("Railing").enabled);
        Run("goto HallwayDoor");
        Rigidbody door = Get<Rigidbody>("HallwayDoor");
        Assert.False(door.isKinematic);
        // walking into the door knocks it loose at a horizontal speed of 25, with y left out
        Assert.Equal(25, (float)System.Math.Sqrt(door.velocity.x * door.velocity.x + door.velocity.z * door.velocity.z), 2);
        Run("goto Bip001 Head");
        // touching the head turns every bone under Bip001 into a free rigidbody
        Assert.All(GameObject.Find("Bip001").GetComponentsInChildren<Rigidbody>(), bone => Assert.False(bone.isKinematic));
        // rage mode runs its course in 30 seconds and ends the game
        Run("wait 30");
        Assert.True(Get<TransitionController>("FadeToBlack").gameOver);
        Run("press Exit", "wait 5.1");
        Assert.Equal("TitleScreen", EngineHost.Scene);
    }

    [Fact]
    public void RageKnocksLooseWhatItHitsAndCalmNothing()
    {
        Run("wait 0.1", "press Exit", "goto HallwayDoor", "goto Bip001");
        // touched while calm, the door and the head stay kinematic
        Assert.True(Get<Rigidbody>("HallwayDoor").isKinematic && Get<Rigidbody>("Bip001 Head").isKinematic);
        Status.rageAmnt = 0;
        Run("wait 0.1", "goto PlayerDesk", "goto plank2", "goto ReceptionDesk");
        Assert.False(Get<Rigidbody>("workDeskDrawerTop").isKinematic || Get<Rigidbody>("workDeskDrawerBottom").isKinematic);
        Assert.False(Get<Rigidbody>("benchLegs2").isKinematic);
        // hitting plank2 frees benchLegs2 but not benchLegs1
        Assert.True(Get<Rigidbody>("benchLegs1").isKinematic);
        Assert.False(Get<Rigidbody>("ReceptionChair").isKinematic);
        Run("goto Desk");
        Assert.False(Get<Rigidbody>("DeskMonitor").isKinematic);
        Run("wait 0.02");
        // the monitor is free right after the hit and kinematic again one frame later
        Assert.True(Get<Rigidbody>("DeskMonitor").isKinematic);
    }
}
