// The host's part of the scene and prefab files: builds, in code, the objects of each scene and each
// prefab with the names and inspector values that the scripts look up. Art is blank placeholders, the
// stage pictures in StreamingAssets too.
using System;
using System.IO;
using System.Linq;
using SocialConnector;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register fills the Resources paths and the scene table; Engine then calls a scene's builder at
/// the end of the frame that loads it, after destroying the roots not kept, so each builder makes
/// its objects afresh and wires the fields and Handlers the scripts read.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A placeholder sprite known by its name, which show prints as sprite=.
    /// </summary>
    static Sprite One(string name) => new Sprite(name, 256f, 256f);

    /// <summary>
    /// These instances are made once and shared by every scene that sets ON and OFF sprites, on
    /// every load.
    /// </summary>
    static readonly Sprite MuteOn = One("MuteON"), MuteOff = One("MuteOFF"), PointOn = One("PointON"), PointOff = One("PointOFF"),
        MemoryOn = One("MemoryON"), MemoryOff = One("MemoryOFF"), Found = One("Found"), Monster01 = One("Monster01");

    /// <summary>
    /// White with zero alpha: the object keeps its Image but shows nothing.
    /// </summary>
    static readonly Color Clear = new Color(1f, 1f, 1f, 0f);

    /// <summary>Registers the art, the prefabs and the scenes, as the project's files would.</summary>
    public static void Register()
    {
        // Each folder gets count sprites named by the part after "Sprites/" and a two-digit index,
        // so Sprites/Stage gives Stage_00 to Stage_39.
        Art("Sprites/Stage", 40);
        Art("Sprites/Intro", 1);
        Art("Sprites/Select", 59);
        Art("Sprites/RareMon_Lib", 21);
        Art("Sprites/RareMon_Lst", 21);
        Art("Sprites/Stage_Bk", 10);
        // Forty empty files, Stage01.png to Stage40.png, numbered from 1 unlike the sprites.
        Directory.CreateDirectory(Application.streamingAssetsPath);
        for (int stage = 1; stage <= 40; stage++)
            File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "Stage" + stage.ToString("00") + ".png"), new byte[0]);

        // Play-on-awake is turned off on the prefab's AudioSource, which Engine.Frame would
        // otherwise play on its first frame.
        Prefab("SoundSources", typeof(AudioSource), typeof(SoundSources), typeof(HTPMgr)).GetComponent<AudioSource>().playOnAwake = false;
        Prefab("TapSoundSources", typeof(AudioSource), typeof(TapSoundSources)).GetComponent<AudioSource>().playOnAwake = false;
        Prefab("GMA", typeof(GMA_Script));
        Portraits(Prefab("CharactarC", typeof(RectTransform), typeof(Image), typeof(CharactarC)).GetComponent<CharactarC>());
        Prefab("ChildPanel", typeof(RectTransform), typeof(Image), typeof(ChildPanel));
        Prefab("PanelIS", typeof(RectTransform), typeof(Image), typeof(PanelIS)).GetComponent<PanelIS>()._path = "Sprites/Select";
        Prefab("PanelIL", typeof(RectTransform), typeof(Image), typeof(PanelIL));
        // The message prefab holds a Window with its Text inside, and a Triangle at (250, -80).
        GameObject message = Prefab("MessageUIB", typeof(RectTransform), typeof(Message));
        Ui<Text>("Text", Ui<Image>("Window", message.transform).transform);
        Ui<Image>("Triangle", message.transform, 250f, -80f);
        Prefab("mistake", typeof(RectTransform), typeof(Image), typeof(AudioSource), typeof(mistake));
        Prefab("Lock", typeof(Lock));
        Prefab("Panel", typeof(Panel));
        // The monster prefab gets the shared Monster01 sprite.
        Prefab("Monster01", typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(Monster)).GetComponent<Monster>().Monster01 = Monster01;

        // MainMgr and DetailScene get order -1, so in each frame their Start and Update run before
        // those of scripts left at 0.
        Engine.Order[typeof(MainMgr)] = -1;
        Engine.Order[typeof(DetailScene)] = -1;
        // Keys match ignoring case, so a load of "main" also builds Main.
        Engine.Scenes["TITLE"] = Title;
        Engine.Scenes["SELECT"] = Select;
        Engine.Scenes["Main"] = MainScene;
        Engine.Scenes["CLEAR"] = ClearScene;
        Engine.Scenes["Library"] = Library;
        Engine.Scenes["Detail"] = Detail;
    }

    /// <summary>
    /// Substring(8) drops the eight characters of "Sprites/"; Sprites/Select with 59 gives
    /// Select_00 to Select_58.
    /// </summary>
    static void Art(string folder, int count)
    {
        Resources.Register(folder, Enumerable.Range(0, count).Select(i => One(folder.Substring(8) + "_" + i.ToString("00"))).ToArray());
    }

    /// <summary>
    /// Registered under "Prefabs/" plus the name, the path Token.GetPrefab loads.
    /// </summary>
    static GameObject Prefab(string name, params Type[] components)
    {
        var prefab = new GameObject(name, components);
        Resources.Register("Prefabs/" + name, prefab);
        return prefab;
    }

    /// <summary>
    /// The character's own Image is made transparent, and the three portraits go into its sprite
    /// fields.
    /// </summary>
    static void Portraits(CharactarC character)
    {
        character.GetComponent<Image>().color = Clear;
        character.mgm01 = One("Portrait1");
        character.mgm02 = One("Portrait2");
        character.mgm03 = One("Portrait3");
    }

    /// <summary>A UI object at local (x, y) in canvas pixels; every one but a Text has an Image.</summary>
    static T Ui<T>(string name, Transform parent, float x = 0f, float y = 0f) where T : Component, new()
    {
        // SetParent with false keeps the local values, so the position set next is in canvas
        // pixels; Ui<Text> gets only a Text, Ui<Image> one Image, and a script such as StartBtn
        // gets an Image beside it, so GetComponent<Image> finds one.
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, 0f);
        T component = go.AddComponent<T>();
        if (!(component is Text) && !(component is Image))
            go.AddComponent<Image>();
        return component;
    }

    /// <summary>
    /// A scene-level object at the root, with no RectTransform and no parent.
    /// </summary>
    static T Root<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Reuses the object's Handlers, so later wiring adds to the same component rather than making
    /// another.
    /// </summary>
    static Handlers On(Component target)
    {
        return target.GetComponent<Handlers>() ?? target.gameObject.AddComponent<Handlers>();
    }

    /// <summary>A button: enter and exit scale it, a click runs the actions in order.</summary>
    static void Button(Component button, Action enter, Action exit, params Action[] click)
    {
        // The click array is replaced, not appended to; a null enter or exit leaves that event
        // doing nothing, since Engine.Run skips null.
        Handlers handlers = On(button);
        handlers.Enter = enter;
        handlers.Exit = exit;
        handlers.Click = click;
    }

    /// <summary>
    /// A new camera and canvas for each scene; the scale makes the 1136-pixel height span 10 world
    /// units, so a child at local y 480 sits near world y 4.23.
    /// </summary>
    static Transform Canvas()
    {
        new GameObject("Main Camera", typeof(Camera)).transform.position = new Vector3(0f, 0f, -10f);
        // Named Canvas because CLEARSCR looks the canvas up by that name.
        var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(CanvasScaler));
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(640f, 1136f);
        canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(640f, 1136f);
        canvas.transform.localScale = new Vector3(10f / 1136f, 10f / 1136f, 1f);
        return canvas.transform;
    }

    static Fade FadeOn(Transform canvas)
    {
        // Starts black with zero alpha, so nothing is dimmed until a script changes it.
        Fade fade = Ui<Fade>("Fade", canvas);
        fade.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        return fade;
    }

    /// <summary>A dialog parked off screen at world x, where its own close code puts it.</summary>
    static Transform Dialog(string name, Transform canvas, float x)
    {
        // Unlike Ui's local pixels, x here is in world units: the canvas's half width is 320 ×
        // 10/1136 ≈ 2.82 units, so each x passed in lies outside it.
        Transform dialog = Ui<Image>(name, canvas).transform;
        dialog.position = new Vector3(x, 0f, 0f);
        return dialog;
    }

    static void Title()
    {
        // TitleMgr gets the fade and the mute button; StartBtn and LibBtn get the manager back.
        Transform canvas = Canvas();
        TitleMgr mgr = Root<TitleMgr>("TitleMgr");
        mgr._fade = FadeOn(canvas);
        StartBtn start = Ui<StartBtn>("StartBtn", canvas, 0f, -150f);
        start._titlemgr = mgr;
        // The sound call runs before the scene change, in click order.
        Button(start, start.Enter, start.Exit, start.CallSound, start.GotoSelect);
        SelBtn lib = Ui<SelBtn>("LibBtn", canvas, 0f, -300f);
        lib._titlemgr = mgr;
        Button(lib, lib.Enter, lib.Exit, lib.CallSound, lib.GotoLib);
        MuteBtn mute = Ui<MuteBtn>("MuteBtn", canvas, 240f, 480f);
        mute.SpriteON = MuteOn;
        mute.SpriteOFF = MuteOff;
        mgr._mute_btm = mute;
        Button(mute, mute.Enter, mute.Exit, mute.CallSound, mute.Change);
        Debugger more = Ui<Debugger>("MoreBtn", canvas, 0f, -450f);
        // The More button has no enter or exit and runs only Reset.
        Button(more, null, null, more.Reset);
    }

    static void Select()
    {
        Transform canvas = Canvas();
        SelectMgr mgr = Root<SelectMgr>("SelectMgr");
        mgr._fade = FadeOn(canvas);
        // The front and back faces each get a ScrName text; SelectMgr holds the front one and
        // SelectUra its own.
        Transform front = Ui<Image>("SelectOmote", canvas).transform;
        mgr.ScrName = Ui<Text>("ScrName", front, 0f, 450f);
        SelectUra back = Ui<SelectUra>("SelectUra", canvas);
        back.ScrName = Ui<Text>("ScrName", back.transform, 0f, 450f);
        mgr._SelectUra = back;
        // panels[0] sits on the front face, panels[1] on the back.
        Transform[] panels = { Ui<Image>("Panels", front).transform, Ui<Image>("Panels", back.transform).transform };
        for (int i = 0; i < 40; i++)
        {
            // Index i picks face i / 20 and name i % 20 + 1, so both faces hold twenty panels with
            // the same names; column i % 4 gives x -210, -70, 70 or 210 and row i % 20 / 4 gives y
            // 300 down to -300. For i = 25: back face, "PanelIS (6)", x -70, y 150, Code 25, OorU
            // 1.
            PanelIS panel = Ui<PanelIS>("PanelIS (" + (i % 20 + 1) + ")", panels[i / 20], (i % 4 - 1.5f) * 140f, 300f - i % 20 / 4 * 150f);
            panel.Code = i;
            panel.OorU = i / 20;
            panel._path = "Sprites/Select";
            // Panels get Down, Up and Drag but no Click, so the player's click runs Downed then
            // Upped, and drag runs Downed and Dragged, then Upped a frame later.
            Handlers handlers = On(panel);
            handlers.Down = panel.Downed;
            handlers.Up = panel.Upped;
            handlers.Drag = panel.Dragged;
        }
        // The stage dialog is made with Ui, not Dialog, so it starts at the canvas origin.
        Transform dialog = Ui<Image>("Dialog", canvas).transform;
        mgr.ScrMes = Ui<Text>("StageMes", dialog, 0f, 100f);
        // The chained assignments keep each button in a SelectMgr field as well as in the local.
        SelToMain start = mgr.stm = Ui<SelToMain>("StartBtn", dialog, -120f, -100f);
        start._fade = mgr._fade;
        Button(start, start.Enter, start.Exit, start.CallSound, start.GotoMain);
        ReturnToSel cancel = mgr.rts = Ui<ReturnToSel>("CancelBtn", dialog, 120f, -100f);
        Button(cancel, cancel.Enter, cancel.Exit, cancel.CallSound, cancel.ReturnToSelect);
        SNS_Connect share = mgr._sns = Ui<SNS_Connect>("ShareBtn", dialog, 0f, -220f);
        Button(share, share.Enter, share.Exit, share.CallSound, share.CallSNS);
        SelToTitle title = Ui<SelToTitle>("TitleBtn", canvas, -240f, 480f);
        title._sel = mgr;
        // SelectMgr keeps the title button's GameObject, not its script.
        mgr.BackBtm = title.gameObject;
        Button(title, title.Enter, title.Exit, title.CallSound, title.GotoTitle);
        SELtoHTP help = Ui<SELtoHTP>("HelpBtn", canvas, 240f, 480f);
        // The help button's click has no CallSound step.
        Button(help, help.Enter, help.Exit, help.GotoHtp);
        // The swipe object is a root; its two points sit at x -30 and 30, y -480, with ok 0 and 1.
        Swipe swipe = mgr.SwipeToUra = Root<Swipe>("Swipe");
        swipe.ps1 = Point("Point1", canvas, -30f, 0);
        swipe.ps2 = Point("Point2", canvas, 30f, 1);
    }

    static PointSwitch Point(string name, Transform canvas, float x, int ok)
    {
        PointSwitch point = Ui<PointSwitch>(name, canvas, x, -480f);
        point.ON = PointOn;
        point.OFF = PointOff;
        point.ok = ok;
        return point;
    }

    /// <summary>
    /// Every MainCtrl made through Ctrl shares this scene's one Fade.
    /// </summary>
    static void MainScene()
    {
        Transform canvas = Canvas();
        Fade fade = FadeOn(canvas);
        MainCtrl Ctrl(string name, Transform parent, float x, float y)
        {
            MainCtrl ctrl = Ui<MainCtrl>(name, parent, x, y);
            ctrl._fade = fade;
            return ctrl;
        }
        // The manager carries its own AudioSource, with play-on-awake off.
        MainMgr mgr = new GameObject("MainMgr", typeof(AudioSource)).AddComponent<MainMgr>();
        mgr.GetComponent<AudioSource>().playOnAwake = false;
        mgr._fade = fade;
        mgr._pathstg = "Sprites/Stage";
        mgr._pathback = "Sprites/Intro";
        TESTSCR test = Root<TESTSCR>("TESTSCR");
        Image stage = Ui<Image>("BackStage", canvas);
        mgr.BackStage = stage.gameObject;
        // A click on the stage runs TESTSCR.Downed; the invisible target inside it runs Find.
        On(stage).Click = new Action[] { test.Downed };
        Discovery target = Ui<Discovery>("TargetPoint", stage.transform);
        target.GetComponent<Image>().color = Clear;
        target.gameObject.AddComponent<AudioSource>().playOnAwake = false;
        target.A = Found;
        mgr.TargetPoint = target.gameObject;
        On(target).Click = new Action[] { target.Find };
        mgr.ScrName = Ui<Text>("StageName", canvas, 0f, 500f);

        // The hint button is held by TESTSCR and MainMgr too, and later gets the target dialog's
        // CurrentStage text.
        MainCtrl hint = test._mctrl = mgr._ctrl = Ctrl("HintBtn", canvas, -240f, -500f);
        Button(hint, hint.Enter, hint.Exit, hint.CallSound, hint.CallHint);
        MainCtrl targetBtn = Ctrl("TargetBtn", canvas, -80f, -500f);
        Button(targetBtn, targetBtn.Enter, targetBtn.Exit, targetBtn.CallSound, targetBtn.CallTarget);
        MainCtrl setting = Ctrl("SettingBtn", canvas, 80f, -500f);
        Button(setting, setting.Enter, setting.Exit, setting.CallSound, setting.CallSetting);
        MainCtrl back = Ctrl("BackBtn", canvas, 240f, -500f);
        // The back button runs MainToSel and then CallInt.
        Button(back, back.Enter, back.Exit, back.CallSound, back.MainToSel, back.CallInt);

        // Hint, target and setting dialogs park at world x 800, 1500 and 2500; their close buttons
        // use Enter0 and Exit0.
        Transform hintDialog = Dialog("HintDialog", canvas, 800f);
        MainCtrl close = Ctrl("CloseBtn", hintDialog, 200f, 300f);
        Button(close, close.Enter0, close.Exit0, close.CallSound, close.CancelCallHint);
        // SheetBtn is wired at the end, once the HintSheet its click calls exists.
        Image sheetBtn = Ui<Image>("SheetBtn", hintDialog, 0f, -200f);

        Transform targetDialog = Dialog("TargetDialog", canvas, 1500f);
        mgr._cp = Ui<ChildPanel>("Monster", targetDialog, 0f, 100f);
        mgr._cp._path = "Sprites/RareMon_Lib";
        hint.CurrentStage = Ui<Text>("CurrentStage", targetDialog, 0f, 300f);
        // close is reused as a variable; each dialog gets its own CloseBtn object.
        close = Ctrl("CloseBtn", targetDialog, 200f, 300f);
        Button(close, close.Enter0, close.Exit0, close.CallSound, close.CancelCallTarget);

        Transform settingDialog = Dialog("SettingDialog", canvas, 2500f);
        MuteBtn mute = mgr._mb = Ui<MuteBtn>("MuteBtn", settingDialog, 0f, 200f);
        mute.SpriteON = MuteOn;
        mute.SpriteOFF = MuteOff;
        Button(mute, mute.Enter, mute.Exit, mute.CallSound, mute.Change);
        MainCtrl review = Ctrl("ReviewBtn", settingDialog, 0f, 50f);
        Button(review, review.Enter0, review.Exit0, review.CallSound, review.CallReview);
        MainCtrl report = Ctrl("ReportBtn", settingDialog, 0f, -100f);
        Button(report, report.Enter0, report.Exit0, report.CallSound, report.CallReport);
        SNS_Connect share = mgr._sns = Ui<SNS_Connect>("ShareBtn", settingDialog, 0f, -250f);
        Button(share, share.Enter, share.Exit, share.CallSound, share.CallSNS);
        close = Ctrl("CloseBtn", settingDialog, 200f, 300f);
        Button(close, close.Enter0, close.Exit0, close.CallSound, close.CancelCallSetting);

        // The find dialog parks at world x 100 and holds a second ChildPanel on the same sprite
        // folder.
        Transform findDialog = Dialog("FindDialog", canvas, 100f);
        mgr._cp2 = Ui<ChildPanel>("Monster", findDialog, 0f, 100f);
        mgr._cp2._path = "Sprites/RareMon_Lib";
        MainCtrl next = Ctrl("NextBtn", findDialog, 0f, -300f);
        Button(next, next.Enter0, next.Exit0, next.CallSound, next.MainToClear);

        // The hint sheet parks at world (-1000, 1), left of the canvas.
        HintSheet sheet = Ui<HintSheet>("HintSheet", canvas);
        sheet.transform.position = new Vector3(-1000f, 1f, 0f);
        Ui<Image>("HintSheetSub01", sheet.transform);
        Ui<Image>("HintSheetSub02", sheet.transform);
        // A click on the Toziru child hides the sheet.
        On(Ui<Image>("Toziru", sheet.transform)).Click = new Action[] { sheet.HintSheetHide };
        Ui<Text>("HintMes", sheet.transform);
        On(sheetBtn).Click = new Action[] { sheet.HintSheetShow };
    }

    static void ClearScene()
    {
        Transform canvas = Canvas();
        ClearMgr mgr = Root<ClearMgr>("ClearMgr");
        // CLEARSCR holds the character and the character holds CLEARSCR, and a tap on the
        // character runs its Downed.
        CLEARSCR scr = Root<CLEARSCR>("CLEARSCR");
        Ui<Image>("BackStage", canvas);
        mgr.ScrName = Ui<Text>("StageName", canvas, 0f, 500f);
        CharactarC character = scr.CHR = Ui<CharactarC>("CharactarC", canvas);
        Portraits(character);
        character._CS = scr;
        On(character).Click = new Action[] { character.Downed };
        // Both review dialogs park at world x 100; CLEARSCR.Downed picks ReviewDialog20 when
        // ClearMgr.Stage is 20, otherwise ReviewDialog, moves it to x 0 and brings it to the
        // front.
        Transform review = Dialog("ReviewDialog", canvas, 100f);
        ReviewBtm later = Ui<ReviewBtm>("LaterBtn", review, -120f, -100f);
        Button(later, later.Enter0, later.Exit0, later.CallSound, later.Atode);
        ReviewBtm write = Ui<ReviewBtm>("ReviewBtn", review, 120f, -100f);
        Button(write, write.Enter0, write.Exit0, write.CallSound, write.Review);
        ReviewBtm next = Ui<ReviewBtm>("NextBtn", Dialog("ReviewDialog20", canvas, 100f), 0f, -100f);
        // The next button is mirrored by its -1 x scale and uses Enterm and Exitm.
        next.transform.localScale = new Vector3(-1f, 1f, 1f);
        Button(next, next.Enterm, next.Exitm, next.CallSound, next.Next20);
    }

    static void Library()
    {
        Transform canvas = Canvas();
        LibMgr mgr = Root<LibMgr>("LibMgr");
        mgr._fade = FadeOn(canvas);
        mgr.ScrName = Ui<Text>("ScrName", canvas, 0f, 500f);
        Transform panels = Ui<Image>("Panels", canvas).transform;
        // Twenty panels in the same four-column grid as one Select face, coded 1 to 20 rather than
        // from 0; with Down and Up only, drag runs just Downed, then Upped.
        for (int i = 0; i < 20; i++)
        {
            PanelIL panel = Ui<PanelIL>("PanelIL (" + (i + 1) + ")", panels, (i % 4 - 1.5f) * 140f, 300f - i / 4 * 150f);
            panel.Code = i + 1;
            Handlers handlers = On(panel);
            handlers.Down = panel.Downed;
            handlers.Up = panel.Upped;
        }
        // The DetailScene panel, ordered first by Register, holds name, message and shout texts
        // and is handed to LibMgr as a GameObject.
        DetailScene detail = Ui<DetailScene>("DetailScenes", canvas);
        detail.ScrName = Ui<Text>("Name", detail.transform, 0f, -100f);
        detail.ScrMes = Ui<Text>("Mes", detail.transform, 0f, -250f);
        detail.ScrShout = Ui<Text>("Shout", detail.transform, 0f, -400f);
        mgr.DetailScenes = detail.gameObject;
        LibToTitle title = Ui<LibToTitle>("TitleBtn", canvas, -240f, 480f);
        title._lib = mgr;
        Button(title, title.Enter, title.Exit, title.CallSound, title.GotoTitle);
    }

    /// <summary>
    /// The same three texts as the library's panel, at the same offsets but straight on the canvas.
    /// </summary>
    static void Detail()
    {
        Transform canvas = Canvas();
        Fade fade = FadeOn(canvas);
        DetailMgr mgr = Root<DetailMgr>("DetailMgr");
        mgr.ScrName = Ui<Text>("Name", canvas, 0f, -100f);
        mgr.ScrMes = Ui<Text>("Mes", canvas, 0f, -250f);
        mgr.ScrShout = Ui<Text>("Shout", canvas, 0f, -400f);
        DetailToLib back = Ui<DetailToLib>("BackBtn", canvas, -240f, 480f);
        Button(back, back.Enter, back.Exit, back.CallSound, back.GotoLib);
        // Both memory buttons share this scene's fade and run MainToClear; the second also gets
        // the ON and OFF sprites.
        Memorybtm memory = Ui<Memorybtm>("MemoryBtn", canvas, -120f, -480f);
        memory._fade = fade;
        Button(memory, memory.Enter, memory.Exit, memory.CallSound, memory.MainToClear);
        Memorybtm2 memory2 = Ui<Memorybtm2>("MemoryBtn2", canvas, 120f, -480f);
        memory2._fade = fade;
        memory2.ON = MemoryOn;
        memory2.OFF = MemoryOff;
        Button(memory2, memory2.Enter, memory2.Exit, memory2.CallSound, memory2.MainToClear);
    }
}
