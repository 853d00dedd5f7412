// Does the host's part of the Unity engine: builds the objects of each level that the scripts load,
// wired as the scenes wire them. Art is named blank placeholders; each GUI object stands at
// (0.5, 0.5), so an inset counts from the screen's centre; later objects lie on top.
using UnityEngine;

public static class Levels
{
    /// <summary>
    /// Builds level n's objects and is the method Program hands to Engine.levelBuilder, so it runs
    /// on every level load, reloads included. An n outside 0 to 9 matches no case and builds
    /// nothing. Each level's close or back button is made last, so it lies above everything else.
    /// </summary>
    public static void Build(int n)
    {
        switch (n)
        {
            // Level 0, the menu: the three helicopter models and one spotlight each, wired to the
            // menu script, plus the fly, help and settings buttons, whose insets their own scripts
            // set.
            case 0:
                MenuIroquois menu = new GameObject("menu").AddComponent<MenuIroquois>();
                menu.apache = new GameObject("apache");
                menu.iroquois = new GameObject("iroquois");
                menu.blackhawk = new GameObject("blackhawk");
                // Spotlights a, m and f go with apache, iroquois and blackhawk in that order; the
                // menu tests expect only the chosen one to be lit.
                menu.spotlighta = Spotlight("spotlight a");
                menu.spotlightm = Spotlight("spotlight m");
                menu.spotlightf = Spotlight("spotlight f");
                FlyButton fly = Button<FlyButton>("fly");
                fly.normalTex = Art("fly");
                fly.hoverTex = Art("fly hover");
                HelpButton help = Button<HelpButton>("help");
                help.normalTex = Art("help");
                help.hoverTex = Art("help hover");
                SettingsButton settings = Button<SettingsButton>("settings");
                settings.normalTex = Art("settings");
                settings.hoverTex = Art("settings hover");
                break;
            // Levels 1, 2 and 3 fly the apache, iroquois and blackhawk; Flight picks the model and
            // its script from n.
            case 1:
            case 2:
            case 3:
                Flight(n);
                break;
            case 4:
                // Level 4, help: one picture with a zero inset that its script sizes, then Close.
                Button<HelpScaling>("help picture").normalTex = Art("help picture");
                Close();
                break;
            case 5:
                // Level 5, the settings choices: four 300 by 80 buttons 100 px apart. From the
                // centre of a 1024 by 768 screen, the inset (-150, 120) covers pixels x 362 to 662
                // and y 504 to 584, so a click at (512, 544) hits it. The rows below start at y
                // 404, 304 and 204.
                Button<SettingsSensitivityButton>("sensitivity", -150, 120, 300, 80);
                Button<SettingsEnvironmentButton>("environment", -150, 20, 300, 80);
                Button<SettingsPhysicsButton>("physics", -150, -80, 300, 80);
                Button<SettingsModeButton>("mode", -150, -180, 300, 80);
                Close();
                break;
            case 6:
                // Level 6, sensitivity: a timer object, three minus/plus pairs in columns at x 262
                // and 662 with rows at y 484, 384 and 284, and one readout per axis.
                new GameObject("timer").AddComponent<Timer>();
                Button<ButtonRollMinusClicked>("roll minus", -250, 100, 100, 80);
                Button<ButtonRollPlusClicked>("roll plus", 150, 100, 100, 80);
                Button<ButtonPitchMinusClicked>("pitch minus", -250, 0, 100, 80);
                Button<ButtonPitchPlusClicked>("pitch plus", 150, 0, 100, 80);
                Button<ButtonYawMinusClicked>("yaw minus", -250, -100, 100, 80);
                Button<ButtonYawPlusClicked>("yaw plus", 150, -100, 100, 80);
                GUIText roll = Text("roll readout");
                // Each readout script gets the GUIText on its own object to write into.
                roll.gameObject.AddComponent<ReadoutRoll>().rollReadout = roll;
                GUIText pitch = Text("pitch readout");
                pitch.gameObject.AddComponent<ReadoutPitch>().pitchReadout = pitch;
                GUIText yaw = Text("yaw readout");
                yaw.gameObject.AddComponent<ReadoutYaw>().yawReadout = yaw;
                // Back leads to the settings choices, not to the menu.
                Back();
                break;
            case 7:
                // Level 7, environment: the outline around the chosen light, with an inset its
                // script sets, and three 150 px square buttons 200 px apart in the row y 384 to
                // 534.
                Button<Outline>("outline");
                Button<ButtonLight1>("light 1", -275, 0, 150, 150);
                Button<ButtonLight2>("light 2", -75, 0, 150, 150);
                Button<ButtonLight3>("light 3", 125, 0, 150, 150);
                Back();
                break;
            case 8:
                new GameObject("timer").AddComponent<Timer>();
                // Level 8, physics speed: like level 6, but with one minus/plus pair in the row y
                // 384 to 464 and one readout.
                Button<ButtonSpeedMinusClicked>("speed minus", -250, 0, 100, 80);
                Button<ButtonSpeedPlusClicked>("speed plus", 150, 0, 100, 80);
                GUIText speed = Text("speed readout");
                speed.gameObject.AddComponent<ReadoutSpeed>().physicsSpeedReadout = speed;
                Back();
                break;
            case 9:
                // Level 9, mode: the outline and two buttons. The first spans -175 to -25 from the
                // centre and the second starts at 36, which leaves a 61 px gap.
                Button<OutlineMode>("outline mode");
                Button<ButtonMode1>("mode 1", -175, 0, 150, 150);
                Button<ButtonMode2>("mode 2", 36, 0, 150, 150);
                Back();
                break;
        }
    }

    // The helicopter at rest on the ground, its sticks, HUD, cameras, shadow, sun and touch readout.
    static void Flight(int n)
    {
        // Any n other than 1 or 2 makes the blackhawk.
        GameObject heli = new GameObject(n == 1 ? "apache" : n == 2 ? "iroquois" : "blackhawk");
        // The rigidbody gets a mass of 10000; the object starts at the origin with no turn, which
        // is where it rests on the ground.
        heli.AddComponent<Rigidbody>().mass = 10000;
        AudioSource audio = heli.AddComponent<AudioSource>();
        // The three scripts are separate types that share field names. The script is therefore
        // held as dynamic, and the assignments below bind at run time to whichever script was
        // added. The cast on the last branch gives the nested conditional the common type
        // MonoBehaviour. A field that one script lacks would fail only when its line runs.
        dynamic script = n == 1 ? heli.AddComponent<Apache>() : n == 2 ? heli.AddComponent<Iroquois>() : (MonoBehaviour)heli.AddComponent<Blackhawk>();
        script.audio1 = audio;
        script.rotor = new GameObject("rotor");
        script.rotorblades = new GameObject("rotorblades");
        script.rotorblade1 = new GameObject("rotorblade1");
        script.rotorblade2 = new GameObject("rotorblade2");
        script.tailrotor = new GameObject("tailrotor");
        // Only the level-3 script gets a third and fourth blade.
        if (n == 3)
        {
            script.rotorblade3 = new GameObject("rotorblade3");
            script.rotorblade4 = new GameObject("rotorblade4");
        }

        // The left stick's area is the lower left quarter: the inset (-512, -384) with size 512 by
        // 384 spans pixels 0 to 512 across and 0 to 384 up. The right stick starts at x 0 and so
        // spans 512 to 1024. The bases, knobs and labels are separate objects with empty insets.
        DragControlLeft left = Button<DragControlLeft>("left stick", -512, -384, 512, 384);
        left.myLeftController = Gui("left base");
        left.myLeftControl = Gui("left knob");
        left.myGuiLeft = Text("left text");
        DragControlRight right = Button<DragControlRight>("right stick", 0, -384, 512, 384);
        right.myRightController = Gui("right base");
        right.myRightControl = Gui("right knob");
        right.myGuiRight = Text("right text");
        // Pause and reload set their own insets.
        Button<ButtonPause>("pause");
        Button<ButtonReload>("reload");

        // The follow camera starts 30 behind the helicopter and 5 up, and the helicopter script
        // also gets this camera's object.
        GameObject follow = new GameObject("follow camera");
        follow.transform.position = new Vector3(0, 5, -30);
        Camera followCamera = follow.AddComponent<Camera>();
        SmoothFollowClose followScript = follow.AddComponent<SmoothFollowClose>();
        followScript.mainCamera = follow.transform;
        followScript.target = heli.transform;
        script.mainCamera = follow;
        // The chase camera gets only a look-at script aimed at the helicopter, starting 2 up and 2
        // behind.
        GameObject chase = new GameObject("chase camera");
        chase.transform.position = new Vector3(0, 2, -2);
        Camera chaseCamera = chase.AddComponent<Camera>();
        chase.AddComponent<SmoothLookAtClose>().target = heli.transform;
        // The switch holds both cameras; both Camera components start enabled.
        CameraSwitch cameraSwitch = Button<CameraSwitch>("camera switch");
        cameraSwitch.cameraFollow = followCamera;
        cameraSwitch.cameraChase = chaseCamera;

        new GameObject("shadow").AddComponent<ShadowFollow>().shadowCaster = heli;
        GameObject sun = new GameObject("sun");
        sun.AddComponent<Light>();
        Skybox sky = sun.AddComponent<Skybox>();
        // The material names are what the skybox name shows after a light choice in the settings.
        sky.desertMat = new Material { name = "desert" };
        sky.middayMat = new Material { name = "midday" };
        sky.nosunMat = new Material { name = "no sun" };
        GUIText touches = Text("touch info");
        // TouchInfo writes the touch list into its own object's GUIText through the field named
        // myGuiLeft.
        touches.gameObject.AddComponent<TouchInfo>().myGuiLeft = touches;
        Close();
    }

    // A GUITexture object with its script; the inset is left empty where the script sets its own.
    static T Button<T>(string name, float x = 0, float y = 0, float width = 0, float height = 0) where T : Component, new()
    {
        // Returns the script rather than the GUITexture, which stays reachable through the
        // script's guiTexture shortcut.
        return Gui(name, x, y, width, height).gameObject.AddComponent<T>();
    }

    static GUITexture Gui(string name, float x = 0, float y = 0, float width = 0, float height = 0)
    {
        GameObject o = new GameObject(name);
        // Standing at (0.5, 0.5) puts the object at the screen's centre, so at 1024 by 768 an
        // inset x of -150 begins at pixel 362.
        o.transform.position = new Vector3(0.5f, 0.5f, 0);
        GUITexture g = o.AddComponent<GUITexture>();
        g.pixelInset = new Rect(x, y, width, height);
        return g;
    }

    /// <summary>
    /// A centred text object with no inset; its script fills in the text.
    /// </summary>
    static GUIText Text(string name)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(0.5f, 0.5f, 0);
        return o.AddComponent<GUIText>();
    }

    static GameObject Spotlight(string name)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<Light>();
        return o;
    }

    static Texture2D Art(string name)
    {
        // A new blank texture that carries only a name, so Program.Show can tell the textures
        // apart.
        return new Texture2D { name = name };
    }

    static void Close()
    {
        Button<ButtonClose>("close");
    }

    static void Back()
    {
        // The back button with its two textures.
        BackToChoicesButton back = Button<BackToChoicesButton>("back");
        back.normalTex = Art("back");
        back.hoverTex = Art("back hover");
    }
}
