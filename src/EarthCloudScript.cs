/*
 * Runs a cloud screen that finds its UI children by name in Start, shows status lines from
 * NameData.CLOUD_COMMENT in one shared Text, and talks to a server through form POSTs. sendData
 * uploads ranking points and a JSON snapshot: it creates an account first if needed, then updates
 * it, and POST chains the follow-up requests through a mode number. dispRankData fills a ranking
 * list, removeData deletes the account, and loadCloud fetches a save by ID, name and password for
 * preview. saveCloud1's two-press confirm then calls loadDataUpdate, which applies that save.
 * State shared across calls includes DOS (saved after successful replies), CDS_SAVE and
 * save_b_count between load and confirm, and movie_id for the two-press ad button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// One component serves several scenes: each branch in Start only binds the children that scene
/// actually has, so many fields stay null where their objects are absent.
/// </summary>
public class EarthCloudScript : MonoBehaviour
{
    /// <summary>
    /// Player data found in Start; it supplies user id, name and password and is saved after each
    /// successful server reply.
    /// </summary>
    private DataObjectScript DOS;
    /// <summary>
    /// The one message line that every dispComment call writes to.
    /// </summary>
    private Text commentText;
    /// <summary>
    /// Position in CLOUD_COMMENT[0] that NextComment cycles through.
    /// </summary>
    private int talk_no_1;
    private Text idText;
    private Text nameText;
    private Button nextCommentButton;
    private Text rankText;
    private Text remarkText;
    private int pre_comment_id = 999; // 前回のTALKID
    private Image infoPanel;
    /// <summary>
    /// Placeholder shown until POST2 parses a rank from a ranking reply; Update appends it to the
    /// rank label every frame.
    /// </summary>
    private string rank_data = "0/0";
    private ScrollRect sr;
    private ScrollControllerCloud scc;
    private Text EarthCloudTitle;
    private Text EarthCloudSaveTitle;
    private Text EarthCloudLoadTitle;
    private Text SendDataButton;
    private Text DispRankButton;
    private Text DispRankSoloButton;
    private Text DispRankDamyButton;
    private Button MovieButton;
    private Text MovieComment;
    /// <summary>
    /// 0 means the next PlayAdMovie press previews the reward; 1 means the next press plays the ad.
    /// Most other actions set it back to 0.
    /// </summary>
    private int movie_id;
    private Text DispSaveButton;
    private Text DispLoadButton;
    private InputField inputpassField;
    private Text input_pass;
    private Text SendSaveDataButton;
    private Text EarthCloudSaveID;
    private Text EarthCloudSaveName;
    private InputField inputnameField;
    private Text input_name;
    private InputField inputidField;
    private Text input_id;
    private Text EarthCloudYearName;
    private Text EarthCloudLevelName;
    private Text EarthCloudGoldName;
    private Text EarthCloudPopulationName;
    private Button LoadYesButton;
    private Text LoadYesButtonText;
    private Button LoadNoButton;
    private Text LoadNoButtonText;
    /// <summary>
    /// 0 means the load has not been confirmed yet and 1 means the confirm message is showing. It
    /// is reset on every loadCloud reply and after a successful apply.
    /// </summary>
    private int save_b_count;  // 上書きボタン判定用の変数
    /// <summary>
    /// Save parsed from the last loadCloud reply, or null if that parse threw; saveCloud1,
    /// loadDataUpdate and POST mode 4 read it.
    /// </summary>
    private CloudDataScript CDS_SAVE;
    private Text SendLoadDataButton;

    private float timeoutsec   = 15.0f; // 15秒以上応答がなかったらタイムアウトとする
    /// <summary>
    /// Set to -1 when a request starts and to 1 when a reply is empty or an error text.
    /// </summary>
    private int error              = -1;

    void Start()
    {
        FindObjectOfType<AdMobManager>().showBanner ();
        // DOS must be found before the child loop, because the EarthCloudID and EarthCloudName
        // branches read it. The loop visits only direct children, and deeper objects are reached
        // by the nested loops.
        DOS = FindObjectOfType<DataObjectScript>();
        // テキストの名前
        foreach (Transform n in base.transform)
        {
            // タイトル
            if (n.name == "EarthCloudTitle")
            {
                EarthCloudTitle = n.transform.gameObject.GetComponent<Text>();
                EarthCloudTitle.text = NameData.CLOUD_TITLE[0];
            }
            // 保存タイトル
            if (n.name == "EarthCloudSaveTitle")
            {
                EarthCloudSaveTitle = n.transform.gameObject.GetComponent<Text>();
                EarthCloudSaveTitle.text = NameData.CLOUD_TITLE[6];
            }
            // ロードタイトル
            if (n.name == "EarthCloudLoadTitle")
            {
                EarthCloudLoadTitle = n.transform.gameObject.GetComponent<Text>();
                EarthCloudLoadTitle.text = NameData.CLOUD_TITLE[7];
            }

            if (n.name == "SendDataButton")
            {
                // Button labels are taken from the button's first child, so each button needs at
                // least one child holding a Text.
                SendDataButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                SendDataButton.text = NameData.CLOUD_TITLE[1];
            } 
            if (n.name == "DispRankButton")
            {
                DispRankButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                DispRankButton.text = NameData.CLOUD_TITLE[2];
            }
            if (n.name == "DispRankSoloButton")
            {
                DispRankSoloButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                DispRankSoloButton.text = NameData.CLOUD_TITLE[4];
            }
            if (n.name == "DispRankDamyButton")
            {
                DispRankDamyButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                DispRankDamyButton.text = NameData.CLOUD_TITLE[5];
            }
            if (n.name == "DispSaveButton")
            {
                DispSaveButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                DispSaveButton.text = NameData.CLOUD_TITLE[6];
            }
            if (n.name == "DispLoadButton")
            {
                DispLoadButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                DispLoadButton.text = NameData.CLOUD_TITLE[7];
            }
            // 広告ボタン
            if (n.name == "MovieButton")
            {
                MovieButton = n.transform.gameObject.GetComponent<Button>();
                foreach (Transform m in n.transform)
                {
                    if (m.name == "Text")
                    {
                        MovieComment = m.transform.gameObject.GetComponent<Text>();
                        MovieComment.text = NameData.CLOUD_TITLE[3];
                    }
                }
            }
            // コメント
            if (n.name == "CommentLine")
            {
                foreach (Transform cl in n.transform)
                {
                    if (cl.name == "Comment")
                    {
                        commentText = cl.transform.gameObject.GetComponent<Text>();
                        // Each of Comment, CommentSave and CommentLoad rebinds commentText and
                        // shows its opening line (group 0, 3 or 4), so if several exist the last
                        // one found keeps the reference.
                        dispComment(0,0, false);
                    }
                    if (cl.name == "CommentSave")
                    {
                        commentText = cl.transform.gameObject.GetComponent<Text>();
                        dispComment(3,0, false);
                    }
                    if (cl.name == "CommentLoad")
                    {
                        commentText = cl.transform.gameObject.GetComponent<Text>();
                        dispComment(4,0, false);
                    }
                    if (cl.name == "NextComment")
                    {
                        nextCommentButton = cl.transform.gameObject.GetComponent<Button>();
                    }
                }
            }

            // InputPass
            if (n.name == "InputPass")
            {
                inputpassField = n.transform.gameObject.GetComponent<InputField>();
                // The field starts empty each time the screen opens.
                inputpassField.text = string.Empty;
                foreach (Transform m in inputpassField.transform)
                {
                    if (m.name == "TextPass")
                    {
                        // sendData and loadCloud read the text of this child Text rather than
                        // inputpassField.text, and sendData uses its nullness to tell whether this
                        // scene has a password box.
                        input_pass = m.transform.gameObject.GetComponent<Text>();
                    }
                }
            }
            // SendSaveDataButton
            if (n.name == "SendSaveDataButton")
            {
                SendSaveDataButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                SendSaveDataButton.text = NameData.CLOUD_TITLE[6];
            } 
            // EarthCloudSaveID
            if (n.name == "EarthCloudSaveID")
            {
                EarthCloudSaveID = n.transform.gameObject.GetComponent<Text>();
                EarthCloudSaveID.text = NameData.CLOUD_ID;
            }
            // EarthCloudSaveName
            if (n.name == "EarthCloudSaveName")
            {
                EarthCloudSaveName = n.transform.gameObject.GetComponent<Text>();
                EarthCloudSaveName.text = NameData.CLOUD_NAME;
            }
            // InputName
            if (n.name == "InputName")
            {
                inputnameField = n.transform.gameObject.GetComponent<InputField>();
                inputnameField.text = string.Empty;
                foreach (Transform m in inputnameField.transform)
                {
                    if (m.name == "TextName")
                    {
                        input_name = m.transform.gameObject.GetComponent<Text>();
                    }
                }
            }
            // InputID
            if (n.name == "InputID")
            {
                inputidField = n.transform.gameObject.GetComponent<InputField>();
                inputidField.text = string.Empty;
                foreach (Transform m in inputidField.transform)
                {
                    if (m.name == "TextID")
                    {
                        input_id = m.transform.gameObject.GetComponent<Text>();
                    }
                }
            }
            // EarthCloudYearName
            if (n.name == "EarthCloudYearName")
            {
                EarthCloudYearName = n.transform.gameObject.GetComponent<Text>();
                EarthCloudYearName.text = NameData.REKI;
            }
            // EarthCloudLevelName
            if (n.name == "EarthCloudLevelName")
            {
                EarthCloudLevelName = n.transform.gameObject.GetComponent<Text>();
                EarthCloudLevelName.text = NameData.NAME_LEVEL;
            }
            // EarthCloudGoldName
            if (n.name == "EarthCloudGoldName")
            {
                EarthCloudGoldName = n.transform.gameObject.GetComponent<Text>();
                EarthCloudGoldName.text = NameData.GOLD_E;
            }
            // EarthCloudPopulationName
            if (n.name == "EarthCloudPopulationName")
            {
                EarthCloudPopulationName = n.transform.gameObject.GetComponent<Text>();
                EarthCloudPopulationName.text = NameData.POPULASION;
            }
            // LoadYesButton
            if (n.name == "LoadYesButton")
            {
                LoadYesButton =  n.transform.gameObject.GetComponent<Button>();
                foreach (Transform m in n.transform)
                {
                    if (m.name == "Text")
                    {
                        LoadYesButtonText = m.transform.gameObject.GetComponent<Text>();
                        LoadYesButtonText.text = NameData.CLOUD_TITLE[8];
                    }
                }
                // Yes/No stay hidden until GET1 finds a save that can be loaded.
                LoadYesButton.gameObject.SetActive(false);
            }
            // LoadNoButton
            if (n.name == "LoadNoButton")
            {
                LoadNoButton =  n.transform.gameObject.GetComponent<Button>();
                foreach (Transform m in n.transform)
                {
                    if (m.name == "Text")
                    {
                        LoadNoButtonText = m.transform.gameObject.GetComponent<Text>();
                        LoadNoButtonText.text = NameData.CLOUD_TITLE[9];
                    }
                }
                LoadNoButton.gameObject.SetActive(false);
            }

            // SendLoadDataButton
            if (n.name == "SendLoadDataButton")
            {
                SendLoadDataButton = n.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                SendLoadDataButton.text = NameData.CLOUD_TITLE[7];
            } 

           
            // 情報ランキング用のパネル
            if (n.name == "infoPanel")
            {
                infoPanel = n.transform.gameObject.GetComponent<Image>();
                // Hidden until POST2 gets a usable ranking reply.
                infoPanel.gameObject.SetActive(false);
                foreach (Transform m in n.transform)
                {
                    if (m.name == "Scroll View")
                    {
                        foreach (Transform ms in m.transform)
                        {
                            if (ms.name == "Viewport")
                            {
                                foreach (Transform msc in ms.transform)
                                {
                                    if (msc.name == "Content")
                                    {
                                        // The scroll controller sits three levels down, at Scroll
                                        // View/Viewport/Content.
                                        scc = msc.transform.gameObject.GetComponent<ScrollControllerCloud>();
                                    }
                                }
                            }
                        }
                    }
                    if (m.name == "RankText")
                    {
                        rankText = m.transform.gameObject.GetComponent<Text>();
                        rankText.text = NameData.CLOUD_RANK;
                    }
                    if (m.name == "remarkText")
                    {
                        remarkText = m.transform.gameObject.GetComponent<Text>();
                        remarkText.text = NameData.CLOUD_REMARK;
                    }
                }
            }
            // ID
            if (n.name == "EarthCloudID")
            {
                idText = n.transform.gameObject.GetComponent<Text>();
                // A negative user_id means no server account yet, so only the prefix is shown;
                // user_id 42 shows CLOUD_ID followed by "42".
                if(DOS.user_id>=0)
                {
                    idText.text = NameData.CLOUD_ID + DOS.user_id;
                }
                else
                {
                    idText.text = NameData.CLOUD_ID;
                }
            }
            // 名前
            if (n.name == "EarthCloudName")
            {
                nameText = n.transform.gameObject.GetComponent<Text>();
                nameText.text = NameData.CLOUD_NAME + DOS.user_name;
            }
        }
    }
    void Update()
    {
        // Only scenes with the ranking panel bind rankText. Rewriting it every frame makes a
        // rank_data change from POST2 visible with no extra call.
        if(rankText != null)
        {
            rankText.text = NameData.CLOUD_RANK + rank_data;
        }
    }
    public void NextComment()
    {
        movie_id = 0;
        // If the last call already showed tips (id 2), the index advances and wraps. With three
        // lines in CLOUD_COMMENT[0], successive presses show 0, 1, 2, 0. Otherwise it restarts at
        // 0 and marks tips as shown.
        if(pre_comment_id == 2)
        {
            talk_no_1++;
            if(NameData.CLOUD_COMMENT[0].Length <= talk_no_1)
            {
                talk_no_1 = 0;
            }
        } else {
            talk_no_1 = 0;
            pre_comment_id = 2;
        }
        dispComment(0,talk_no_1, false);
    }
    // 最初のコメント
    public void dispComment(int comment_id, int comment_num, bool hasNext)
    {
        // The first index picks a message group and the second a line in it. In this file group 1
        // holds request results and group 2 holds ad messages.
        commentText.text = NameData.CLOUD_COMMENT[comment_id][comment_num];
    }
    // 二つのコメントを足す
    public void dispComment2(int comment_id, int comment_num, bool hasNext, string after)
    {
        // Same lookup, with extra text such as a reward amount appended.
        commentText.text = NameData.CLOUD_COMMENT[comment_id][comment_num] + after;
    }
    // infoパネルを閉じる
    public void closeComment2()
    {
        infoPanel.gameObject.SetActive(false);
    }
    public void sendData()
    {
        movie_id = 0;
        // 重量超過判定
        string[] data = PlayerData.getPlayerData(DOS.ship_no);
        int weight = FunctionScript.getWeight(DOS);
        // Capacity is the ship's base value from column 22 of its player data plus
        // FunctionScript's bonus. A base of 100 and a bonus of 20 give 120, so a weight of 130
        // shows a message naming 130 and 120 and nothing is sent.
        int maxweight = int.Parse(data[22]) + FunctionScript.getMaxWeight(DOS);
        if(maxweight< weight)
        {
            commentText.text = NameData.CLOUD_COMMENT[1][6] + NameData.TENIOHA[11] + weight + NameData.TENIOHA[13] + maxweight + NameData.TENIOHA[12];
            return;
        }
        // The request marker is reset only after the weight check passes.
        error = -1;
        CloudDataScript CDS = new CloudDataScript();
        CDS.dataSet();
        string serialisedItemJson = JsonUtility.ToJson(CDS);
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("pass" ,CommonData.server_angou);
        post.Add("demo" ,string.Empty);
        post.Add("os_info", SystemInfo.operatingSystem);
        post.Add("user_name", DOS.user_name);
        // In a scene with a password box the typed text is sent; otherwise the password stored in
        // DOS is sent.
        if(input_pass!=null)
            post.Add("user_password", input_pass.text);
        else
            post.Add("user_password", DOS.user_password);
        // Five score fields are taken from the CloudDataScript snapshot, and the whole snapshot
        // goes as JSON under "data".
        post.Add("point", CDS.max_rank_level.ToString());
        post.Add("point1", CDS.area_clear_num_all_solo.ToString());
        post.Add("point2", CDS.area_clear_num_all_damy.ToString());
        post.Add("point3", CDS.all_power.ToString());
        post.Add("point4", CDS.area_clear_num_all.ToString());
        post.Add("data", serialisedItemJson);

        // エラー判定
        if (DOS.user_name.Contains(",") || DOS.user_name.Length == 0)
        {
            dispComment(1,4, false);
            return;
        }
        if(input_pass!=null)
        {
            // Passwords of 4 characters or fewer are refused, so at least 5 are needed.
            if (input_pass.text.Length <= 4)
            {
                dispComment(1,9, false);
                return;
            }
            if (input_pass.text.Contains(","))
            {
                dispComment(1,10, false);
                return;
            }
        }

        int mode = -1;
        // Without an account the create request (mode 0) runs; its reply id is stored and sendData
        // is called again, which then takes the update branch. With an account, the update request
        // (mode 1) is followed by a data_set request (mode 2).
        if(DOS.user_id<0)
        {
            mode = 0;
            StartCoroutine(POST(CommonData.server_name + CommonData.server_user_create, post, mode));
        } else{
            mode = 1;
            post.Add("user_id", DOS.user_id.ToString());
            StartCoroutine(POST(CommonData.server_name + CommonData.server_user_update, post, mode));
        }
    }
    public void removeData()
    {
        error = -1;
        CloudDataScript CDS = new CloudDataScript();
        CDS.dataSet();
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("pass" ,CommonData.server_angou);
        post.Add("demo" ,string.Empty);
        post.Add("os_info", SystemInfo.operatingSystem);
        post.Add("user_name", DOS.user_name);
        post.Add("user_password", string.Empty);
        post.Add("user_id", DOS.user_id.ToString());
        int mode = -1;
        // Without an account nothing is sent and no message is shown.
        if(DOS.user_id>=0)
        {
            mode = 3;
            StartCoroutine(POST(CommonData.server_name + CommonData.server_user_delete, post, mode));
        }
    }
    /// <summary>
    /// Every pair in post becomes a form field. mode chooses what happens after a successful reply:
    /// 0 create, 1 update, 2 data upload, 3 delete, 4 apply loaded save.
    /// </summary>
    IEnumerator POST(string url, Dictionary<string, string> post, int mode)
    {
        WWWForm form = new WWWForm();
        foreach (KeyValuePair<string, string> post_arg in post)
        {
            form.AddField(post_arg.Key, post_arg.Value);
        }
        WWW www = new WWW(url, form);
        string return_text = "ERROR";
        // WaitForRequest returns when the request finishes or after timeoutsec seconds, and the
        // reply text is read right after.
        yield return StartCoroutine(WaitForRequest(www, timeoutsec));
        return_text = www.text;
        
        // An empty reply shows the connection message 1,2. A reply that starts with "ERROR" or
        // ends with "ERROR!" shows 1,1 instead, and no mode branch runs in either case.
        if (return_text ==string.Empty)
        {
            dispComment(1,2, false);
            error = 1;
        }
        else if (return_text.StartsWith("ERROR") || return_text.EndsWith("ERROR!"))
        {
            dispComment(1,1, false);
            error           = 1;
        }
        else
        {
            // ユーザーIDを返す
            if(mode == 0)
            {
                Debug.Log("POST:mode=0");
                // The create reply must be the bare integer id; int.Parse throws on any other
                // text.
                DOS.user_id = int.Parse(return_text);
                idText.text = NameData.CLOUD_ID + DOS.user_id;
                dispComment(1,0, false);
                // Re-entering sendData now finds user_id >= 0, so the data is sent through the
                // update path.
                sendData();
            } else if(mode == 1)
            {
                Debug.Log("POST:mode=1");
                dispComment(1,0, false);
                mode = 2;
                // The data_set request reuses the same dictionary, with its user_id and JSON data,
                // and only a reply to this request reaches mode 2.
                StartCoroutine(POST(CommonData.server_name + CommonData.server_data_set, post, mode));
                // The typed password is stored only after the server accepted the update.
                if(input_pass!=null)
                    DOS.user_password = input_pass.text;
            } else if(mode == 2)
            {
                Debug.Log("POST:mode=2");
                dispComment(1,3, false);
            } else if(mode == 3)
            {
                Debug.Log("POST:mode=3");
                dispComment(1,5, false);
                // After deletion the local account is cleared, so the next sendData creates a new
                // one.
                DOS.user_id = -1;
                DOS.user_password = string.Empty;
                idText.text = NameData.CLOUD_ID;
            } else if(mode == 4)
            {
                Debug.Log("POST:mode=4");
                // The loaded cloud save is copied into the player data, and the confirm buttons
                // are hidden and the counter reset, so a further press starts over.
                CDS_SAVE.setDOSfromCloud(DOS);
                dispComment(1,15, false);
                save_b_count = 0;
                LoadYesButton.gameObject.SetActive(false);
                LoadNoButton.gameObject.SetActive(false);
                DOS.Save ();
            }
            // Player data is saved after any successful reply, which also keeps the id that mode 0
            // assigned.
            DOS.Save ();
        }
    }
    IEnumerator WaitForRequest(WWW www, float timeout)
    {
        // Time.time is scaled game time. A request started at 10.0 with timeout 15 gives up on the
        // first frame where 15 or more seconds have passed, i.e. at 25.0.
        float requestTime = Time.time;
        while (!www.isDone)
        {
            if (Time.time - requestTime < timeout)
            {
                yield return null;
            }
            else
            {
                Debug.Log("TimeOut"); // タイムアウト
                dispComment(1,2, false);
                break;
            }
        }
        yield return null;
    }

    // ランキング情報の受信
    public void dispRankData(int mode)
    {
        // Message 1,7 shows while waiting for the reply.
        dispComment(1,7, false);
        movie_id = 0;
        error = -1;
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("pass" ,CommonData.server_angou);
        post.Add("demo" ,string.Empty);
        post.Add("os_info", SystemInfo.operatingSystem);
        post.Add("user_name", DOS.user_name);
        post.Add("user_password", string.Empty);
        post.Add("user_id", DOS.user_id.ToString());
        // The same mode number is sent to the server and handed to scc.topList, so the button that
        // called this decides which list is asked for and how it is laid out.
        post.Add("mode", mode.ToString());
        StartCoroutine(POST2(CommonData.server_name + CommonData.server_data_get, post, mode));
    }
    IEnumerator POST2(string url, Dictionary<string, string> post, int mode)
    {
        WWWForm form = new WWWForm();
        foreach (KeyValuePair<string, string> post_arg in post)
        {
            form.AddField(post_arg.Key, post_arg.Value);
        }
        WWW www = new WWW(url, form);
        yield return StartCoroutine(WaitForRequest(www, timeoutsec));
        // The reply is read once the wait ends, whether the request finished or the wait timed
        // out.
        string return_text = www.text;
        // No answer or an error text lists nothing and says the server could not be reached.
        if (return_text == string.Empty || return_text.StartsWith("ERROR") || return_text.EndsWith("ERROR!"))
        {
            dispComment(1,2, false);
            error = 1;
            yield break;
        }
        // The reply is list text, then "EOF", then a comma-separated trailer whose second field is
        // the rank. For "...EOF,3/120" the split gives ["...", ",3/120"] and Split(',')[1] is
        // "3/120".
        string[] data_text_end = Regex.Split(return_text, "EOF");
        if(data_text_end.Length > 1 && data_text_end[1]!=null)
        {
            rank_data = data_text_end[1].Split(',')[1];
        }
        // The scroll controller receives the whole reply, trailer included.
        scc.topList(DOS,return_text, mode);
        dispComment(1,8, false);
        infoPanel.gameObject.SetActive(true);
    }
    // 動画広告を見る
    public void PlayAdMovie()
    {
        // The first press shows the reward in brackets and arms the button, and the second press
        // plays the ad if one can be played.
        if(movie_id==0)
        {
            movie_id++;
            int get_price = getMovieResource();
            dispComment2(2, 0, false, "[" + get_price + "]");
        } else
        {
            movie_id=0;
            // 動画再生
            if (MovieAdManager.Instance.CanPlay())
            {
                // Both the second and third callbacks go to OnFailed, so those two outcomes both
                // show message 2,3.
                MovieAdManager.Instance.Play(OnFinished, OnFailed, OnFailed);
            }
        }
    }
    private void OnFinished()
    {
        movie_id=0;
        int get_price = getMovieResource();
        // The reward is added and then capped. With resource 95, max 100 and a reward of 10, the
        // total of 105 is cut to 100.
        DOS.resource = DOS.resource + get_price;
        if(DOS.resource > DOS.resource_max)
        {
            DOS.resource = DOS.resource_max;
        }
        DOS.Save();
        dispComment2(2, 1, false, get_price + NameData.CLOUD_COMMENT[2][2]);
    }
    private int getMovieResource()
    {
        int get_price = 0;
        // Column 8 of the row for the furthest area reached gives the reward; a value of 0 or less
        // becomes 10.
        get_price = int.Parse(StageData.area_data[DOS.max_area][8]);
        if(get_price<=0)
        {
            get_price = 10;
        }
        // For max_area 19 the reward is always taken from row 18, replacing whatever the steps
        // above gave.
        if(DOS.max_area == 19)
        {
            get_price = int.Parse(StageData.area_data[18][8]);
        }
        
        return get_price;
    }
    private void OnFailed()
    {
        // Disarms the ad button so the next press shows the preview again.
        movie_id=0;
        dispComment(2, 3, false);
    }
    private void OnSkipped()
    {
        movie_id=0;
        // Same reset as OnFailed, with the skip message 2,4.
        dispComment(2, 4, false);
    }
    public void saveCloud()
    {
        // Builds the snapshot and writes its JSON to the log only; no request is sent.
        Debug.Log ("クラウドセーブ！！");
        CloudDataScript CDS = new CloudDataScript();
        CDS.dataSet();
        string serialisedItemJson = JsonUtility.ToJson(CDS);
        Debug.Log ("serialisedItemJson " + serialisedItemJson);
    }

    // 入力したID・名前・パスワードでデータを受け取る
    public void loadCloud()
    {
        // The ID, name and password boxes must all be non-empty, otherwise message 1,11 is shown
        // and nothing is sent. This needs a scene that has all three boxes.
        if (input_id.text.Length==0
            || input_name.text.Length==0 
            || input_pass.text.Length==0)
        {
            dispComment(1,11, false);
            return;
        }
        Debug.Log ("クラウドロード！！");
        dispComment(1,7, false);
        movie_id = 0;
        error = -1;
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("pass" ,CommonData.server_angou);
        post.Add("demo" ,string.Empty);
        post.Add("os_info", SystemInfo.operatingSystem);
        // Credentials go under send_id, send_name and send_password, keys distinct from the user_*
        // keys used by the other requests.
        post.Add("send_id", input_id.text);
        post.Add("send_name", input_name.text);
        post.Add("send_password", input_pass.text);

        StartCoroutine(GET1(CommonData.server_name + CommonData.server_user_data_get, post));
    }
    IEnumerator GET1(string url, Dictionary<string, string> post)
    {
        WWWForm form = new WWWForm();
        foreach (KeyValuePair<string, string> post_arg in post)
        {
            form.AddField(post_arg.Key, post_arg.Value);
        }
        WWW www = new WWW(url, form);
        yield return StartCoroutine(WaitForRequest(www, timeoutsec));
        string return_text = www.text;
        // Only the text before "EOF" is parsed as a save. If parsing throws, for example on an
        // error text, CDS_SAVE becomes null and the last branch below reports that no data was
        // found.
        string[] data_text_end = Regex.Split(return_text, "EOF");
        // An answer that is not a save (an error text) finds no data.
        try
        {
            CDS_SAVE = JsonUtility.FromJson<CloudDataScript>(data_text_end[0]);
        }
        catch (Exception)
        {
            CDS_SAVE = null;
        }
        // The labels are reset to bare prefixes so a second load does not append its values after
        // the first.
        EarthCloudYearName.text = NameData.REKI;
        EarthCloudLevelName.text = NameData.NAME_LEVEL;
        EarthCloudGoldName.text = NameData.GOLD_E;
        EarthCloudPopulationName.text = NameData.POPULASION;
        // A new reply always cancels a half-finished confirm.
        save_b_count = 0;
        if (return_text ==string.Empty)
        {
            dispComment(1,2, false);
            error = 1;
        }
        else if(CDS_SAVE != null && CDS_SAVE.float_ver > DOS.float_ver)
        {
            Debug.Log (CDS_SAVE.float_ver + ">" + DOS.float_ver);
            dispComment(1,17, false);
            LoadYesButton.gameObject.SetActive(false);
            LoadNoButton.gameObject.SetActive(false);
        }
        else if(CDS_SAVE != null && CDS_SAVE.user_name != null)
        {
            // The year label reads prefix, year, REKI_Y, month, REKI_M, day, REKI_D.
            EarthCloudYearName.text = EarthCloudYearName.text + CDS_SAVE.game_year + NameData.REKI_Y + CDS_SAVE.game_month + NameData.REKI_M + CDS_SAVE.game_date + NameData.REKI_D;
            EarthCloudLevelName.text = EarthCloudLevelName.text + CDS_SAVE.status_level;
            EarthCloudGoldName.text = EarthCloudGoldName.text + CDS_SAVE.gold;
            EarthCloudPopulationName.text = EarthCloudPopulationName.text + CDS_SAVE.population;
            dispComment(1,13, false);
            LoadYesButton.gameObject.SetActive(true);
            LoadNoButton.gameObject.SetActive(true);
        }else{
            dispComment(1,12, false);
            LoadYesButton.gameObject.SetActive(false);
            LoadNoButton.gameObject.SetActive(false);
        }
    }

    public void saveCloud1()
    {
        // The first press shows the confirm message 1,14. The second press applies the save if one
        // was parsed; otherwise message 1,16 is shown. If the apply request fails the counter
        // stays 1, so the next press tries again.
        if (save_b_count==0)
        {
            dispComment(1,14, false);
            save_b_count = 1;
        } else if(save_b_count == 1 && CDS_SAVE != null)
        {
            loadDataUpdate();
        }else{
            dispComment(1,16, false);
        }

    }
    public void loadDataUpdate()
    {
        error = -1;
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("pass" ,CommonData.server_angou);
        post.Add("demo" ,string.Empty);
        post.Add("os_info", SystemInfo.operatingSystem);
        // The request identifies itself with the loaded save's own name and id, with an empty
        // password.
        post.Add("user_name", CDS_SAVE.user_name);
        post.Add("user_password", string.Empty);
        post.Add("user_id", CDS_SAVE.user_id.ToString());
        int mode = -1;
        // A save with a negative id sends nothing. Otherwise the mode 4 reply in POST applies
        // CDS_SAVE to the player data and saves it.
        if(CDS_SAVE.user_id>=0)
        {
            mode = 4;
            StartCoroutine(POST(CommonData.server_name + CommonData.server_user_load_update, post, mode));
        }
    }

}   
