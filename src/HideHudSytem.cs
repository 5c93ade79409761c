/*
 * HideHud hides HudManger, adds one to ZombieCount, spawns zombie_dead_sound at this position and
 * destroys this object four seconds later through Des, which Invoke finds by its name.
 */
using UnityEngine;

public class HideHudSytem : MonoBehaviour {
    public GameObject HudManger;
    public GameObject zombie_dead_sound;
   
    void Des()
    {
        Destroy(this.gameObject);
        Debug.Log("remove");
    }

    public void HideHud()
    {
        HudManger.SetActive(false);


        PlayerPrefs.SetInt("ZombieCount", PlayerPrefs.GetInt("ZombieCount") + 1);

        Instantiate(zombie_dead_sound, transform.position, Quaternion.identity);
        Invoke("Des", 4f);
    }
}
