// Stand-in for the game's scene files, which are not in the repository: builds each screen's
// objects, components and button wiring as PLAN.md's table says. Everything else that the scripts
// find by name is made by GameObject.Find.
using UnityEngine;

/// <summary>
/// Build is handed to Engine.Start and runs each time a screen loads, after the root objects not
/// kept have been removed, so every case starts from a scene empty apart from kept objects.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Coordinates are local and z is always 0. An object at x = 10 sits beyond a view whose
    /// half-width, 5 times the camera's aspect, is smaller (7.5 at aspect 1.5), so Engine.Press
    /// refuses it until it is moved in.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
        // The parent is set first, so the local position that follows is taken relative to it.
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>A button whose tap sends message (with value, if any) to the target.</summary>
    static GameObject Tap(string name, Component target, string message, float x = 0, float y = 0, object value = null, GameObject parent = null)
    {
        GameObject go = Make(name, x, y, parent);
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.target = target.gameObject;
        button.message = message;
        // value stays null unless given; the level buttons pass their level number here.
        button.value = value;
        return go;
    }

    /// <summary>A held control: down when pressed, up when let go.</summary>
    static GameObject Hold(string name, Component target, string down, string up, float x, float y)
    {
        // The tap message is left null, so only the press and release messages are wired.
        GameObject go = Tap(name, target, null, x, y);
        tk2dButton button = go.GetComponent<tk2dButton>();
        button.pressMessage = down;
        button.releaseMessage = up;
        return go;
    }

    /// <summary>The Next button, off screen until the screen's task is done.</summary>
    static void Next(Component script, float x = 10) => Tap("Next", script, "play", x);

    /// <summary>Turns the object's component of that type off, as the scene starts it.</summary>
    static GameObject Off<T>(GameObject go) where T : Behaviour
    {
        // The component must already be on the object. Returning the object lets calls nest, as
        // Off<SpriteRenderer>(Off<tk2dButton>(Tap(...))) turns off both on one button.
        go.GetComponent<T>().enabled = false;
        return go;
    }

    /// <summary>An Animator, off, whose 3 s clip ends by sending endEvent to the script.</summary>
    static void Clip(string name, Component script, string endEvent)
    {
        // Engine.Frame advances only enabled animators, by deltaTime each frame. Once something
        // enables this one, its 3 s run takes 90 frames of 1/30 s and then sends endEvent to the
        // script's object.
        Animator animator = Make(name).AddComponent<Animator>();
        animator.enabled = false;
        animator.length = 3;
        animator.endEvent = endEvent;
        animator.eventTarget = script.gameObject;
    }

    /// <summary>The three taps or handles of the washing and drying screens.</summary>
    static void Handles(MonoBehaviour script)
    {
        // Three buttons sit at x -4, 0 and 4 on the row y = 2 and send onhandle1 to onhandle3 in
        // that order.
        Tap("Handleoff", script, "onhandle1", -4, 2);
        Tap("Handleoff1", script, "onhandle2", 0, 2);
        Tap("Handleoff2", script, "onhandle3", 4, 2);
        Next(script);
    }

    /// <summary>Blank sprites named "name 1" to "name count", for the design screen's choices.</summary>
    static Sprite[] Sprites(string name, int count)
    {
        var sprites = new Sprite[count];
        // Numbering starts at 1: Sprites("color", 9) gives color 1 to color 9.
        for (int i = 0; i < count; i++) sprites[i] = new Sprite { name = name + " " + (i + 1) };
        return sprites;
    }

    /// <summary>
    /// Each screen script gets its own root object, named as given.
    /// </summary>
    static T Script<T>(string name) where T : MonoBehaviour => Make(name).AddComponent<T>();

    static GameObject Tagged(string name, string tag)
    {
        GameObject go = Make(name);
        go.tag = tag;
        return go;
    }

    public static void Build(int screen)
    {
        // The camera is a root object that is not kept, so each load removes it and this line
        // makes it anew at (0, 0, -10). Engine measures pointer pixels and reach from its x and y.
        Make("Main Camera").transform.localPosition = new Vector3(0, 0, -10);
        switch (screen)
        {
            case 0:
                MainScene menu = Script<MainScene>("MainScene");
                GameObject exit = Make("ExitDialog", 10);
                ExitDialog dialog = exit.AddComponent<ExitDialog>();
                TsAdsManager ads = Script<TsAdsManager>("TsAdsManager");
                ads.GooglePackage = Application.identifier;
                ads.PSUnityID = "1234567";
                // Play and Rate us start at zero scale, and the exit dialog at x = 10 holds Yes,
                // No and Rate as children.
                Tap("Play", menu, "play", 0, -1).transform.localScale = new Vector3(0, 0, 0);
                Tap("Rate us", menu, "rateus", 3, -1).transform.localScale = new Vector3(0, 0, 0);
                Tap("privacybtn", menu, "privacyBtn", -6, 4);
                menu.bgsound = Make("bgsound").AddComponent<AudioSource>();
                menu.privacyBtnCheck = Make("privacy");
                menu.okBtnCheck = Tap("ok", menu, "okBtn", 0, -2, parent: menu.privacyBtnCheck);
                // The panel is deactivated after ok is made its child, so the ok button is
                // inactive along with the privacy panel.
                menu.privacyBtnCheck.SetActive(false);
                Tap("Yes", dialog, "BtnYes", -2, -1, parent: exit);
                Tap("No", dialog, "BtnNo", 0, -1, parent: exit);
                Tap("Rate", dialog, "BtnRate", 2, -1, parent: exit);
                break;
            case 1:
                SelectionScene selection = Script<SelectionScene>("SelectionScene");
                for (int level = 1; level <= 5; level++)
                {
                    // x = 3 × level - 9 lays the five buttons at -6, -3, 0, 3 and 6; each passes
                    // its level number as the value.
                    GameObject button = Tap("Level" + level, selection, "LoadingScene", 3 * level - 9, 0, level);
                    // Level 1 stays open; levels 2 to 5 have their buttons turned off.
                    if (level == 1) continue;
                    button.GetComponent<tk2dButton>().enabled = false;
                    // Level n fills the fields Lock(n-1) and lock(n-1)Image, so level 2 gives
                    // Lock1, and its object lock2 goes into lock1Image. GetField with no flags
                    // finds only public fields, so these must be public on SelectionScene.
                    typeof(SelectionScene).GetField("Lock" + (level - 1)).SetValue(selection, button);
                    typeof(SelectionScene).GetField("lock" + (level - 1) + "Image").SetValue(selection, Make("lock" + level, 3 * level - 9, 0));
                }
                break;
            case 2:
                Script<LoadingScene>("LoadingScene");
                Make("front-bar").transform.localScale = new Vector3(0, 1, 1);
                break;
            case 3:
                DiggingScene digging = Script<DiggingScene>("DiggingScene");
                // The loop makes dirt (0) to dirt (14), fifteen in all, but breaks at 14 before
                // making mud. That leaves fourteen mud objects, mud (0) to mud (13), tagged dot
                // with meshes off.
                for (int i = 0; i <= 14; i++)
                {
                    digging.dirt.Add(Off<SpriteRenderer>(Make("dirt (" + i + ")")));
                    if (i == 14) break;
                    GameObject mud = Off<MeshRenderer>(Tagged("mud (" + i + ")", "dot"));
                    // Only mud (0) starts with its collider on.
                    mud.GetComponent<BoxCollider>().enabled = i == 0;
                    digging.mud.Add(mud);
                }
                // The dragged tool is named GameObject; its child pos carries colliderscript, so
                // pos moves with the tool.
                GameObject tool = Make("GameObject");
                tool.AddComponent<Drag>();
                Make("pos", parent: tool).AddComponent<colliderscript>();
                Next(digging);
                break;
            case 4:
                Ploughingscene plough = Script<Ploughingscene>("Ploughingscene");
                Hold("Go", plough, "moveCar_down", "moveCar_up", -5, -3);
                // The second drive control, Go1, starts with its button off, while Go starts on.
                Off<tk2dButton>(Hold("Go1", plough, "moveCar_down1", "moveCar_up1", 5, -3));
                // Each truck clip reports its end to the plough script by afteranim1 or
                // afteranim2.
                Clip("truckone", plough, "afteranim1");
                Clip("trucktwo", plough, "afteranim2");
                Next(plough);
                break;
            case 5:
                Sowingseed sowing = Script<Sowingseed>("Sowingseed");
                Make("Seed Sack", -10).AddComponent<Drag1>();
                Make("seedpart").AddComponent<colliderscript>();
                // This makes seven seeds, seed (0) to seed (6), tagged seed with sprites off, and
                // seven maize plants at zero scale.
                for (int i = 0; i <= 6; i++)
                {
                    Off<SpriteRenderer>(Tagged("seed (" + i + ")", "seed"));
                    Make("Maize Plant (" + i + ")").transform.localScale = new Vector3(0, 0, 0);
                }
                GameObject sprinkler = Make("Water Sprinkler", 10);
                sprinkler.AddComponent<Drag1>();
                Make("watercollide", parent: sprinkler).AddComponent<colliderscript>();
                Next(sowing);
                break;
            case 6:
                WeedScene weeds = Script<WeedScene>("WeedScene");
                weeds.popup = Make("popup");
                weeds.popup.SetActive(false);
                GameObject cutter = Make("cutter", -10);
                cutter.AddComponent<Drag1>();
                Make("cuttercollide", parent: cutter).AddComponent<colliderscript>();
                // This makes four weeds, Weeds (0) to Weeds (3), tagged weed.
                for (int i = 0; i <= 3; i++) Tagged("Weeds (" + i + ")", "weed");
                Next(weeds);
                break;
            case 7:
                MaizeCollection collection = Script<MaizeCollection>("MaizeCollection");
                GameObject basket = Make("basket");
                basket.AddComponent<Drag1>();
                // Here the basket carries both the drag and colliderscript on one object, unlike
                // the tools that carry a collider child.
                basket.AddComponent<colliderscript>();
                for (int i = 0; i <= 26; i++)
                {
                    // Numeric addition comes before the text: i % 3 + 1 gives 1 to 3 and i / 3
                    // gives 0 to 8, so i = 4 names 2 (1). This makes 27 such objects and 27 corn
                    // objects with sprites off.
                    Make(i % 3 + 1 + " (" + i / 3 + ")");
                    Off<SpriteRenderer>(Make("Corn (" + i + ")"));
                }
                Next(collection);
                break;
            case 8:
                Loadmaize loading = Script<Loadmaize>("Loadmaize");
                Make("basket").AddComponent<Drag1>();
                Make("basketcollide").AddComponent<colliderscript>();
                GameObject shovel = Make("Shovel", -10);
                shovel.AddComponent<Drag1>();
                Make("shovelcollide", parent: shovel).AddComponent<colliderscript>();
                // maize and Truck start with colliders off; Mergedcorn and maize1 to maize9 start
                // with sprites off.
                Off<BoxCollider>(Make("maize"));
                Off<BoxCollider>(Make("Truck"));
                Off<SpriteRenderer>(Make("Mergedcorn"));
                for (int i = 1; i <= 9; i++) Off<SpriteRenderer>(Make("maize" + i));
                Next(loading);
                break;
            case 9:
                DeliveryScene delivery = Script<DeliveryScene>("DeliveryScene");
                delivery.bg = Make("bg");
                delivery.btn = Make("btn");
                delivery.btn.SetActive(false);
                ShowImage promo = Script<ShowImage>("Canvas (1)");
                // promo is a child of Canvas (1), and cross and install are children of promo, so
                // both buttons move with it.
                promo.imageToDisplay = Make("promo", -11112.95f, 0, promo.gameObject);
                Make("image", parent: promo.imageToDisplay).AddComponent<UnityEngine.UI.Image>();
                Tap("cross", promo, "crossbutton", 2, 2, parent: promo.imageToDisplay);
                Tap("install", promo, "addbutton", 0, -2, parent: promo.imageToDisplay);
                Tap("Forward", delivery, "oncardown", 5, -3);
                // Brake starts with both its button and its sprite off, while Forward is on.
                Off<SpriteRenderer>(Off<tk2dButton>(Tap("Brake", delivery, "oncarup", -5, -3)));
                Tap("replay", delivery, "onreplay", 10);
                Next(delivery);
                break;
            case 10:
                Script<corncobcover>("corncobcover");
                // This screen has no Next button; Corn Cub carries Drag2 and the children Left and
                // Right.
                GameObject cob = Make("Corn Cub");
                cob.AddComponent<Drag2>();
                Make("Left", parent: cob);
                Make("Right", parent: cob);
                Make("Arrow", 0, 2).AddComponent<DownArrowEffect>();
                break;
            case 11:
                Washingcorn washing = Script<Washingcorn>("Washingcorn");
                // The washing script gets two named sprites, on and off; the drying screen below
                // gets none.
                washing.on = new Sprite { name = "on" };
                washing.off = new Sprite { name = "off" };
                Handles(washing);
                break;
            case 12:
                Handles(Script<DryingScene>("DryingScene"));
                break;
            case 13:
                Next(Script<DropingScene>("DropingScene"));
                break;
            case 14:
                Popcornmaking popcorn = Script<Popcornmaking>("Popcornmaking");
                // The script's object is moved before its children are made, so spoon, tub and
                // Cap, placed relative to it, land at world x 3, -3 and 3.
                popcorn.transform.localPosition = new Vector3(5, 0, 0);
                GameObject spoon = Make("spoon", -2, 0, popcorn.gameObject);
                spoon.AddComponent<Drag1>();
                Make("spooncollide", parent: spoon).AddComponent<colliderscript1>();
                Make("Corn Sack", -1, -2);
                Off<BoxCollider>(Make("tub", -8, 0, popcorn.gameObject));
                Make("Corn layer").transform.localScale = new Vector3(1, 0, 1);
                // All five buttons of this screen start off: btn, Cap and the three toppings at x
                // 9, 11 and 13.
                Off<tk2dButton>(Tap("btn", popcorn, "onbtn", 0, -3));
                Off<tk2dButton>(Tap("Cap", popcorn, "oncap", -2, 0, parent: popcorn.gameObject));
                Off<tk2dButton>(Tap("Caramel", popcorn, "oncont1", 9, -3));
                Off<tk2dButton>(Tap("salt", popcorn, "oncont2", 11, -3));
                Off<tk2dButton>(Tap("cheese", popcorn, "oncont3", 13, -3));
                Next(popcorn, 20);
                break;
            case 15:
                Designpack design = Script<Designpack>("Designpack");
                // The choices are three packets, nine colours, three flavours and three labels.
                design.packet = Sprites("packet", 3);
                design.colors = Sprites("color", 9);
                design.flavour = Sprites("flavour", 3);
                design.label = Sprites("label", 3);
                design.minibg = Make("minibg");
                design.minibg.SetActive(false);
                Tap("Packet", design, "onpacket", -6, -3);
                // Colors and Go start with their buttons off; Packet, Label and Flavour are on.
                Off<tk2dButton>(Tap("Colors", design, "oncolor", -3, -3));
                Tap("Label", design, "onlabel", 0, -3);
                Tap("Flavour", design, "onflavour", 3, -3);
                Off<tk2dButton>(Tap("Go", design, "onnext", 6, -3));
                Next(design);
                break;
            case 16:
                Packingpacket packing = Script<Packingpacket>("Packingpacket");
                Off<tk2dButton>(Tap("btn", packing, "onbtn", 0, -3));
                Next(packing);
                break;
            case 17:
                packingboxes boxes = Script<packingboxes>("packingboxes");
                // Each colour gets a drop target, named as listed, with colliderscript1, and three
                // packs named and tagged in lower case, such as redpack (0) tagged redpack.
                foreach (string colour in new[] { "Red", "Blue", "yellow" })
                {
                    Make(colour).AddComponent<colliderscript1>();
                    for (int i = 0; i <= 2; i++) Tagged(colour.ToLower() + "pack (" + i + ")", colour.ToLower() + "pack").AddComponent<Drag1>();
                }
                Next(boxes);
                break;
            case 18:
                Deliverboxes trucking = Script<Deliverboxes>("Deliverboxes");
                trucking.bg = Make("bg");
                Make("Back Gate").AddComponent<colliderscript1>();
                // This makes three boxes tagged box; the Go hold control starts with its button
                // and sprite off.
                for (int i = 0; i <= 2; i++) Tagged("box (" + i + ")", "box").AddComponent<Drag1>();
                Off<SpriteRenderer>(Off<tk2dButton>(Hold("Go", trucking, "oncardown", "oncarup", 5, -3)));
                Next(trucking);
                break;
            case 19:
                supermarket shop = Script<supermarket>("supermarket");
                foreach (string rack in new[] { "rack", "rack1", "rack2" }) Make(rack).AddComponent<colliderscript1>();
                // This makes eighteen packets, packetblueb1 to packetredb6; only each colour's
                // first, such as packetblueb1, starts with its collider on.
                foreach (string colour in new[] { "blue", "yellow", "red" })
                    for (int i = 1; i <= 6; i++)
                    {
                        GameObject packet = Make("packet" + colour + "b" + i);
                        packet.AddComponent<Drag1>();
                        packet.GetComponent<BoxCollider>().enabled = i == 1;
                    }
                Tap("Rate us", shop, "rateus", 10, 2);
                Tap("Replay", shop, "onreplay", 10, -2);
                Next(shop);
                break;
        }
    }
}
