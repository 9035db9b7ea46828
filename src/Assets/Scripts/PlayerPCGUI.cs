/*
 * Draws an in-game desktop computer with Unity's immediate-mode GUI, rebuilt on every OnGUI call
 * from public boolean flags that choose which windows appear. While the player's status marks the
 * screen as active, it draws a taskbar with a start toggle and the game clock, and each flag opens
 * a GUI.Window whose callback can clear that flag or set others. The work window takes a purchase
 * order from a PO_Generator once per order, and its approve and deny buttons update the
 * PlayerStatus counters for orders, spending and strikes. Away from the screen, it shows one-time
 * alerts for the smoke-area and coffee events. A pause window and a credits window can appear in
 * either mode, and font sizes follow the monitor resolution read at Start.
 */
using UnityEngine;

public class PlayerPCGUI : MonoBehaviour
{
    //GUI Fields
    public Texture2D startIconOpen, startIconClose, taskBar;
    public GUISkin startOrb, workSkin, approveSkin, denySkin, headerSkin, errorSkin, internetSkin, gameSkin, exitSkin, pauseSkin;
    //Boolean Fields
    public bool startToggle, workAppOn, internetAppOn, gameAppOn, alertAppOn, systemError, internetCheck, gameCheck, internetTriggered, gameTriggered,smokeDoorTrig, coffeeTrig, quit, paused, pause, credits;
    /// <summary>
    /// Starts true so that the first draw of the work window fetches an order. The fetch sets it
    /// false, which keeps that order on screen across draws, and approve or deny set it true again.
    /// </summary>
    public bool poRequired = true;
    //RECT fields
    public Rect startWindow = new Rect(20f, 20, 120, 50), workWindow = new Rect(20, 20, 120, 50), alertWindow = new Rect(20, 20, 120, 50), errorWindow = new Rect(20, 20, 120, 50), internetWindow = new Rect(20, 20, 120, 50), gameWindow = new Rect(20, 20, 120, 50), pauseWindow = new Rect(20, 20, 120, 50), creditsWindow = new Rect(20,20,120,50);
    //GameObject fields
    public GameObject guiManager, gtManObj, player, eventMan;
    //Script fields
    public PO_Generator poGenerator;
    /// <summary>
    /// This field and the next two are looked up again on every OnGUI call, so any value assigned
    /// in the Inspector is overwritten.
    /// </summary>
    public PlayerStatus playStat;
    public GameTimeManager gtMan;
    public EventController eventCtrl;
    //Display String fields
    private string empName = string.Empty, itemName = string.Empty;
    /// <summary>
    /// itemPrice and totalCost hold the current order between GUI calls, so the figures only change
    /// when a new order is fetched.
    /// </summary>
    private float itemPrice, totalCost, originalWidth = 1440f, originalHeight = 900f;
    private int itemQty;
    public int fontOffset;
    public int fontSize = 20;
    public int startFontSize = 10, timeFontSize = 15;
    //Random Var
    private Resolution currScreenRes;
    /// <summary>
    /// The generator's verdict on the current order. Approving an order while this is false adds a
    /// strike instead of counting an approval.
    /// </summary>
    private bool validPO = true;
    /// <summary>
    /// Edited by the pause slider in the range 1 to 30 and written back to PlayerPrefs under the
    /// same key.
    /// </summary>
    private float sensitivity;

    // Use this for initialization
    void Start()
    {
        // Requires a scene object named "PlayerPCGuiManager" with a PO_Generator component, or the
        // next line throws.
        guiManager = GameObject.Find("PlayerPCGuiManager");
        poGenerator = guiManager.GetComponent<PO_Generator>();
        // The resolution is captured once here. AdjustFontSize reads only this cached value, so
        // its result stays fixed after Start even though OnGUI calls it again.
        currScreenRes = Screen.currentResolution;
        AdjustFontSize();
        // PlayerPrefs.GetFloat returns 0 when the key has never been saved.
        sensitivity = PlayerPrefs.GetFloat("Sensitivity");
    }

    /// <summary>
    /// Unity can call this several times per frame, once for each GUI event, so every window is
    /// redeclared on each call and only flags carry state between calls.
    /// </summary>
    void OnGUI()
    {
        AdjustFontSize();

        // The scene must contain objects named "Player", "GameTimeManager" and "EventManager" with
        // these components, because each lookup runs on every call.
        player = GameObject.Find("Player");
        playStat = player.GetComponent<PlayerStatus>();

        gtManObj = GameObject.Find("GameTimeManager");
        gtMan = gtManObj.GetComponent<GameTimeManager>();

        eventMan = GameObject.Find("EventManager");
        eventCtrl = eventMan.GetComponent<EventController>();

        GUI.skin = startOrb;

        // Escape opens the pause menu on key release, but not while the FadeToBlack transition is
        // restarting or showing game over. The TITLE SCREEN button sets that restart flag, so it
        // also stops Escape from reopening the menu.
        if (Input.GetKeyUp(KeyCode.Escape) && !GameObject.Find("FadeToBlack").GetComponent<TransitionController>().restart && !GameObject.Find("FadeToBlack").GetComponent<TransitionController>().gameOver)
        {
            // pause controls whether the pause window is drawn. paused is the flag other checks
            // read back through the PlayerPCGuiManager object to block actions while the menu is
            // open.
            paused = true;
            pause = true;
        }

        if (pause)
        {
            // Centred window sized to 30% of the width and 40% of the height. At 1920x1080 that is
            // x = 960 - 288 = 672 and y = 540 - 216 = 324, with a size of 576x432. The alert,
            // error, internet, game and credits windows use the same rectangle.
            pauseWindow = GUI.Window(8, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoPauseWindow, "Pause");
        }

        if (credits)
        {
            creditsWindow = GUI.Window(9, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoCreditsWindow, "Credits");
        }

        // The ceiling and chair events force the player off the computer and stop work, so the
        // off-screen branch below runs from this call onward.
        if (eventCtrl.ceilingTriggered || eventCtrl.chairTriggered)
        {
            playStat.screenGuiActive = false;
            playStat.isWorking = false;
        }

        if (playStat.screenGuiActive)
        {
            //Setup taskbar
            if (systemError && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                // Window 3 is the system error. It is raised above the other windows unless the
                // game is paused, in which case the pause window (8) is raised instead.
                GUI.BringWindowToFront(3);
            }
            if (GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                GUI.BringWindowToFront(8);
            }

            // GUI.skin is startOrb here, so this changes the shared skin. The box background is
            // cleared first so that the full-screen box is not drawn with the taskbar texture set
            // just below.
            GUI.skin.box.normal.background = null;
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);

            GUI.skin = startOrb;

            GUI.skin.box.normal.background = taskBar;
            // The taskbar spans the bottom edge and is exactly as tall as the start icon texture.
            GUI.Box(new Rect(0f, Screen.height - startIconOpen.height, Screen.width, startIconOpen.height), string.Empty);

            GUI.skin.toggle.fontSize = startFontSize;
            startToggle = GUI.Toggle(new Rect(0f, Screen.height - startIconOpen.height, startIconOpen.width, startIconOpen.height), startToggle, "<<START");
            GUI.skin.label.fontSize = timeFontSize;
            // The clock and date labels sit 100 pixels in from the right edge, stacked 14 pixels
            // apart.
            GUI.Label(new Rect(Screen.width - 100, Screen.height - 52, 100f, 40f), string.Empty + gtMan.getGameTime());
            GUI.Label(new Rect(Screen.width - 100, Screen.height - 38, 100f, 40f), string.Empty + gtMan.getGameDate());

            if (startToggle)
            {
                GUI.skin = startOrb;
                GUI.skin.label.fontSize = fontSize;

                // Opening the start menu closes the internet and game windows. The menu (window 0)
                // is 350 pixels tall and sits directly on top of the taskbar.
                internetAppOn = false;
                gameAppOn = false;
                startWindow = GUI.Window(0, new Rect(0f, Screen.height - startIconOpen.height - 350, 200f, 350f), DoStartWindow, "MONEY$OFT DOORS");
            }

            if (workAppOn)
            {
                GUI.skin = workSkin;
                GUI.skin.label.fontSize = fontSize;
                
                // The work window covers the middle 60% of the screen, starting at 20% in from
                // each edge. At 1920x1080 that is (384, 216) with a size of 1152x648.
                workWindow = GUI.Window(1, new Rect(0.2f * Screen.width, 0.2f * Screen.height, 0.6f * Screen.width, 0.6f * Screen.height), DoWorkWindow, "WORK");
            }

            if (internetAppOn)
            {
                GUI.skin = internetSkin;
                GUI.skin.label.fontSize = fontSize;
                // internetCheck and gameCheck become true the first time those apps are drawn, and
                // nothing in this class clears them.
                internetCheck = true;

                internetWindow = GUI.Window(4, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoInternetWindow, "Internet");
            }

            if (gameAppOn)
            {
                GUI.skin = gameSkin;
                GUI.skin.label.fontSize = fontSize;
                gameCheck = true;

                gameWindow = GUI.Window(5, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoGameWindow, "Game");
            }

            //Check if boss player interaction has been triggered and then display message to player
            if (eventCtrl.bossAlerted && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                // The boss alert uses window 2 and is hidden while the game is paused. Its close
                // button clears bossAlerted, which ends this branch.
                Debug.Log("ALERT");
                GUI.skin = startOrb;
                GUI.skin.label.fontSize = fontSize;

                alertWindow = GUI.Window(2, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoAlertWindow, "MESSAGE");
                // Focuses the control that DoAlertWindow names "AlertWindow", which is its close
                // button.
                GUI.FocusControl("AlertWindow");
            }
            else 
            {
                // alertAppOn is cleared whenever no boss alert is showing.
                alertAppOn = false;
            }

            // The error window is not drawn while paused, but the next block still raises window 3
            // whenever systemError is set.
            if (systemError && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                GUI.skin = workSkin;
                GUI.skin.label.fontSize = fontSize;

                errorWindow = GUI.Window(3, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoErrorWindow, "SYSTEM ERROR!");
            }

            if (systemError)
            {
                GUI.BringWindowToFront(3);
            }
        }
        else
        {
            // Off the computer, this draws a full-screen empty box with the current skin's box
            // background cleared.
            GUI.skin.box.normal.background = null;
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);

            bool wasPlayerNearSmokeDoor;
            // Nearness is a square test: within 3 units on x and within 3 on z, with height
            // ignored. For example, a player at (10, 0, 12) and a door at (12, 5, 10) differ by 2
            // and 2, so the player counts as near.
            if ((Mathf.Abs(player.transform.position.x - GameObject.Find("SmokeAreaDoor").transform.position.x) <= 3) && (Mathf.Abs(player.transform.position.z - GameObject.Find("SmokeAreaDoor").transform.position.z) <= 3))
            {
                wasPlayerNearSmokeDoor = true;
            }

            else
            {
                wasPlayerNearSmokeDoor = false;
            }

            //Check if smoke area interaction has been triggered and then display message to player
            if (eventCtrl.smokeAreaTriggered && !smokeDoorTrig && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                Debug.Log("ALERT");
                GUI.skin = startOrb;
                GUI.skin.label.fontSize = fontSize;

                // This alert and the coffee alert both use window 6 with an empty title and draw
                // their text through DoAlertWindow. Its X button clears bossAlerted, not the flags
                // that control this alert.
                alertWindow = GUI.Window(6, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoAlertWindow, string.Empty);
                GUI.FocusControl("AlertWindow");

                // "Exit" must be defined as an input button. GetButtonUp is true only on the frame
                // the button is released.
                if (Input.GetButtonUp("Exit"))
                {
                    smokeDoorTrig = true;
                }
            }

            else
            {
                alertAppOn = false;
            }

            //Catchall case
            if (eventCtrl.smokeAreaTriggered && !smokeDoorTrig && wasPlayerNearSmokeDoor == false)
            {
                smokeDoorTrig = true;
            }

            bool wasPlayerNearCoffeePot;
            // Same square nearness test as the smoke door, measured against the coffee pot base.
            if ((Mathf.Abs(player.transform.position.x - GameObject.Find("coffeePotBase").transform.position.x) <= 3) && (Mathf.Abs(player.transform.position.z - GameObject.Find("coffeePotBase").transform.position.z) <= 3))
            {
                wasPlayerNearCoffeePot = true;
            }

            else
            {
                wasPlayerNearCoffeePot = false;
            }

            //Check if coffee interaction has been triggered and then display message to player
            if (eventCtrl.coffeeTriggered && !coffeeTrig && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                Debug.Log("ALERT");
                GUI.skin = startOrb;
                GUI.skin.label.fontSize = fontSize;

                alertWindow = GUI.Window(6, new Rect(Screen.width / 2 - 0.3f * Screen.width / 2, Screen.height / 2 - 0.4f * Screen.height / 2, 0.3f * Screen.width, 0.4f * Screen.height), DoAlertWindow, string.Empty);
                GUI.FocusControl("AlertWindow");

                if (Input.GetButtonUp("Exit"))
                {
                    coffeeTrig = true;
                }
            }

            else
            {
                alertAppOn = false;
            }

            //Catchall case
            if (eventCtrl.coffeeTriggered && !coffeeTrig && wasPlayerNearCoffeePot == false)
            {
                coffeeTrig = true;
            }
        }
    }

    //Function defining the Start button window
    void DoStartWindow(int windowID)
    {
        // Menu buttons are stacked with 20-pixel gaps, each as tall as the start icon. With a
        // 40-pixel icon they sit at y = 20, 80, 140 and 200.
        GUI.skin = startOrb;

        if (GUI.Button(new Rect(10f, 20, 180f, startIconOpen.height), "WORK"))
        {
            // Apps cannot be opened during a system error, and the menu stays open in that case.
            if (!systemError)
            {
                startToggle = false;
                workAppOn = true;
            }
        }

        GUI.skin = internetSkin;
        if (GUI.Button(new Rect(10f, 40 + startIconOpen.height, 180f, startIconOpen.height), "WEB"))
        {
            // The sound on the "Ugh" object plays even when a system error blocks the app from
            // opening.
            GameObject.Find("Ugh").GetComponent<AudioSource>().Play();
            if (!systemError)
            {
                startToggle = false;
                internetAppOn = true;
            }
        }

        GUI.skin = gameSkin;
        if (GUI.Button(new Rect(10f, 60 + (startIconOpen.height * 2), 180f, startIconOpen.height), "GAME"))
        {
            GameObject.Find("Ugh").GetComponent<AudioSource>().Play();
            if (!systemError)
            {
                startToggle = false;
                gameAppOn = true;
            }
        }

        GUI.skin = exitSkin;
        if (GUI.Button(new Rect(10f, 80 + (startIconOpen.height * 3), 180f, startIconOpen.height), "QUIT"))
        {
            // Sets quit and closes the menu. Nothing in this class reads quit.
            quit = true;
            startToggle = false;
            Debug.Log("tRYING TO QUIT");
            Debug.Log(quit);
        }
    }

    //Function defining the Work window
    void DoWorkWindow(int windowID)
    {
        // The generator is looked up again here, so this window depends on the same
        // PlayerPCGuiManager object as Start.
        guiManager = GameObject.Find("PlayerPCGuiManager");
        poGenerator = guiManager.GetComponent<PO_Generator>();
        

        // During a system error the close button is not drawn, so the work window cannot be
        // closed.
        if (!systemError)
        {
            if (GUI.Button(new Rect(0.6f * Screen.width - 20, 0, 20, 20), "X"))
            {
                workAppOn = false;
            }
        }
        
        if(poRequired)
        { 
            
            poRequired = false;
            // setRandIndex is called before the getters each time a new order is needed, and the
            // quantity is requested with the bounds 1 and 20.
            poGenerator.setRandIndex();
             empName = poGenerator.getLastName()+", " + poGenerator.getFirstName();
             itemName = poGenerator.getItemName();
             itemPrice = poGenerator.getItemPrice();
            itemQty = poGenerator.getItemQty(1, 20);
            validPO = poGenerator.getValidPO();
            
            
       
        // The total is quantity times unit price. For example, 7 units at 15 gives 105, shown as
        // "$105.00" because ".00" is appended as text.
        totalCost = itemQty * itemPrice;

        }

        GUI.skin = headerSkin;
        GUI.skin.label.fontSize = fontSize;
        // Skin colours persist on the skin asset, so both branches below set all three label
        // states every draw. Otherwise the red overspend colour would stick.
        GUI.skin.label.active.textColor = new Color(230f / 255f, 230f / 255f, 230f / 255f, 1f);
        GUI.skin.label.hover.textColor = new Color(230f / 255f, 230f / 255f, 230f / 255f, 1f);
        GUI.skin.label.normal.textColor = new Color(230f / 255f, 230f / 255f, 230f / 255f, 1f);
        GUI.Label(new Rect(20f, 20f, 0.6f * Screen.width / 2, 40f), "Purchase Order #" + playStat.currPO);
        // The budget label turns red once totalSpent exceeds dailyBudget.
        if (playStat.totalSpent > playStat.dailyBudget)
        {
            GUI.skin.label.active.textColor = new Color(236f / 255f, 0f, 0f, 1f);
            GUI.skin.label.hover.textColor = new Color(236f / 255f, 0f, 0f, 1f);
            GUI.skin.label.normal.textColor = new Color(236f / 255f, 0f, 0f, 1f);
        }
        else
        {
            GUI.skin.label.active.textColor = new Color(230f / 255f, 230f / 255f, 230f / 255f, 1f);
            GUI.skin.label.hover.textColor = new Color(230f / 255f, 230f / 255f, 230f / 255f, 1f);
            GUI.skin.label.normal.textColor = new Color(230f / 255f, 230f / 255f, 230f / 255f, 1f);
        }
        GUI.Label(new Rect(20f + 0.6f * Screen.width / 2, 20f, 0.6f * Screen.width, 40f), "Daily Budget: $" + playStat.dailyBudget);
        GUI.skin = workSkin;
        GUI.skin.label.fontSize = fontSize;
        // Field rows are 30 pixels apart and shifted down by fontOffset so the larger fonts still
        // fit.
        GUI.Label(new Rect(20f, 50 + fontOffset, 0.6f * Screen.width / 2, 40 + fontOffset), "EMPLOYEE:");
        GUI.Label(new Rect(20f, 80 + fontOffset, 0.6f * Screen.width / 2, 40 + fontOffset), "ITEM ORDERED:");
        GUI.Label(new Rect(20f, 110 + fontOffset, 0.6f * Screen.width / 2, 40 + fontOffset), "NUMBER OF UNITS:");
        GUI.Label(new Rect(20f, 140 + fontOffset, 0.6f * Screen.width / 2, 40 + fontOffset), "PRICE PER UNIT:");
        GUI.Label(new Rect(20f, 170 + fontOffset, 0.6f * Screen.width / 2, 40 + fontOffset), "TOTAL COST:");

        GUI.Label(new Rect(20f + 0.6f * Screen.width / 2, 50f + fontOffset, 0.6f * Screen.width, 40 + fontOffset), string.Empty + empName);
        GUI.Label(new Rect(20f + 0.6f * Screen.width / 2, 80 + fontOffset, 0.6f * Screen.width, 40 + fontOffset), string.Empty + itemName);
        GUI.Label(new Rect(20f + 0.6f * Screen.width / 2, 110 + fontOffset, 0.6f * Screen.width, 40 + fontOffset), string.Empty + itemQty);
        GUI.Label(new Rect(20f + 0.6f * Screen.width / 2, 140 + fontOffset, 0.6f * Screen.width, 40 + fontOffset), "$" + itemPrice + ".00");
        GUI.Label(new Rect(20f + 0.6f * Screen.width / 2, 170 + fontOffset, 0.6f * Screen.width, 40 + fontOffset), "$" + totalCost + ".00");

        GUI.skin = approveSkin;
        GUI.skin.label.fontSize = fontSize;
        // The approve button is a square with sides of 12% of the screen height, placed 45% of the
        // height down inside the window. At 1920x1080 the side is 129.6, the top edge is at 486,
        // and the left edge is at 0.3*1920 - 150 = 426.
        if (GUI.Button(new Rect((0.6f * Screen.width / 2) - 150, (0.6f * Screen.height) - (0.6f * Screen.height * 0.25f), 0.6f * Screen.height * 0.2f, 0.6f * Screen.height * 0.2f), string.Empty))
        {
            // Approve and deny are ignored during a system error or while paused.
            if (!systemError && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                poRequired = true;
                playStat.currPO ++;
                // Spending is added whether or not the order was valid. An invalid approval costs
                // a strike, and a valid one counts as approved.
                playStat.totalSpent += totalCost;
                if (!validPO)
                {
                    playStat.strikes ++;
                }
                else
                {
                    playStat.approvedPOs ++;
                }
                if (playStat.totalSpent > playStat.dailyBudget)
                {
                    // Going over the daily budget sets strikes straight to 3, whatever the count
                    // was.
                    playStat.strikes = 3;
                }
            }
        }

        GUI.skin = denySkin;
        GUI.skin.label.fontSize = fontSize;
        // The deny button sits 200 pixels to the right of approve. It moves to the next order
        // without changing spending, strikes or approvals.
        if (GUI.Button(new Rect((0.6f * Screen.width / 2) + 50, (0.6f * Screen.height) - (0.6f * Screen.height * 0.25f), 0.6f * Screen.height * 0.2f, 0.6f * Screen.height * 0.2f), string.Empty))
        {
            if (!systemError && !GameObject.Find("PlayerPCGuiManager").GetComponent<PlayerPCGUI>().paused)
            {
                poRequired = true;
                    playStat.currPO++;
            }
        }

        GUI.skin = workSkin;
        GUI.skin.label.fontSize = fontSize;
        // DragWindow comes last so the buttons above receive their clicks first. Its oversized
        // rectangle makes the whole window a drag handle.
        GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000));
    }

    void DoAlertWindow(int windowID)
    {
        // SetNextControlName names the next control drawn, the X button, which is what OnGUI's
        // FocusControl("AlertWindow") targets.
        GUI.SetNextControlName("AlertWindow");
        GUI.BringWindowToFront(windowID);

        GUI.skin = workSkin;
        GUI.skin.label.fontSize = fontSize;

        // Closing the alert clears bossAlerted, except during a system error.
        if (GUI.Button(new Rect(0.3f * Screen.width - 20, 0, 20, 20), "X"))
        {
            if (!systemError)
            {
                eventCtrl.bossAlerted = false;
                alertAppOn = false;
            }
        }

        // The sender and message text both come from the EventController.
        GUI.Label(new Rect(20f, 50, 0.3f * Screen.width, 40f), eventCtrl.getPersonAlerted() + ":");
        GUI.Label(new Rect(20f, 90, 0.3f * Screen.width, 40f), eventCtrl.getAlertMessage());
    }

    void DoInternetWindow(int windowID)
    {
        // The internet and game windows show fixed text and can be closed unless a system error is
        // active.
        GUI.SetNextControlName("InternetWindow");
        GUI.skin = internetSkin;
        GUI.skin.label.fontSize = fontSize;

        if (GUI.Button(new Rect(0.3f * Screen.width - 20, 0, 20, 20), "X"))
        {
            if (!systemError)
            {
                internetAppOn = false;
            }
        }

        GUI.Label(new Rect(20f, 50, 0.3f * Screen.width, 40f), "All websites have been blocked:");
        GUI.Label(new Rect(20f, 90, 0.3f * Screen.width, 40f), "Get back to work!");
    }

    void DoGameWindow(int windowID)
    {
        GUI.SetNextControlName("GameWindow");
        GUI.skin = gameSkin;
        GUI.skin.label.fontSize = fontSize;

        if (GUI.Button(new Rect(0.3f * Screen.width - 20, 0, 20, 20), "X"))
        {
            if (!systemError)
            {
                gameAppOn = false;
            }
        }

        GUI.Label(new Rect(20f, 50, 0.3f * Screen.width, 40f), "No fun allowed at work!");
        GUI.Label(new Rect(20f, 90, 0.3f * Screen.width, 40f), "Go make us more $$$!!!");
    }

    /// <summary>
    /// Each draw of the error window dismisses any boss alert, so the two never show together.
    /// </summary>
    void DoErrorWindow(int windowID)
    {
        GUI.SetNextControlName("ErrorWindow");
        GUI.BringWindowToFront(windowID);

        // alertAppOn and bossAlerted are cleared on every draw of this window, not only when it
        // first opens.
        alertAppOn = false;
        eventCtrl.bossAlerted = false;

        GUI.skin = workSkin;
        GUI.skin.label.fontSize = fontSize;

        GUI.Label(new Rect(20f, 50, 0.3f * Screen.width, 40f), "Unexpected System Crash");
        GUI.Label(new Rect(20f, 90, 0.3f * Screen.width, 40f), "Please Contact IT Dept");
        
        GUI.skin = errorSkin;
        GUI.skin.label.fontSize = fontSize;
        if (GUI.Button(new Rect((0.3f * Screen.width / 2) - 50, 0.4f * Screen.height - 150, 100f, 100f), string.Empty))
        {
        }
    }

    void DoPauseWindow(int windowID)
    {
        GUI.SetNextControlName("PauseWindow");
        GUI.skin = pauseSkin;
        // Clearing the button backgrounds on pauseSkin makes the menu buttons appear as plain
        // text. The credits window does the same.
        GUI.skin.button.normal.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.button.active.background = null;

        if (GUI.Button(new Rect(0.3f * Screen.width - 20, 0, 20, 20), "X"))
        {
            pause = false;
            paused = false;
        }

        GUI.skin.label.fontSize = fontSize;
        GUI.skin.button.fontSize = fontSize;
        if (GUI.Button(new Rect(0f, 50f, 0.3f * Screen.width, 40f), "MOUSE SENSITIVITY"))
        {

        }

        // The slider is inset by 10% of the window width on each side and limited to the range 1
        // to 30.
        sensitivity = GUI.HorizontalSlider(new Rect((0.3f * Screen.width * 0.1f), 100, (0.3f * Screen.width) - (0.3f * Screen.width * 0.2f), 40f), sensitivity, 1f, 30f);
        // The value is saved on every draw of the window, not only when it changes.
        PlayerPrefs.SetFloat("Sensitivity", sensitivity);

        // Restart and quit are handed to the TransitionController on FadeToBlack. This window only
        // clears its own flags.
        if (GUI.Button(new Rect(0f, 150f, 0.3f * Screen.width, 40f), "TITLE SCREEN"))
        {
            GameObject.Find("FadeToBlack").GetComponent<TransitionController>().restart = true;
            credits = false;
            pause = false;
            paused = false;
        }

        if (GUI.Button(new Rect(0f, 200f, 0.3f * Screen.width, 40f), "QUIT"))
        {
            GameObject.Find("FadeToBlack").GetComponent<TransitionController>().quit = true;
            credits = false;
            pause = false;
            paused = false;
        }

        // BACK sits 50 pixels above the bottom of the window and closes both the pause and credits
        // windows.
        if (GUI.Button(new Rect(0f, (0.4f * Screen.height) - 50, 0.3f * Screen.width, 40f), "BACK"))
        {
            credits = false;
            pause = false;
            paused = false;
        }
    }

    void DoCreditsWindow(int windowID)
    {
        GUI.SetNextControlName("CreditsWindow");
        GUI.skin = pauseSkin;
        GUI.skin.button.normal.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.button.active.background = null;

        if (GUI.Button(new Rect(0.3f * Screen.width - 20, 0, 20, 20), "X"))
        {
            credits = false;
        }

        GUI.skin.label.fontSize = fontSize;
        GUI.skin.button.fontSize = fontSize;
        GUI.Label(new Rect(0f, 50f, 0.3f * Screen.width, 40f), "Sam Rivers");
        GUI.Label(new Rect(0f, 100f, 0.3f * Screen.width, 40f), "sam.rivers@mail.example");
        GUI.Label(new Rect(0f, 150f, 0.3f * Screen.width, 40f), "&");
        GUI.Label(new Rect(0f, 200f, 0.3f * Screen.width, 40f), "Taylor Brooks");
        GUI.Label(new Rect(0f, 250f, 0.3f * Screen.width, 40f), "taylor.brooks@mail.example");

        // BACK reopens the pause window but leaves paused as it was.
        if (GUI.Button(new Rect(0f, (0.4f * Screen.height) - 90, 0.3f * Screen.width, 40f), "BACK"))
        {
            credits = false;
            pause = true;
        }
    }

    /// <summary>
    /// Picks a base size from the cached monitor height. For example, 1050 falls in the 900 tier
    /// and gives 27. The casts truncate, so 27 gives a start-button size of 27 - 8 = 19 and a clock
    /// size of 27 - 13 = 14. At 30 the sizes are 21 and 15.
    /// </summary>
    public void AdjustFontSize()
    {
        if (currScreenRes.height >= 1080)
        {
            fontSize = 30;
            startFontSize = fontSize - (int)(0.33f * fontSize);
            timeFontSize = fontSize - (int)(0.5f * fontSize);
            // fontOffset is 10 in every tier.
            fontOffset = 10;
        }
        else if (currScreenRes.height >= 900)
        {
            fontSize = 27;
            startFontSize = fontSize - (int)(0.33f * fontSize);
            timeFontSize = fontSize - (int)(0.5f * fontSize);
            fontOffset = 10;
        }
        else if (currScreenRes.height >= 720)
        {
            fontSize = 24;
            startFontSize = fontSize - (int)(0.33f * fontSize);
            timeFontSize = fontSize - (int)(0.5f * fontSize);
            fontOffset = 10;
        }
        else if (currScreenRes.height >= 600)
        {
            fontSize = 21;
            startFontSize = fontSize - (int)(0.33f * fontSize);
            timeFontSize = fontSize - (int)(0.5f * fontSize);
            fontOffset = 10;
        }
        else
        {
            fontSize = 18;
            startFontSize = fontSize - (int)(0.33f * fontSize);
            timeFontSize = fontSize - (int)(0.5f * fontSize);
            fontOffset = 10;
        }
    }
}
