/*
 * Builds the game-over screen. On start it plays the game-over music and finds the carried-over
 * DataObjectScript. It fills the child Text labels from that object's per-run tallies, adds them
 * to the lasting totals, zeroes them and saves. The title depends on game_over_area_id and the
 * area's setting. Clicking later hides all ads through SceneCotrol.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class GameOverScript : MonoBehaviour
{
 
    DataObjectScript DOS;

    Text Title;
    Text commentText;
    Text getText;
    Text distText;
    Text dayText;
    Text earthResourceText;

    int area_set;
    void Start()
    {
        SoundManagerScript.Instance.PlayBGM(BGM.game_over);

        //引き継ぐオブジェクトの呼び出し
        DOS = FindObjectOfType<DataObjectScript>();

        // Restores normal game speed, since a timeScale left at 0 would freeze time-based motion
        // on this screen.
        Time.timeScale = 1.0F;

        // Column 15 of this area's StageData row holds the setting that picks the title and
        // decides whether the game-over count rises; int.Parse throws if it isn't a whole number.
        area_set = int.Parse(StageData.area_data[DOS.area_number][15]);

        //表示
        foreach (Transform child in transform)
        {
            if (child.name == "Title")
            {
                Title =
                         child.gameObject.GetComponent<Text>();
                Title.text = NameData.GAME_OVER;

                // Area ids 24 and 31 take priority, so setting 6 only matters for other areas.
                if (DOS.game_over_area_id==24)
                {
                    Title.text = NameData.GAME_OVER2;
                }
                else
                {
                    if (DOS.game_over_area_id == 31)
                    {
                        Title.text = NameData.GAME_OVER3;
                    }
                    else
                    {
                        if (area_set == 6)
                        {
                            DOS.current_one_punche = 0;
                            DOS.current_one_punche2 = 0;
                            DOS.current_one_punche3 = 0;
                            Title.text = NameData.GAME_OVER6;
                        }
                    }
                }
            }
            // Each label shows its tally before the tally is zeroed, so that order must stay.
            if (child.name == "GetName")
            {
                getText =
                  child.gameObject.GetComponent<Text>();
                getText.text = NameData.STAGE_CLEAR1 + DOS.clear_defeat_num;
                DOS.clear_defeat_num = 0;
            }

            if (child.name == "DistName")
            {
                distText =
                                  child.gameObject.GetComponent<Text>();
                distText.text = NameData.STAGE_CLEAR2 + DOS.clear_distance_num;
                DOS.distance += DOS.clear_distance_num;
                DOS.clear_distance_num = 0;
            }

            if (child.name == "DayName")
            {
                dayText =
                                  child.gameObject.GetComponent<Text>();

                dayText.text = NameData.STAGE_CLEAR3 + DOS.clear_days_num;
                FunctionScript.DateAdd(DOS.clear_days_num, DOS);
                DOS.clear_days_num = 0;
            }

            if (child.name == "EarthResource")
            {
                earthResourceText =
                                  child.gameObject.GetComponent<Text>();
                // A resource gain of zero or less leaves this label blank.
                if (DOS.clear_resource_num > 0)
                {
                    earthResourceText.text = NameData.STAGE_RESOURCE + DOS.clear_resource_num;
                }
                else
                {
                    earthResourceText.text = string.Empty;

                }
            }
        }

        // The gain is capped at resource_max: 90 plus 30 with a max of 100 gives 100.
        DOS.resource += DOS.clear_resource_num;
        
        if (DOS.resource > DOS.resource_max)
        {
            DOS.resource = DOS.resource_max;
        }

        DOS.clearTemp();

        DOS.game_over_scene = true;


      // Setting 6 runs don't add to the game-over count.
      if(area_set!=6)  DOS.game_over_num++;

        DOS.Save();

    }

    void Update()
    {
        // GetMouseButton is true on every frame the button is held, so adHideAll can run many
        // times per click.
        if (Input.GetMouseButton(0))
        {
            FindObjectOfType<SceneCotrol>().adHideAll();
        }
    }
}
