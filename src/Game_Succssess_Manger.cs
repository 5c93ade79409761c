/*
 * Grants rewards and updates story progress when the success screen's object is enabled, and
 * offers two buttons to leave that screen. OnEnable shows an ad, destroys the object tagged Inven
 * and adds 500 to Money. In story mode only, it records the finished mission in DoneMission and
 * then advances Mission from DoneMission. menu and Next both destroy the object tagged Player
 * before loading a scene, Layout or 1. Next also sets QucikBtn to 0, so the loaded scene starts in
 * story mode.
 */
using UnityEngine;

public class Game_Succssess_Manger : MonoBehaviour {


    void OnEnable()
    {

        AdController._AdController.ShowADChangeScene();
       GameObject Inven=GameObject.FindWithTag("Inven");
       // FindWithTag returns null when no object carries the tag, and reading .gameObject on null
       // then throws, so an object tagged Inven must exist whenever this object is enabled.
       Destroy(Inven.gameObject);
        // OnEnable runs each time the object is enabled, so the 500 is added again on every
        // re-enable.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money")+500);

        if (PlayerPrefs.GetInt("QucikBtn") == 0)
        {

            if (PlayerPrefs.GetInt("Mission") == 1)
            {


                PlayerPrefs.SetInt("DoneMission", 1);

            }
            else if (PlayerPrefs.GetInt("Mission") == 2)
            {
                PlayerPrefs.SetInt("DoneMission", 2);
            }
            else if (PlayerPrefs.GetInt("Mission") == 3)
            {
                PlayerPrefs.SetInt("DoneMission", 3);
            }
            else if (PlayerPrefs.GetInt("Mission") == 4)
            {
                PlayerPrefs.SetInt("DoneMission", 4);
            }
            else if (PlayerPrefs.GetInt("Mission") == 5)
            {

                PlayerPrefs.SetInt("DoneMission", 5);
            }
            else if (PlayerPrefs.GetInt("Mission") == 6)
            {
                PlayerPrefs.SetInt("DoneMission", 6);
            }
            else if (PlayerPrefs.GetInt("Mission") == 7)
            {
                PlayerPrefs.SetInt("DoneMission", 7);
            }
            else if (PlayerPrefs.GetInt("Mission") == 8)
            {
                PlayerPrefs.SetInt("DoneMission", 8);
            }
            else if (PlayerPrefs.GetInt("Mission") == 9)
            {
                PlayerPrefs.SetInt("DoneMission", 9);
            }
            else if (PlayerPrefs.GetInt("Mission") == 10)
            {
                PlayerPrefs.SetInt("DoneMission", 10);
            }

            // This reads DoneMission as it was just stored, or its earlier saved value if Mission
            // was outside 1 to 10. Mission moves on by one for DoneMission 1 to 4 (DoneMission 3
            // gives Mission 4). DoneMission 5 keeps Mission at 5, and 6 to 10 leave it unchanged.
            if (PlayerPrefs.GetInt("DoneMission") == 1)
            {
                PlayerPrefs.SetInt("Mission", 2);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 2)
            {
                PlayerPrefs.SetInt("Mission", 3);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 3)
            {
                PlayerPrefs.SetInt("Mission", 4);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 4)
            {
                PlayerPrefs.SetInt("Mission", 5);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 5)
            {
                PlayerPrefs.SetInt("Mission", 5);
            }
        }
    }
    public void menu()
    {
        GameObject Player = GameObject.FindWithTag("Player");
        Destroy(Player.gameObject);
        Application.LoadLevel("Layout");
        AdController._AdController.ShowADChangeScene();
    }

    public void Next()
    {

        GameObject Player = GameObject.FindWithTag("Player");
        Destroy(Player.gameObject);
        PlayerPrefs.SetInt("QucikBtn", 0);
        Application.LoadLevel("1");
		
    }
}
