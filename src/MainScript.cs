/*
 * Drives a menu screen that shows one game mode at a time and lets the player cycle through the
 * modes. The chosen mode index is kept in PlayerPrefs under "Mode". Start reads it,
 * SetModeElements shows that mode's objects, label and saved record, and NextSelectMode advances
 * the index and saves it. Start also attaches OnClickBtn, which asks MyAdsManager for an ad, to
 * chosen buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class MainScript : MonoBehaviour
{
    public Elements[] ModeElements;

    public Text GameModeText;
    /// <summary>
    /// Indexed by mode id in parallel with ModeElements, and Start replaces these labels before any
    /// lookup.
    /// </summary>
    string[] modes = new string[6] {"Player vs AI", "Battle Royale", "RocketRide", "Infinity Battle", "Building", "Online" };
    public Text RecordText;

    public Button StartBtn;

    public GameObject OnlineAlert;

    void Start()
    {
        modes = new string[6] { "玩家对决机器人", "大乱战", "", "无尽之战", "建筑", "" };
        // A default is written only when no mode has been saved, so later runs keep the player's
        // last choice.
        if (!PlayerPrefs.HasKey("Mode"))
        {
            PlayerPrefs.SetInt("Mode", 5);
            PlayerPrefs.SetInt("Mode", 1);
        }

        int mode = PlayerPrefs.GetInt("Mode", 1);
        SetModeElements(mode);

        // A button is matched by its own name and its direct parent's name, so renaming either in
        // the scene stops the ad listener from being attached to it.
        Button[] btns = GameObject.FindObjectsOfType<Button>();
        for (int i = 0; i < btns.Length; i++)
        {
            Debug.Log("#HAHAHAHAHA:" + btns[i].name + ", " + btns[i].transform.parent.name);
            if (btns[i].transform.parent.name == "Money Panel")
            {
                if (btns[i].name == "Get More" || btns[i].name == "Daily reward")
                {
                    btns[i].onClick.AddListener(OnClickBtn);
                }
            }
            else if (btns[i].transform.parent.name == "Canvas")
            {
                if (btns[i].name == "Start")
                {
                    btns[i].onClick.AddListener(OnClickBtn);
                }
            }
            else if (btns[i].transform.parent.name == "Main")
            {
                if (btns[i].name == "select character" || btns[i].name == "weapselect" || btns[i].name == "gamemode")
                {
                    btns[i].onClick.AddListener(OnClickBtn);
                }
            } 
        }
    }

    /// <summary>
    /// Groups the scene objects that belong to one mode so they can be shown or hidden together.
    /// </summary>
    [System.Serializable]
    public class Elements
    {
        public GameObject[] e;
        public void SetActive(bool b)
        {
            for (int i = 0; i < e.Length; i++)
            {
                e[i].SetActive(b);
            }
        }
    }
    /// <summary>
    /// Hides every group and then shows only group id, so id must be a valid index into both
    /// ModeElements and modes.
    /// </summary>
    void SetModeElements(int id)
    {
        for (int i = 0; i < ModeElements.Length; i++)
        {
            ModeElements[i].SetActive(false);
        }

        ModeElements[id].SetActive(true);
        GameModeText.isProcess = true;
        GameModeText.text = "GameMode: " + modes[id];

        GameModeText.text = "模式: " + modes[id];
        GameModeText.isProcess = false;

        RecordText.isProcess = true;
        // Only ids 2, 3 and 5 show a record, and for any other id RecordText keeps whatever text
        // it already had.
        if (id == 2)
        {
            RecordText.text = "Record: " + SaveSystem.GetInt("rocketrecord", 0) + " Score";
            RecordText.text = "记录: " + SaveSystem.GetInt("rocketrecord", 0) + " 分";
        }
        else if (id == 3)
        {
            RecordText.text = "Record: " + SaveSystem.GetInt("infinityrecord", 0) + " Kills";
            RecordText.text = "记录: " + SaveSystem.GetInt("infinityrecord", 0) + " 击杀";
        }
        else if (id == 5)
        {
            RecordText.text = "Record: " + SaveSystem.GetInt("multirecord", 0) + " Wins";
            RecordText.text = "记录: " + SaveSystem.GetInt("multirecord", 0) + " 胜利";
        }
        RecordText.isProcess = false;
    }
    /// <summary>
    /// Skips ids 2 and 5, so the cycle is 0, 1, 3, 4, 0. For example, 1 becomes 2 and jumps to 3,
    /// and 4 becomes 5 and wraps to 0.
    /// </summary>
    public void NextSelectMode()
    {
        int id = PlayerPrefs.GetInt("Mode", 1);
        id++;
        if (id == 2)
        {
            id = 3;
        }
        if (modes.Length == id || id == 5)
        {
            id = 0;
        }

        PlayerPrefs.SetInt("Mode", id);
        SetModeElements(id);
    }
    void Update()
    {
    }
    public void OnClickBtn()
    {
        MyAdsManager.Instance.ShowAdsWithOdds(8000);
    }
}
