/*
 * A single shared store of game state, created lazily through Instance and reachable from any
 * script. It holds the selected truck, colour, tyre and decoration choices, the positions and
 * offsets used while playing, and a chain of flags that record which cleaning and repair steps
 * (dirt spots, tyres, soap, shower, towel, shiner, cracks) are done. The class is not a
 * MonoBehaviour, so the static instance holds these values for as long as the process runs. The
 * shown code has no reset method, so a step's flags stay set until some caller clears them.
 */
using UnityEngine;

public class GameManager
{
    public int Paint=1;
    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;
    /// <summary>
    /// Truck and colour numbers start at 1 and 3, and the selection fields start at 1, so code that
    /// reads them before any choice gets these defaults.
    /// </summary>
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    public int i_SelectedCar=1;
    public int i_SelectedColor=1;
    public int i_SelectedTyre=1;
    public bool Chisel1, Chisel2, Chisel3, Hammer1, Hammer2, Hammer3, Tool1, Tool2;
    public bool isCarrotEnabled=false;
  
    public bool b_FirstTimeGame=false;
    public bool b_IsFirstTime = false;
    public bool b_ratingDialogShown;

    public bool b_OneDirtDone;
    public bool b_TwoDirtDone;
    public bool b_ThreeDirtDone;
    public bool b_FourDirtDone;
    public bool b_FiveDirtDone;
    public bool b_SixDirtDone;
    public bool b_DirstCompleted;

    public bool b_SecondTyreDone=false;
    public bool b_ThirdTyreDone=false;
    public bool b_FirstTyreDone=false;
    public bool b_AllTyreDone=false;

    public bool b_SoapFirstPos=false;
    public bool b_SoapCompleted=false;
    public bool b_SoapUpdateStopper=false;

    public bool b_WaterShowerDone = false;
    public bool b_WaterShowerFirst = false;
    public bool b_WaterCompleted =false;

    public bool b_TowelDone = false;
    public bool b_TowelCompleted = false;

    public bool b_ShinerDone = false;
    public bool b_ShinerCompleted = false;

    public bool b_CrackFirstDone = false;
    public bool b_CrackSecondDone = false;
    public bool b_AllCrackDone = false;

    public GameObject HandObject;

    /// <summary>
    /// TsAdsManager.RateUs and LoadMoreFun read this flag and open no store page while it is true.
    /// </summary>
    public bool b_ExitDialogEnable;
    public bool b_BtnEnabled;

    public string s_DialogObjectName = string.Empty;
    public int i_SelectedSticker;
    public int i_SelectedAddon;
    public int i_SelectedLight;
    public int i_SelectedSmiley;
    public int i_SelectedBg;

    public float f_StickerX = 0.0f;
    public float f_StickerY = 0.0f;
    public float f_SmileyX = 0.0f;
    public float f_SmileyY = 0.0f;
    public float f_AddonX = 0.0f;
    public float f_AddonY = 0.0f;

    public float f_SoapDummyValue = 0.0f;
    public float f_ShowerDummyValue = 0.0f;

    /// <summary>
    /// Stays null until Instance is first read. After that it holds the one object that every
    /// caller shares.
    /// </summary>
    private static GameManager instance;

    /// <summary>
    /// Being private, this constructor lets only Instance create the object, so no caller can make
    /// a second copy.
    /// </summary>
    private GameManager() //Default Constructor
    {
    }

    /// <summary>
    /// The first read creates the object. Each later read returns that same object, so a value
    /// written through one caller is seen by all the others.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
