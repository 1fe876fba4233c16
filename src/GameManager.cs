/*
 * Holds game-wide state in one lazily created object reached through Instance: selections,
 * per-step done flags, positions and counters that scene scripts read, reset and change. As a
 * plain class rather than a MonoBehaviour it is not tied to any scene, so its values carry over
 * when levels load. For that reason scene Start methods zero the counters they use.
 */
using UnityEngine;
using Prime31;

public class GameManager
{
	/// <summary>
	/// Created on the first Instance read and then reused; the private constructor leaves that
	/// getter as the only way to make one.
	/// </summary>
	private static GameManager instance;
	public Texture2D texture;
	public string  link;
	public string boolyesno;
	public bool b_FirstTimeGame= false;
	public bool b_IsFirstTime= false;

	public bool b_ratingDialogShown = false;
	public bool b_OneDirtDone = false;
	public bool b_TwoDirtDone = false;
	public bool b_ThreeDirtDone = false;
	public bool b_FourDirtDone = false;
	public bool b_FiveDirtDone = false;
	public bool b_SixDirtDone = false;

	public bool b_DirstCompleted = false;

	public bool b_SecondTyreDone = false;
	public bool b_ThirdTyreDone = false;
	public bool b_FirstTyreDone = false;
	public bool b_AllTyreDone = false;

	public bool b_SoapFirstPos = false;
	public bool b_SoapCompleted = false;
	public bool b_SoapUpdateStopper = false;

	public bool b_WaterShowerDone = false;
	public bool b_WaterShowerFirst = false;
	public bool b_WaterCompleted = false;

	public bool b_TowelDone = false;
	public bool b_TowelCompleted = false;
	public bool b_ShinerDone = false;
	public bool b_ShinerCompleted = false;

	public bool b_CrackFirstDone = false;
	public bool b_CrackSecondDone = false;
	public bool b_AllCrackDone = false;

	/// <summary>
	/// Set true when ExitDialog shows its panel and false when No or Rate hide it.
	/// </summary>
	public bool b_ExitDialogEnable = false;
	public bool b_BtnEnabled = false;

	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;

	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedSticker = 0;
	public int i_SelectedAddon = 0;
	public int i_SelectedLight = 0;
	public int i_SelectedTyre = 1;
    public int i_SelectedSmiley = 0;
    public int i_SelectedBg = 0;

	public float f_StickerX;
	public float f_StickerY;

	public float f_SmileyX;
	public float f_SmileyY;

	public float f_AddonX;
	public float f_AddonY;

	public float f_SoapDummyValue = 0;
	public float f_ShowerDummyValue = 0;

	public bool isCarrotEnabled;

	public string s_DialogObjectName = string.Empty;

	public UnityEngine.GameObject HandObject;

    public int selectionctr = 0;
    public int maskcount = 0;

    public bool move_car = false;

    public int seedcount = 0;
    public int weedctr = 0;

    public int SelectionJ = 0;

    public int corncount = 0;

    public int maizecount = 0;

    public int corncob = 0;

    public int nextlevel = 0;

    /// <summary>
    /// Count of handles pulled in the drying scene; DryingScene.Start zeros it and the coroutine
    /// that takes it to 3 runs the conveyor.
    /// </summary>
    public int washctr=0;
    public int spoonctr=0;
    public int contctr=0;
    /// <summary>
    /// Selects which packet group and slot packingboxes.onmove animates, 0 to 8; packingboxes.Start
    /// zeros it.
    /// </summary>
    public int ctr=0;
    public int ctr1=0;
    public int ctr2=0;
    public int ctr3=0;


    public int nextlevel1=0;

    public int boxctr = 0;

    public int waterctr=0;

    public Vector3 v_LastPosition = new Vector3(0f,0f,0f);
	public Vector3 v_CurrentPosition = new Vector3(0f,0f,0f);


	private GameManager()
	{
	}

	public static GameManager Instance
	{
		get
		{
			if (instance == null) 
			{
				instance= new GameManager();
			}
			return instance;
		}
	}
}
