/*
 * Chooses, when the scene starts, between quick play and one story mission, using values kept in
 * PlayerPrefs. Start always sets Off_Hand to 1, and MainMenuController.Start reads that key to
 * hide its hand and arrow hints. In story mode (QucikBtn 0) Start hides QuickPlay, resets that
 * mission's three-star key to 0 and activates Missions[Mission - 1]. In quick play it only shows
 * QuickPlay.
 */
using UnityEngine;

public class GameManger : MonoBehaviour {

    public GameObject[] Missions;
    public GameObject QuickPlay;

    
    void Start()
    {
        // This is written on every start, so once this scene has started the menu no longer shows
        // its hints.
        PlayerPrefs.SetInt("Off_Hand",1);


        Debug.Log("Mission"+ PlayerPrefs.GetInt("Mission"));
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save counts as story mode.
        if (PlayerPrefs.GetInt("QucikBtn") == 0)
        {
            QuickPlay.SetActive(false);
            // Mission is 1-based here: Mission 3 resets MissionThreeThreeStars and activates
            // Missions[2]. A value outside 1 to 10, including 0, activates no mission.
            if (PlayerPrefs.GetInt("Mission") == 1)
            {
                PlayerPrefs.SetInt("MissionOneThreeStars", 0);
                Missions[0].SetActive(true);
            
            }
            else if (PlayerPrefs.GetInt("Mission") == 2)
            {
                PlayerPrefs.SetInt("MissionTwoThreeStars", 0);
                Missions[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 3)
            {
                PlayerPrefs.SetInt("MissionThreeThreeStars", 0);
                Missions[2].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 4)
            {
                PlayerPrefs.SetInt("MissionFourThreeStars", 0);
                Missions[3].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 5)
            {
                PlayerPrefs.SetInt("MissionFiveThreeStars", 0);
                Missions[4].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 6)
            {

                PlayerPrefs.SetInt("MissionSixThreeStars", 0);
                Missions[5].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 7)
            {
                PlayerPrefs.SetInt("MissionSevenThreeStars", 0);
                Missions[6].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 8)
            {
                PlayerPrefs.SetInt("MissionEightThreeStars", 0);
                Missions[7].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 9)
            {
                PlayerPrefs.SetInt("MissionNineThreeStars", 0);
                Missions[8].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 10)
            {
                PlayerPrefs.SetInt("MissionTenThreeStars", 0);
                Missions[9].SetActive(true);
            }
        }
        else
        {
            QuickPlay.SetActive(true);
        }
    }

    void Update()
    {
    }
}
