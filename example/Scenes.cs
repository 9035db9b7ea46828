// The host's part of the two scenes: the objects that the scripts look up, with their components and
// the inspector values that Unity's scenes hold. No art: textures are blank placeholders of a fixed size.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Layer names must exist before a builder runs, since Obj turns each layer name into its
    /// number with LayerMask.NameToLayer.
    /// </summary>
    public static void Register()
    {
        EngineHost.NameLayer("Interactive", 8);
        EngineHost.NameLayer("BossOffice", 9);
        EngineHost.NameLayer("Employee", 10);
        // Each builder is stored under its scene name, the name Program passes to EngineHost.Load.
        EngineHost.AddScene("TitleScreen", TitleScreen);
        EngineHost.AddScene("GameStart", GameStart);
    }

    /// <summary>
    /// The parent is set before localPosition, so x, y and z are offsets from the parent; with no
    /// parent they are world coordinates.
    /// </summary>
    static GameObject Obj(string name, GameObject parent, float x, float y, float z, string layer = "Default", string tag = "Untagged")
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
            obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(x, y, z);
        obj.layer = LayerMask.NameToLayer(layer);
        obj.tag = tag;
        return obj;
    }

    /// <summary>
    /// Adds a renderer whose material takes the colour; panels given alpha 0, such as the title's
    /// fades, start fully transparent.
    /// </summary>
    static GameObject Shown(string name, GameObject parent, float x, float y, float z, Color color, string layer = "Default")
    {
        GameObject obj = Obj(name, parent, x, y, z, layer);
        obj.AddComponent<Renderer>().material.color = color;
        return obj;
    }

    // something solid: a collider and a rigidbody
    static GameObject Body(string name, GameObject parent, float x, float y, float z, bool kinematic, string layer = "Default", string tag = "Untagged")
    {
        GameObject obj = Obj(name, parent, x, y, z, layer, tag);
        obj.AddComponent<BoxCollider>();
        obj.AddComponent<Rigidbody>().isKinematic = kinematic;
        return obj;
    }

    static void Sound(string name, bool playing = false, float volume = 1)
    {
        // Each sound sits on its own unparented object at the origin and is reached by its name.
        AudioSource source = Obj(name, null, 0, 0, 0).AddComponent<AudioSource>();
        source.volume = volume;
        // A sound made with playing true starts now, even at volume 0, as OfficeMusic and
        // HeartBeat do.
        if (playing)
            source.Play();
    }

    static Light Light(string name, GameObject parent, string layer = "Default")
    {
        Light light = Obj(name, parent, 0, 0, 0, layer).AddComponent<Light>();
        // Every light starts dark, at intensity 0.
        light.intensity = 0;
        return light;
    }

    static void TitleScreen()
    {
        TitleController title = Obj("Title", null, 0, 2, 5).AddComponent<TitleController>();
        // The same blank texture serves as a button and its glow, so the two look alike here.
        title.startButton = title.startButtonGlow = new Texture2D(256, 64);
        title.optionsButton = title.optionsButtonGlow = new Texture2D(256, 64);
        title.quitButton = title.quitButtonGlow = new Texture2D(256, 64);
        Light("TitleEmber", null).gameObject.AddComponent<EmberControllerTitle>();
        Shown("MainScreen", null, 0, 0, 6, Color.white);
        Shown("FadeToBlack", null, 0, 0, 1, new Color(0, 0, 0, 0));
        Shown("FadeBGPanel", null, 0, 0, 2, new Color(0, 0, 0, 0));
        // Tutorial1 to Tutorial9 share one spot, at z 3 between the fade panels and the main
        // screen.
        for (int i = 1; i <= 9; i++)
            Shown("Tutorial" + i, null, 0, 0, 3, Color.white);
        Shown("LeftClickIcon", null, 0.9f, 0.1f, 3, Color.white);
        Sound("TutorialMusic", false, 0);
        Sound("OfficeMusic", true, 0);
        Obj("Persistent", null, 0, 0, 0).AddComponent<DoNotDestroy>();
    }

    static void GameStart()
    {
        // The same material object is handed to both cigarette renderers and to
        // EventController.cigMat.
        Material cigMat = new Material();
        // first, so that its Start makes a scene started on its own day 1 before the others read the day
        Obj("DayChangeManager", null, 0, 0, 0).AddComponent<DayChangeController>();
        Obj("GameTimeManager", null, 0, 0, 0).AddComponent<GameTimeManager>().gameTimeDiff = 90;

        // The player stands at z 7.5, just in front of the desk at z 8.3.
        GameObject player = Obj("Player", null, -0.1f, 0.8f, 7.5f);
        player.AddComponent<CharacterController>();
        player.AddComponent<PlayerStatus>();
        player.AddComponent<MouseLook>();
        player.AddComponent<RageMode>();
        // MouseLook finds the camera by the name "Main Camera", so this name has to stay as it is.
        GameObject view = Obj("Main Camera", player, 0, 0.7f, 0, "Default", "MainCamera");
        view.AddComponent<Camera>();
        view.AddComponent<ObjectSelection>();

        // The cigarette, phone, rage screen and crosshair are children of the camera, so they
        // follow the view.
        GameObject cig = Obj("ActiveCig", view, 0.2f, -0.5f, 0.4f);
        cig.AddComponent<Renderer>().material = cigMat;
        GameObject cigMid = Obj("cigMid", cig, 0, 0, 0);
        cigMid.AddComponent<Renderer>().material = cigMat;
        cigMid.AddComponent<CigBaseController>();
        GameObject cigTip = Obj("cigTip", cig, 0.1f, 0, 0);
        cigTip.AddComponent<CigTipController>();
        Light("cigEmber", cigTip).gameObject.AddComponent<EmberController>();
        GameObject smoke = Obj("cigSmoke", cigTip, 0, 0, 0);
        // No smoke comes until a script turns emission on.
        smoke.AddComponent<ParticleSystem>().enableEmission = false;
        smoke.AddComponent<SmokeController>();

        GameObject phone = Obj("CellPhone", view, 0, 0, 0);
        phone.AddComponent<CellPhoneController>();
        Obj("TextSender", phone, 0, 0.05f, 0).AddComponent<TextMesh>();
        Obj("TextMessage", phone, 0, 0, 0).AddComponent<TextMesh>();
        // Red with alpha 0, so the rage overlay starts unseen.
        Shown("Rage Screen", view, 0, 0, 0.3f, new Color(1, 0, 0, 0)).AddComponent<RageController>();
        GameObject crossHair = Shown("CrossHair", view, 0, 0, 0.3f, Color.white);
        crossHair.AddComponent<CrossHairController>();
        Shown("CrossHairDot", crossHair, 0, 0, 0, Color.white).AddComponent<DisableRender>();

        GameObject ui = Obj("UI", null, 0, 0, 0, "UI");
        HUDUpdate hud = ui.AddComponent<HUDUpdate>();
        // HUDUpdate reads action1Icon.renderer.enabled every frame, so these icons need the
        // renderer that Shown adds.
        hud.action1Icon = Shown("Action1Icon", ui, 0.5f, 0.4f, 1, Color.white, "UI");
        hud.action2Icon = Shown("Action2Icon", ui, 0.1f, 0.1f, 1, Color.white, "UI");
        hud.exitIcon = Shown("ExitIcon", ui, 0.9f, 0.9f, 1, Color.white, "UI");
        hud.exitIcon2 = Shown("ExitIcon2", ui, 0.9f, 0.8f, 1, Color.white, "UI");
        // A second cigarette base, tip and ember on the UI layer, apart from the held one under
        // the camera.
        Obj("cigBac", ui, 0.95f, 0.05f, 1, "UI").AddComponent<CigBaseController>();
        GameObject meterTip = Obj("cigMeterTip", ui, 0.75f, 0.05f, 1, "UI");
        meterTip.AddComponent<CigTipController>();
        Light("cigMeterEmber", meterTip, "UI").gameObject.AddComponent<EmberController>();
        Obj("UI Camera", null, 0, 0, 0, "UI").AddComponent<Camera>();
        // HUDUpdate finds this object by the name TextCreator and draws its action prompt at
        // textPos.
        Obj("TextCreator", null, 0, 0, 0, "UI").AddComponent<GuiTextCreate>().textPos = new Vector3(0.5f, 0.45f, 0);

        EventController events = Obj("EventManager", null, 0, 0, 0).AddComponent<EventController>();
        events.cigMat = cigMat;
        events.poMin = 3;
        events.poMax = 6;
        GameObject pc = Obj("PlayerPCGuiManager", null, 0, 0, 0);
        PlayerPCGUI pcGui = pc.AddComponent<PlayerPCGUI>();
        pcGui.startIconOpen = pcGui.startIconClose = new Texture2D(120, 40);
        pcGui.taskBar = new Texture2D(1440, 40);
        pc.AddComponent<PO_Generator>();
        // This scene's FadeToBlack starts opaque black, unlike the title's, which starts at alpha
        // 0.
        Shown("FadeToBlack", null, 0, 0, 0, Color.black).AddComponent<TransitionController>();
        ClockController clock = Obj("Clock", null, 0, 2.5f, 10).AddComponent<ClockController>();
        clock.minHand = Obj("minHand", clock.gameObject, 0, 0, 0);
        clock.hourHand = Obj("hourHand", clock.gameObject, 0, 0, 0);

        GameObject cigs = Obj("Cigarettes", null, 0, 0, 0);
        CigaretteManager cigManager = cigs.AddComponent<CigaretteManager>();
        // cigDefault is a child of Cigarettes, tagged Cig on the Interactive layer and kinematic
        // so it stays where placed.
        cigManager.cigDefault = Body("Cig", cigs, 0, 0, 0, true, "Interactive", "Cig");
        GameObject shells = Obj("CigPosShells", null, 0, 0, 0);
        // Each row is the x, y, z of one spot, giving ten empty objects CigPos1 to CigPos10 under
        // CigPosShells.
        float[,] spots = { { 1, 0.9f, 8 }, { -2, 0.9f, 6 }, { 3, 0.9f, 4 }, { 6, 0.9f, 2 }, { 9, 0.9f, -2 }, { 12, 0.9f, 6 }, { 7, 0.9f, 8 }, { -10, 0.9f, 5 }, { -22, 0.9f, 3 }, { -24, 0.9f, 7 } };
        for (int i = 0; i < spots.GetLength(0); i++)
            Obj("CigPos" + (i + 1), shells, spots[i, 0], spots[i, 1], spots[i, 2]);

        Obj("Sprinklers", null, 0, 3, 5).AddComponent<SprinklerController>();
        Obj("ShowerParticles", null, 0, 3, 5).AddComponent<ParticleSystem>();
        // These ten sounds exist but stay silent until something plays them.
        foreach (string name in new[] { "Ugh", "Vibrate", "BossSound", "RageSound", "OutsideSound", "Inhale", "Sprinkler", "Crash", "Chirp", "Alarm" })
            Sound(name);
        Sound("HeartBeat", true, 0);
        Sound("OfficeSound", true);

        // The desk, its drawers, the PC, keyboard, mouse and trash can are all on the Interactive
        // layer, tagged WorkSpace except the trash can.
        GameObject desk = Body("PlayerDesk", null, -0.1f, 0.4f, 8.3f, false, "Interactive", "WorkSpace");
        Body("workDeskDrawerTop", desk, 0.4f, 0.1f, -0.3f, true, "Interactive").AddComponent<DrawerController>();
        Body("workDeskDrawerBottom", desk, 0.4f, -0.2f, -0.3f, true, "Interactive").AddComponent<DrawerController>();
        Body("PlayerPC", null, -0.1f, 1.1f, 8.6f, true, "Interactive", "WorkSpace");
        Body("PlayerKeyboard", null, -0.1f, 0.85f, 8.2f, true, "Interactive", "WorkSpace");
        Body("PlayerMouse", null, 0.3f, 0.85f, 8.2f, true, "Interactive", "WorkSpace");
        Body("TrashCan", null, 1.5f, 0.3f, 6.5f, true, "Interactive", "TrashCan");

        // Five hallway doors get handles; the two boss doors get none and sit on the BossOffice
        // layer.
        Door("HallwayDoor", "bossHallwayDoor", 3, 4, "Interactive");
        Door("ConfDoor", "confHallwayDoor", 6, 1, "Interactive");
        Door("BreakRoomDoor", "breakHallwayDoor", 8, -3, "Interactive");
        Door("SmokeAreaDoor", "smokeDoor", -19.5f, 5, "Interactive");
        Door("StairDoor", "stairHallwayDoor", -6, -2, "Interactive");
        Door("BossDoorL", null, 4, 15, "BossOffice");
        Door("BossDoorR", null, 5.5f, 15, "BossOffice");
        Obj("SmokeArea", null, -24, 0.8f, 5);

        // The pot base has no collider; the empty and full pots share one spot, each with a box
        // collider.
        Obj("coffeePotBase", null, 10, 1, -2, "Interactive");
        Obj("coffeePotEmpty", null, 10, 1.1f, -2, "Interactive").AddComponent<BoxCollider>();
        Obj("coffeePotFull", null, 10, 1.1f, -2, "Interactive").AddComponent<BoxCollider>();
        Body("CeilingTile", null, 0, 2.9f, 6, false);
        Shown("blackSpot", null, 0, 3, 6, Color.black);
        Obj("poAmnt", null, 2, 1.5f, 10).AddComponent<TextMesh>();
        Obj("poTime", null, 2, 1.3f, 10).AddComponent<TextMesh>();
        Shown("poComplete", null, 2, 1.1f, 10, Color.white);
        Shown("poFailed", null, 2, 1.1f, 10, Color.white);

        GameObject reception = Obj("ReceptionDeskParent", null, 12, 0.5f, 6);
        Body("ReceptionDesk", reception, 0, 0, 0, true);
        Body("ReceptionChair", reception, 0, 0, 1, true);
        // Benches 1 to 4 stand in a row at z 3, 5, 7 and 9, next to the smoke area at x -24.
        for (int i = 1; i <= 4; i++)
        {
            GameObject bench = Obj("Bench" + i, null, -23, 0.4f, 1 + 2 * i);
            Body("plank" + i, bench, 0, 0.1f, 0, true);
            Body("benchLegs" + i, bench, 0, -0.2f, 0, true);
        }
        GameObject otherDesk = Body("Desk", null, 7, 0.4f, 8, false);
        Body("DeskMonitor", otherDesk, 0, 0.5f, 0, true).AddComponent<DisableKinematics>();
        GameObject employee = Obj("Employee", null, 9, 0, 8);
        employee.AddComponent<RagdollController>();
        GameObject bone = Body("Bip001", employee, 0, 1, 0, true, "Employee");
        // bone is reassigned so each part becomes a child of the one before: Bip001, then Spine,
        // then Head.
        bone = Body("Bip001 Spine", bone, 0, 0.3f, 0, true, "Employee");
        Body("Bip001 Head", bone, 0, 0.4f, 0, true, "Employee");
        // The railing has a box collider but no rigidbody.
        Obj("Railing", null, -21, 0.5f, 5).AddComponent<BoxCollider>().gameObject.AddComponent<DisableCollider>();
    }

    // a door that opens on a hinge, with the handle the player clicks on its hallway side
    static void Door(string name, string handle, float x, float z, string layer)
    {
        // Every door is kinematic, tagged Door and one unit up.
        GameObject door = Body(name, null, x, 1, z, true, layer, "Door");
        door.AddComponent<DoorController>();
        if (handle != null)
            Obj(handle, door, 0.4f, 0, -0.1f, layer, "Door").AddComponent<BoxCollider>();
    }
}
