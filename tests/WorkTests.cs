/*
 * checks work at the desk: the opening fade, the PC desktop and its START menu, approving and
 * denying purchase orders with their strikes, the blocked web and game buttons, and the daily PO
 * quota and deadline. OpenWork fills every generated slot with one validity and price before
 * opening the WORK window, so whichever order shows has known values. Later clicks are screen
 * coordinates: 620 640 approves, 820 640 denies, 60 880 opens START, and 100 550, 610, 670 and 730
 * pick WORK, WEB, GAME and QUIT.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// the day at the desk: the PC, its purchase orders and the PO deadline
public class WorkTests : Play
{
    public WorkTests() : base("GameStart") { }

    // the WORK window, with every item given the same validity and price
    PlayerStatus OpenWork(bool valid, float price)
    {
        // the wait gives the generator a frame to run before its arrays are overwritten
        Run("wait 0.1");
        PO_Generator po = Get<PO_Generator>("PlayerPCGuiManager");
        for (int i = 0; i < PO_Generator.MAX_ARR_SIZE; i++)
        {
            po.validPO[i] = valid;
            po.itemPrice[i] = price;
        }
        // click the PC, open START, pick WORK, then wait one frame for the window to draw
        Run("aim PlayerPC", "click", "click 60 880", "click 100 550", "wait 0.02");
        return Status;
    }

    static string LabelAt(float x, float y)
    {
        // Single throws unless exactly one label sits at that exact spot, so a layout change
        // breaks this lookup
        return EngineHost.Drawn.Single(c => c.kind == "Label" && c.rect.x == x && c.rect.y == y).text;
    }

    [Fact]
    public void TheDayFadesInWithThePlayerSeatedAtTheDesk()
    {
        Run("wait 0.02");
        Assert.True(Get<Renderer>("FadeToBlack").material.color.a > 0.99f);
        Run("wait 5.1");
        Assert.Equal(0, Get<Renderer>("FadeToBlack").material.color.a, 3);
        // after the fade the player sits at the desk at a fixed spot
        Assert.Equal(new Vector3(-0.1f, 0.8f, 7.5f), GameObject.Find("Player").transform.position);
        Assert.True(Status.isAtDesk);
    }

    [Fact]
    public void ClickingThePcWhileSeatedOpensTheDesktop()
    {
        Run("wait 0.1", "aim PlayerPC", "click");
        Assert.True(Drawn("Toggle", "<<START") && Drawn("Label", "9:00 AM"));
        Run("click 60 880");
        Assert.True(Drawn("Button", "WORK") && Drawn("Button", "WEB") && Drawn("Button", "GAME") && Drawn("Button", "QUIT"));
        // QUIT closes the desktop, and a click plus Exit leaves the player not working
        Run("click 100 730", "wait 0.02");
        Assert.False(Drawn("Toggle", "<<START"));
        Run("click", "press Exit");
        Assert.False(Drawn("Toggle", "<<START") || Status.isWorking);
    }

    [Fact]
    public void ExitAtTheDeskLetsThePlayerSitAgain()
    {
        Run("wait 0.1", "press Exit", "aim PlayerDesk", "wait 0.1");
        Assert.Equal("Sit at Desk", Get<GUIText>("ActionText").text);
        Run("click", "aim PlayerPC", "wait 0.1");
        Assert.Equal("Work", Get<GUIText>("ActionText").text);
    }

    [Fact]
    public void ApprovingAPoAddsItsCostAndDenyingMovesOn()
    {
        PlayerStatus status = OpenWork(true, 5);
        int units = int.Parse(LabelAt(740, 300));
        // the cost label is units times price: 12 units at 5 gives "$60.00"
        Assert.Equal("$" + units * 5 + ".00", LabelAt(740, 360));
        Assert.True(Drawn("Label", "Purchase Order #1") && Drawn("Label", "Daily Budget: $" + status.dailyBudget));
        Run("click 620 640", "wait 0.02");
        Assert.Equal(units * 5, status.totalSpent);
        Assert.Equal(1, status.approvedPOs);
        Assert.True(Drawn("Label", "Purchase Order #2"));
        Run("click 820 640");
        // PO numbers start at 1 and each decision moves on, so one approval and one denial leave
        // currPO at 3
        Assert.Equal(3, status.currPO);
        Assert.Equal(1, status.approvedPOs);
        Assert.Equal(units * 5, status.totalSpent);
    }

    [Fact]
    public void AnInvalidPoIsAStrikeAndOverspendingIsThree()
    {
        PlayerStatus status = OpenWork(false, 5);
        Run("click 620 640");
        // approving an invalid order is one strike and is not counted as approved
        Assert.Equal(1, status.strikes);
        Assert.Equal(0, status.approvedPOs);
        Assert.Equal(230f / 255f, GUI.skin.label.normal.textColor.r);
        PO_Generator po = Get<PO_Generator>("PlayerPCGuiManager");
        for (int i = 0; i < PO_Generator.MAX_ARR_SIZE; i++)
        {
            po.validPO[i] = true;
            po.itemPrice[i] = 5000;
        }
        Run("wait 0.02", "click 620 640");
        Assert.Equal(1, status.approvedPOs);
        // an order at 5000 per unit overspends the budget, is still approved, and takes strikes
        // straight from 1 to 3
        Assert.Equal(3, status.strikes);
        Run("wait 0.02");
        // three strikes alert the boss by the next frame
        Assert.True(Events.bossAlerted);
        Assert.Equal(236f / 255f, GUI.skin.label.normal.textColor.r);
    }

    [Fact]
    public void WebAndGameAreBlockedAndEachCostsRage()
    {
        Run("wait 0.1", "aim PlayerPC", "click", "click 60 880", "click 100 610");
        float rage = Status.rageAmnt;
        Run("wait 1");
        Assert.True(Drawn("Label", "All websites have been blocked:"));
        Assert.InRange(rage - Status.rageAmnt, 5.5f, 6.5f);
        Run("click 60 880", "click 100 670");
        rage = Status.rageAmnt;
        Run("wait 1");
        Assert.True(Drawn("Label", "No fun allowed at work!"));
        Assert.InRange(rage - Status.rageAmnt, 5.5f, 6.5f);
    }

    [Fact]
    public void ApprovingTheDaysPosShowsPoComplete()
    {
        PlayerStatus status = OpenWork(true, 1);
        Assert.Equal("* Approve " + Events.poAmnt, Get<TextMesh>("poAmnt").text);
        // an 11 o'clock deadline is labeled am and any other hour pm, so 12 shows "12 pm" and 2
        // shows "2 pm"
        Assert.Equal(Events.poTime + (Events.poTime == 11 ? " am" : " pm"), Get<TextMesh>("poTime").text);
        // approves all but the last order, so with 6 due five clicks leave no poComplete and the
        // sixth brings it
        for (int i = 1; i < Events.poAmnt; i++)
            Run("click 620 640", "wait 0.02");
        Assert.Null(GameObject.Find("poComplete"));
        Run("click 620 640", "wait 0.02");
        Assert.NotNull(GameObject.Find("poComplete"));
        Assert.Null(GameObject.Find("poFailed"));
    }

    [Fact]
    public void MissingThePoDeadlineBringsTheBoss()
    {
        Run("wait 0.1");
        Events.poTime = 2;
        GameTimeManager time = Get<GameTimeManager>("GameTimeManager");
        // at 12 PM the 2 o'clock deadline has not passed, so there is no poFailed
        time.hour = 12;
        time.tod = "PM";
        Run("wait 0.02");
        Assert.Null(GameObject.Find("poFailed"));
        // reaching the deadline hour with orders still open shows poFailed and sends the boss's
        // text
        time.hour = Events.poTime;
        Run("wait 0.04");
        Assert.NotNull(GameObject.Find("poFailed"));
        Assert.True(Events.bossAlerted && Events.textAlert);
        Assert.Equal("Where are my\nPO Reports?!", Get<TextMesh>("TextMessage").text);
        Assert.Equal("I needed those PO Reports by " + Events.poTime + "!", Events.alertMessage);
    }

    [Fact]
    public void SomeDaysTheDeadlineIsInTheMorningOrAtNoon()
    {
        Run("wait 0.1");
        // reloads up to 40 days until the deadline falls at 11 or 12, failing if none does
        for (int day = 0; day < 40 && Events.poTime < 11; day++)
        {
            Application.LoadLevel("GameStart");
            Run("wait 0.04");
        }
        Assert.InRange(Events.poTime, 11, 12);
        Assert.Equal(Events.poTime == 11 ? "11 am" : "12 pm", Get<TextMesh>("poTime").text);
        // moving the clock to a morning or noon deadline fails it the same way as an afternoon one
        Get<GameTimeManager>("GameTimeManager").hour = Events.poTime;
        Run("wait 0.04");
        Assert.NotNull(GameObject.Find("poFailed"));
    }
}
