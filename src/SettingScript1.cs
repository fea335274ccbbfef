/*
 * Runs the settings screen. On Start it walks this object's direct children by name, caches their
 * Text, Button, InputField, Toggle and Slider components, and fills labels from the NameData
 * string tables. Missing entries in DOS.setting_list are seeded with 0 along the way. DOS, the
 * DataObjectScript found in the scene, is the shared state: the UI callbacks for name, mute,
 * BGM/SE volume and the option cycling write to it, and the name, mute and volume handlers also
 * call DOS.Save. Start must run before any callback, because the callbacks use the fields it
 * fills, and the return-to-title button needs two presses, tracked by isTitleOK.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// オーディオミキサーを使うために宣言が必要
using UnityEngine.Audio;

using UnityEngine.Advertisements;
// 広告スクリプト

public class SettingScript1 : MonoBehaviour
{
    // セーブデータ
    DataObjectScript DOS;

    // 説明文
    private Text commentText;

    // 数値保存用
    private int talk_no_1;	// 説明文

    // 名前空文字なら
    // ボタン2回押しでタイトルに戻る用
    bool isTitleOK = false;

    // 名前入力欄
    InputField inputnameField;

    // 名前入力内容
    Text input_name;

    // タイトルに戻るボタン
    Button toTitleButton;

    // ミュートチェック
    Toggle muteToggle;

    // BGM音量スライダー
    Slider bgmSlider;
    /// <summary>
    /// Shows the BGM volume as a percentage. It stays null until Start finds the child
    /// "SoundBGMVT", and changeBGMV does nothing while it is null.
    /// </summary>
    Text bgmText;

    // SE音量スライダー
    Slider seSlider;
    /// <summary>
    /// Shows the SE volume as a percentage. It stays null until Start finds "SoundSEVT", and
    /// changeSEV does nothing while it is null.
    /// </summary>
    Text seText;

    // タイトルテキスト
    Text SettigTitle;

    // 名前変更テキスト
    Text NameButton;

    // 音設定テキスト
    Text SoundToggle;

    // 他の設定テキスト
    Text toSet2Button;

    // タイトルに戻るテキスト
    Text toTitleButtonT;

    // 設定３テキスト
    Text setting3Text;
    // 設定4テキスト
    Text setting4Text;
    // 設定5テキスト
    Text setting5Text;

    // 設定0テキスト
    Text setting0Text;
    // 設定2テキスト
    Text setting2Text;
    // 設定6テキスト
    Text setting6Text;
    // 設定11テキスト
    Text setting11Text;
    // 設定13テキスト
    Text setting13Text;
    // 設定14テキスト
    Text setting14Text;
    // 設定1テキスト
    Text setting1Text;
    // 設定7テキスト
    Text setting7Text;
    // 設定8テキスト
    Text setting8Text;
    // 設定9テキスト
    Text setting9Text;
    // 設定10テキスト
    Text setting10Text;
    // 設定12テキスト
    Text setting12Text;

    Button nextCommentButton;

    // Use this for initialization
    void Start()
    {

        // Looked up once. If no DataObjectScript exists, the first DOS access inside the loop
        // below throws; setMute and the volume handlers check for null instead.
        DOS = FindObjectOfType<DataObjectScript>();

        // Only direct children are visited. Deeper objects are reached by fixed child index or by
        // the inner loops, so the order of children in the hierarchy decides which Text is picked.
        foreach (Transform pn in transform)
        {

            // 名前変更ラインの子
            if (pn.name == "SettigTitle")
            {
                SettigTitle = pn.transform.GetComponent<Text>();
                // HOME_TITLE2 indices 0 to 4 supply the title, name, sound, other-settings and
                // back-to-title labels in that order.
                SettigTitle.text = NameData.HOME_TITLE2[0];
            }
            if (pn.name == "NameButton")
            {
                // The button's caption is expected to be its first child.
                NameButton = pn.transform.GetChild(0).transform.GetComponent<Text>();
                NameButton.text = NameData.HOME_TITLE2[1];
            }
            if (pn.name == "SoundToggle")
            {
                // Here the caption is child 1, not child 0. The same "SoundToggle" object is
                // matched again further down to fetch its Toggle component.
                SoundToggle = pn.transform.GetChild(1).transform.GetComponent<Text>();
                SoundToggle.text = NameData.HOME_TITLE2[2];
            }
            if (pn.name == "toSet2Button")
            {
                toSet2Button = pn.transform.GetChild(0).transform.GetComponent<Text>();
                toSet2Button.text = NameData.HOME_TITLE2[3];
            }
            if (pn.name == "toTitleButton")
            {
                toTitleButtonT = pn.transform.GetChild(0).transform.GetComponent<Text>();
                toTitleButtonT.text = NameData.HOME_TITLE2[4];
            }
            //------------
            if (pn.name == "Set0Button")
            {
                setting0Text = pn.transform.GetChild(0).transform.GetComponent<Text>();

                // Seeding a missing key with 0 lets the index below work without a
                // KeyNotFoundException. It changes DOS.setting_list in memory but does not save
                // it.
                if (!DOS.setting_list.ContainsKey(0))
                {
                    DOS.setting_list[0] = 0;
                }

                // The label is a prefix plus the option name. For example, setting_list[0] == 1
                // shows HOME_TITLE[5] + SETTING1[1]. The stored value must stay below
                // SETTING1.Length.
                setting0Text.text = NameData.HOME_TITLE[5] + NameData.SETTING1[DOS.setting_list[0]];
            }
            if (pn.name == "Set1Button")
            {
                setting1Text = pn.transform.GetChild(0).transform.GetComponent<Text>();

                if (!DOS.setting_list.ContainsKey(1))
                {
                    DOS.setting_list[1] = 0;
                }

                // Slot 1 uses the SETTING2 table with the HOME_TITLE[6] prefix.
                setting1Text.text = NameData.HOME_TITLE[6] + NameData.SETTING2[DOS.setting_list[1]];
            }
            if (pn.name == "Set2Button")
            {
                setting2Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(2))
                {
                    DOS.setting_list[2] = 0;
                }
                // Slot 2 uses the same SETTING1 options as slot 0 but a different prefix, so both
                // slots share one value range.
                setting2Text.text = NameData.HOME_TITLE[7] + NameData.SETTING1[DOS.setting_list[2]];
            }
            if (pn.name == "Set3Button")
            {
                setting3Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(3))
                {
                    DOS.setting_list[3] = 0;
                }
                // From slot 3 on, the label is the option text alone with no prefix, and slot n
                // reads array SETTINGn.
                setting3Text.text = NameData.SETTING3[DOS.setting_list[3]];
            }
            if (pn.name == "Set4Button")
            {
                setting4Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(4))
                {
                    DOS.setting_list[4] = 0;
                }
                setting4Text.text = NameData.SETTING4[DOS.setting_list[4]];
            }
            if (pn.name == "Set5Button")
            {
                setting5Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(5))
                {
                    DOS.setting_list[5] = 0;
                }
                setting5Text.text = NameData.SETTING5[DOS.setting_list[5]];
            }
            if (pn.name == "Set6Button")
            {
                setting6Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(6))
                {
                    DOS.setting_list[6] = 0;
                }
                setting6Text.text = NameData.SETTING6[DOS.setting_list[6]];
            }
            if (pn.name == "Set7Button")
            {
                setting7Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(7))
                {
                    DOS.setting_list[7] = 0;
                }
                setting7Text.text = NameData.SETTING7[DOS.setting_list[7]];
            }
            if (pn.name == "Set8Button")
            {
                setting8Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(8))
                {
                    DOS.setting_list[8] = 0;
                }

                setting8Text.text = NameData.SETTING8[DOS.setting_list[8]];
            }
            if (pn.name == "Set9Button")
            {
                setting9Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(9))
                {
                    DOS.setting_list[9] = 0;
                }
                setting9Text.text = NameData.SETTING9[DOS.setting_list[9]];
            }
            if (pn.name == "Set10Button")
            {
                setting10Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(10))
                {
                    DOS.setting_list[10] = 0;
                }

                setting10Text.text = NameData.SETTING10[DOS.setting_list[10]];
            }
            if (pn.name == "Set11Button")
            {
                setting11Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(11))
                {
                    DOS.setting_list[11] = 0;
                }
                setting11Text.text = NameData.SETTING11[DOS.setting_list[11]];
            }
            if (pn.name == "Set12Button")
            {
                setting12Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                // Slot 12 is only seeded here. Its caption is first written when changeSetting(12)
                // runs.
                if (!DOS.setting_list.ContainsKey(12))
                {
                    DOS.setting_list[12] = 0;
                }
            }
            if (pn.name == "Set13Button")
            {
                setting13Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(13))
                {
                    DOS.setting_list[13] = 0;
                }
                setting13Text.text = NameData.SETTING13[DOS.setting_list[13]];
            }
            if (pn.name == "Set14Button")
            {
                setting14Text = pn.transform.GetChild(0).transform.GetComponent<Text>();
                if (!DOS.setting_list.ContainsKey(14))
                {
                    DOS.setting_list[14] = 0;
                }
                setting14Text.text = NameData.SETTING14[DOS.setting_list[14]];
            }

            // 説明文ライン
            if (pn.name == "CommentLine")
            {

                // Looks through CommentLine's children for the message text and the next-message
                // button.
                foreach (Transform fpn in pn)
                {

                    if (fpn.name == "Comment")
                    {
                        commentText = fpn.transform.GetComponent<Text>();
                        // Shows HOME_COMMENT[7][0] as soon as the text is found. Every dispComment
                        // call needs commentText set, so it must come after this assignment.
                        dispComment(7, 0);
                    }
                    if (fpn.name == "NextComment")
                    {
                        nextCommentButton = fpn.transform.GetComponent<Button>();
                    }
                }
            }

            // 名前入力欄
            if (pn.name == "InputName")
            {
                inputnameField = pn.transform.GetComponent<InputField>();
                // Pre-fills the field with the saved user name.
                inputnameField.text = DOS.user_name;

                foreach (Transform fpn in inputnameField.transform)
                {
                    if (fpn.name == "TextName")
                    {
                        // setName reads this displayed Text child, "TextName", rather than
                        // inputnameField.text.
                        input_name = fpn.transform.GetComponent<Text>();
                    }
                }
            }

            // ミュートチェック
            if (pn.name == "SoundToggle")
            {
                muteToggle = pn.transform.GetComponent<Toggle>();
                // In Unity, assigning isOn fires the Toggle's onValueChanged, so any handler bound
                // to it runs during Start.
                muteToggle.isOn = (bool)DOS.Mute;
            }

            // BGM音量スライダー
            if (pn.name == "SoundBGMV")
            {
                bgmSlider = pn.transform.GetComponent<Slider>();
                // With a 0..1 range, the slider value is the stored volume fraction itself.
                bgmSlider.maxValue = 1f;
                bgmSlider.minValue = 0f;
                // Assigning value fires onValueChanged. If changeBGMV is bound, it does nothing
                // here whenever bgmText has not been found yet in this loop.
                bgmSlider.value = (float)DOS.BGM;
            }
            if (pn.name == "SoundBGMVT")
            {
                bgmText = pn.transform.GetComponent<Text>();
                // Converts the fraction to a percentage, e.g. 0.75 becomes "75" followed by
                // NameData.PER. Fractions that don't land on a whole percent print with decimals,
                // e.g. 0.333 gives "33.3".
                bgmText.text = ((float)DOS.BGM * 100).ToString() + NameData.PER;
            }

            // SE音量スライダー
            if (pn.name == "SoundSEV")
            {
                seSlider = pn.transform.GetComponent<Slider>();
                seSlider.maxValue = 1f;
                seSlider.minValue = 0f;
                seSlider.value = (float)DOS.SE;
            }
            if (pn.name == "SoundSEVT")
            {
                seText = pn.transform.GetComponent<Text>();
                seText.text = ((float)DOS.SE * 100).ToString() + NameData.PER;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void NextComment()
    {
        // Clears a pending return-to-title, so the next toTitle press only asks for confirmation
        // again. Random.Range on ints excludes its maximum, so the index runs from 0 to
        // HOME_COMMENT[8].Length - 1.
        isTitleOK = false;
        // 会話ランダム
        talk_no_1 = Random.Range(0, NameData.HOME_COMMENT[8].Length);

        dispComment(8, talk_no_1);
    }

    public void dispComment(int comment_id, int comment_num, bool hasNext = false)
    {
        // HOME_COMMENT is indexed as [message group][variant].
        commentText.text = NameData.HOME_COMMENT[comment_id][comment_num];
    }

    public void dispComment(int comment_id, int num, int comment_id2, int comment_num, bool hasNext = false)
    {
        // Joins two message fragments around a number, both read at the same variant index. For
        // example, ids 3 and 4, num 5 and variant 0 give HOME_COMMENT[3][0] + "5" +
        // HOME_COMMENT[4][0].
        commentText.text = NameData.HOME_COMMENT[comment_id][comment_num] + num + NameData.HOME_COMMENT[comment_id2][comment_num];
    }

    public void toTitle()
    {
        // The first press arms the flag and shows the confirmation message HOME_COMMENT[9][0]. A
        // second press, with no NextComment in between, leaves for the title.
        if (!isTitleOK)
        {
            isTitleOK = true;
            dispComment(9, 0);
        }
        else if (isTitleOK)
        {
            isTitleOK = false;
            // The SceneCotrol is looked up at call time, and its ToTitle performs the transition.
            FindObjectOfType<SceneCotrol>().ToTitle();	// 画面遷移
        }
    }

    // 名前確定ボタン
    public void setName()
    {

        // なんか表示されてて。そして空文字じゃなかったら
        if (input_name != null && input_name.text != string.Empty)
        {
            // A non-empty name is stored and saved at once, then HOME_COMMENT[10][0] is shown.
            DOS.user_name = input_name.text;
            DOS.Save();

            dispComment(10, 0);
        }
        else
        {
            // An empty entry puts the saved name back into the display and shows
            // HOME_COMMENT[11][0] instead.
            input_name.text = DOS.user_name;
            dispComment(11, 0);
        }
    }

    // チェックマーク
    public void setMute()
    {
        // Skipped when there is no DataObjectScript in the scene.
        if (DOS != null)
        {
            // Every change of the check mark is saved right away.
            DOS.Mute = muteToggle.isOn;
            DOS.Save();
        }
    }

    // スライドバー
    public void changeBGMV()
    {
        // The slider callback fires on each value change, so dragging updates the text and saves
        // on every step.
        if (DOS != null && bgmText != null)
        {
            DOS.BGM = bgmSlider.value;
            bgmText.text = ((float)DOS.BGM * 100).ToString() + NameData.PER;
            DOS.Save();
        }
    }
    public void changeSEV()
    {
        if (DOS != null && seText != null)
        {
            // Same flow as changeBGMV: store the fraction, show it as a percentage, save.
            DOS.SE = seSlider.value;
            seText.text = ((float)DOS.SE * 100).ToString() + NameData.PER;
            DOS.Save();
        }
    }

    /// <summary>
    /// 各設定項目変更用
    /// </summary>
    /// <param name="setting_mode"></param>
    public void changeSetting(int setting_mode)
    {
        // Each mode moves its slot to the next option and wraps to 0 when it reaches the length of
        // its table. For example, with a SETTING4 of length 3, the value runs 0, 1, 2, 0.
        if (setting_mode == 0)
        {
            DOS.setting_list[0]++;
            if (NameData.SETTING1.Length <= DOS.setting_list[0])
            {
                DOS.setting_list[0] = 0;
            }
            setting0Text.text = NameData.HOME_TITLE[5] + NameData.SETTING1[DOS.setting_list[0]];
        }
        else if (setting_mode == 1)
        {
            DOS.setting_list[1]++;
            if (NameData.SETTING2.Length <= DOS.setting_list[1])
            {
                DOS.setting_list[1] = 0;
            }
            setting1Text.text = NameData.HOME_TITLE[6] + NameData.SETTING2[DOS.setting_list[1]];
        }
        else if (setting_mode == 2)
        {
            DOS.setting_list[2]++;
            // Slot 2 wraps against SETTING1's length, matching the table Start used for its label.
            if (NameData.SETTING1.Length <= DOS.setting_list[2])
            {
                DOS.setting_list[2] = 0;
            }
            setting2Text.text = NameData.HOME_TITLE[7] + NameData.SETTING1[DOS.setting_list[2]];
        }
        else if (setting_mode == 3)
        {
            // Modes 3 to 14 seed a missing key here as well, so they still work when Start never
            // saw the matching button.
            if (!DOS.setting_list.ContainsKey(3))
            {
                DOS.setting_list[3] = 0;
            }
            DOS.setting_list[3]++;
            if (NameData.SETTING3.Length <= DOS.setting_list[3])
            {
                DOS.setting_list[3] = 0;
            }
            setting3Text.text = NameData.SETTING3[DOS.setting_list[3]];
            // Applies the frame-rate choice: index 0 sets 60 fps with a 0.03 s physics step, 1
            // sets 30 fps and 0.06 s, and 2 sets 20 fps and 0.09 s. Each physics step is 1.8 frame
            // intervals, e.g. 1/60 ≈ 0.0167 s × 1.8 = 0.03. Any other index leaves both values as
            // they are. Start only shows this label and does not apply the rate.
            if (DOS.setting_list[3] == 0)
            {
                Application.targetFrameRate = 60;
                Time.fixedDeltaTime = 0.03f;
            }
            else if (DOS.setting_list[3] == 1)
            {
                Application.targetFrameRate = 30;
                Time.fixedDeltaTime = 0.06f;
            }
            else if (DOS.setting_list[3] == 2)
            {
                Application.targetFrameRate = 20;
                Time.fixedDeltaTime = 0.09f;
            }
        }
        else if (setting_mode == 4)
        {
            if (!DOS.setting_list.ContainsKey(4))
            {
                DOS.setting_list[4] = 0;
            }
            DOS.setting_list[4]++;
            if (NameData.SETTING4.Length <= DOS.setting_list[4])
            {
                DOS.setting_list[4] = 0;
            }
            setting4Text.text = NameData.SETTING4[DOS.setting_list[4]];
        }
        else if (setting_mode == 5)
        {
            if (!DOS.setting_list.ContainsKey(5))
            {
                DOS.setting_list[5] = 0;
            }
            DOS.setting_list[5]++;
            if (NameData.SETTING5.Length <= DOS.setting_list[5])
            {
                DOS.setting_list[5] = 0;
            }
            setting5Text.text = NameData.SETTING5[DOS.setting_list[5]];
        }
        else if (setting_mode == 6)
        {
            if (!DOS.setting_list.ContainsKey(6))
            {
                DOS.setting_list[6] = 0;
            }
            DOS.setting_list[6]++;
            if (NameData.SETTING6.Length <= DOS.setting_list[6])
            {
                DOS.setting_list[6] = 0;
            }
            setting6Text.text = NameData.SETTING6[DOS.setting_list[6]];
        }
        else if (setting_mode == 7)
        {
            if (!DOS.setting_list.ContainsKey(7))
            {
                DOS.setting_list[7] = 0;
            }
            DOS.setting_list[7]++;
            if (NameData.SETTING7.Length <= DOS.setting_list[7])
            {
                DOS.setting_list[7] = 0;
            }
            setting7Text.text = NameData.SETTING7[DOS.setting_list[7]];
        }
        else if (setting_mode == 8)
        {
            if (!DOS.setting_list.ContainsKey(8))
            {
                DOS.setting_list[8] = 0;
            }
            DOS.setting_list[8]++;
            if (NameData.SETTING8.Length <= DOS.setting_list[8])
            {
                DOS.setting_list[8] = 0;
            }
            setting8Text.text = NameData.SETTING8[DOS.setting_list[8]];
        }
        else if (setting_mode == 9)
        {
            if (!DOS.setting_list.ContainsKey(9))
            {
                DOS.setting_list[9] = 0;
            }
            DOS.setting_list[9]++;
            if (NameData.SETTING9.Length <= DOS.setting_list[9])
            {
                DOS.setting_list[9] = 0;
            }
            setting9Text.text = NameData.SETTING9[DOS.setting_list[9]];
        }
        else if (setting_mode == 10)
        {
            if (!DOS.setting_list.ContainsKey(10))
            {
                DOS.setting_list[10] = 0;
            }
            DOS.setting_list[10]++;
            if (NameData.SETTING10.Length <= DOS.setting_list[10])
            {
                DOS.setting_list[10] = 0;
            }
            setting10Text.text = NameData.SETTING10[DOS.setting_list[10]];
        }
        else if (setting_mode == 11)
        {
            if (!DOS.setting_list.ContainsKey(11))
            {
                DOS.setting_list[11] = 0;
            }
            DOS.setting_list[11]++;
            if (NameData.SETTING11.Length <= DOS.setting_list[11])
            {
                DOS.setting_list[11] = 0;
            }
            setting11Text.text = NameData.SETTING11[DOS.setting_list[11]];
        }
        else if (setting_mode == 12)
        {
            if (!DOS.setting_list.ContainsKey(12))
            {
                DOS.setting_list[12] = 0;
            }
            DOS.setting_list[12]++;
            if (NameData.SETTING12.Length <= DOS.setting_list[12])
            {
                DOS.setting_list[12] = 0;
            }
            // The slot 12 caption is written here, and only here.
            setting12Text.text = NameData.SETTING12[DOS.setting_list[12]];
        }
        else if (setting_mode == 13)
        {
            if (!DOS.setting_list.ContainsKey(13))
            {
                DOS.setting_list[13] = 0;
            }
            DOS.setting_list[13]++;
            if (NameData.SETTING13.Length <= DOS.setting_list[13])
            {
                DOS.setting_list[13] = 0;
            }
            setting13Text.text = NameData.SETTING13[DOS.setting_list[13]];
        }
        else if (setting_mode == 14)
        {
            if (!DOS.setting_list.ContainsKey(14))
            {
                DOS.setting_list[14] = 0;
            }
            DOS.setting_list[14]++;
            if (NameData.SETTING14.Length <= DOS.setting_list[14])
            {
                DOS.setting_list[14] = 0;
            }
            // changeSetting itself never calls DOS.Save; the new index exists only in
            // DOS.setting_list.
            setting14Text.text = NameData.SETTING14[DOS.setting_list[14]];
        }
    }
}
