/*
 * Places the player at the start of the current story mission when the scene starts. Start looks
 * up the object tagged Player. For a Mission value from 0 to 9 it activates Missions[Mission],
 * deactivates the other nine and moves the player to PlayerPosition[Mission], so both arrays need
 * ten entries. Any other Mission value leaves the missions as the scene set them and the player
 * where it stands.
 */
using UnityEngine;

public class LevelManger : MonoBehaviour {

    public GameObject[] Missions;
    public GameObject[] PlayerPosition;
    public GameObject Player;
    // Use this for initialization
    void Start () {
        // The tag lookup replaces whatever was assigned to Player in the inspector. If no object
        // has the tag, Player is null and the position assignments below throw.
        Player = GameObject.FindWithTag("Player");
        // A missing Mission key reads as 0, so a fresh save starts at index 0. Indexing is 0-based
        // here, while GameManger activates its own Missions[Mission - 1] for the same value.
        if (PlayerPrefs.GetInt("Mission") ==  0)
        {
            // All ten entries are set explicitly in every branch, so exactly one mission is active
            // whatever the scene had enabled.
            Missions[0].SetActive(true);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
			Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            // Only the spawn point's world position is copied; the player's rotation stays as it
            // was.
            Player.transform.position = PlayerPosition[0].transform.position;
          
        }
        else if (PlayerPrefs.GetInt("Mission") == 1)
        {
            Missions[0].SetActive(false);
            Missions[1].SetActive(true);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
            Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[1].transform.position;
            
        }
        else if (PlayerPrefs.GetInt("Mission") == 2)
        {
            // After a story success with Mission 1, Game_Succssess_Manger stores Mission 2, which
            // selects this branch on the next load.
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(true);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
            Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[2].transform.position;
        }
        else if (PlayerPrefs.GetInt("Mission") == 3)
        {
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(true);
            Missions[4].SetActive(false);
            Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[3].transform.position;
            
        }
        else if (PlayerPrefs.GetInt("Mission") == 4)
        {
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(true);
            Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[4].transform.position;
            
        }
        else if (PlayerPrefs.GetInt("Mission") == 5)
        {
            // Mission 5 is also the one story value for which Instantiate_Zombies starts its spawn
            // timer.
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
            // Game_Succssess_Manger keeps Mission at 5 after a success with Mission 5, so this
            // branch repeats on later loads until another value is stored.
            Missions[5].SetActive(true);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[5].transform.position;
            
        }
        else if (PlayerPrefs.GetInt("Mission") == 6)
        {
            // The success handler advances Mission no further than 5, so Missions 6 to 9 are
            // reached only if another value is stored in Mission.
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
            Missions[5].SetActive(false);
            Missions[6].SetActive(true);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[6].transform.position;
            
        }
        else if (PlayerPrefs.GetInt("Mission") == 7)
        {
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
            Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(true);
            Missions[8].SetActive(false);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[7].transform.position;
            
        }
        else if (PlayerPrefs.GetInt("Mission") == 8)
        {
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
            Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(true);
            Missions[9].SetActive(false);
            Player.transform.position = PlayerPosition[8].transform.position;
        }
        else if (PlayerPrefs.GetInt("Mission") == 9)
        {
            // This is the highest value handled. Mission 10, which GameManger accepts, matches no
            // branch here.
            Missions[0].SetActive(false);
            Missions[1].SetActive(false);
            Missions[2].SetActive(false);
            Missions[3].SetActive(false);
            Missions[4].SetActive(false);
            Missions[5].SetActive(false);
            Missions[6].SetActive(false);
            Missions[7].SetActive(false);
            Missions[8].SetActive(false);
            Missions[9].SetActive(true);
            Player.transform.position = PlayerPosition[9].transform.position;
        }
	
    }

    // Update is called once per frame
    void Update()
    {

    }
}
