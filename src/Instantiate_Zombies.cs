/*
 * Spawns zombies on a repeating timer while fewer than six objects are tagged Enemy. Start resets
 * ZombieCount, which HideHudSytem raises on each kill. It starts the timer only in quick play or
 * when Mission is 5. Other code can set the static ActiveZombies flag to start spawning from
 * Update.
 */
using UnityEngine;

public class Instantiate_Zombies : MonoBehaviour {

    public GameObject[] Zombies_Character;
    public GameObject[] Zombies_Random_Position;
    public float Instantiate_Time;
    public static bool ActiveZombies;


    

    void Start()
    {
        ActiveZombies = false;
        PlayerPrefs.SetInt("ZombieCount", 0);
        if (PlayerPrefs.GetInt("QucikBtn") == 1|| PlayerPrefs.GetInt("Mission")==5)
        {
           
            ZombiesComing();
        }

    }
    void ZombiesComing()
    {
       

        // The next call is scheduled before the count check, so the chain keeps running while the
        // cap is reached and resumes spawning as soon as the enemy count drops below six.
        Invoke("ZombiesComing", Instantiate_Time);
        int Zombies_Count = GameObject.FindGameObjectsWithTag("Enemy").Length;

        if (Zombies_Count<6)
        {

            // The int overload excludes the upper bound, so the roll is 0 to 9. A roll of 0 spawns
            // nothing, and a roll n from 1 to 9 pairs Zombies_Character[n - 1] with
            // Zombies_Random_Position[n - 1]; for example, roll 4 places character 3 at position
            // 3.
            int Zombies_Number = Random.Range(0, 10);
            if (Zombies_Number == 1)
            {


                Instantiate(Zombies_Character[0], Zombies_Random_Position[0].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 2)
            {

                Instantiate(Zombies_Character[1], Zombies_Random_Position[1].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 3)
            {

                Instantiate(Zombies_Character[2], Zombies_Random_Position[2].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 4)
            {

                Instantiate(Zombies_Character[3], Zombies_Random_Position[3].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 5)
            {

                Instantiate(Zombies_Character[4], Zombies_Random_Position[4].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 6)
            {

                Instantiate(Zombies_Character[5], Zombies_Random_Position[5].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 7)
            {

                Instantiate(Zombies_Character[6], Zombies_Random_Position[6].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 8)
            {

                Instantiate(Zombies_Character[7], Zombies_Random_Position[7].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 9)
            {

                Instantiate(Zombies_Character[8], Zombies_Random_Position[8].transform.position, Quaternion.identity);
            }
            else if (Zombies_Number == 10)
            {

                Instantiate(Zombies_Character[9], Zombies_Random_Position[9].transform.position, Quaternion.identity);
            }
     

            

        }
    }
    
    void Update()
    {
        // Each ZombiesComing call schedules its own repeat, so every time the flag is raised
        // another timer chain starts and spawn attempts come more often.
        if (ActiveZombies)
        {
            ZombiesComing();
            ActiveZombies = false;
        }
    }
}
