// Stand-in for the game's scene files, which are not in the repository: builds each screen's
// objects, components and button wiring as PLAN.md's table says. Everything else that the scripts
// find by name is made by GameObject.Find.
using UnityEngine;

public static class Scenes
{
    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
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
        button.value = value;
        return go;
    }

    static T Script<T>(string name) where T : MonoBehaviour => Make(name).AddComponent<T>();

    public static void Build(int screen)
    {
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
                Tap("Play", menu, "play", 0, -1).transform.localScale = new Vector3(0, 0, 0);
                Tap("Rate us", menu, "rateus", 3, -1).transform.localScale = new Vector3(0, 0, 0);
                Tap("privacybtn", menu, "privacyBtn", -6, 4);
                menu.bgsound = Make("bgsound").AddComponent<AudioSource>();
                menu.privacyBtnCheck = Make("privacy");
                menu.okBtnCheck = Tap("ok", menu, "okBtn", 0, -2, parent: menu.privacyBtnCheck);
                menu.privacyBtnCheck.SetActive(false);
                Tap("Yes", dialog, "BtnYes", -2, -1, parent: exit);
                Tap("No", dialog, "BtnNo", 0, -1, parent: exit);
                Tap("Rate", dialog, "BtnRate", 2, -1, parent: exit);
                break;
            case 1:
                SelectionScene selection = Script<SelectionScene>("SelectionScene");
                for (int level = 1; level <= 5; level++)
                {
                    GameObject button = Tap("Level" + level, selection, "LoadingScene", 3 * level - 9, 0, level);
                    if (level == 1) continue;
                    button.GetComponent<tk2dButton>().enabled = false;
                    typeof(SelectionScene).GetField("Lock" + (level - 1)).SetValue(selection, button);
                    typeof(SelectionScene).GetField("lock" + (level - 1) + "Image").SetValue(selection, Make("lock" + level, 3 * level - 9, 0));
                }
                break;
            case 2:
                Script<LoadingScene>("LoadingScene");
                Make("front-bar").transform.localScale = new Vector3(0, 1, 1);
                break;
        }
    }
}
