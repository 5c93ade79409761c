/*
 * Runs the main menu: it switches between six panels, showing exactly one at a time, and starts a
 * game in quick play or story mode through PlayerPrefs. Start resets the time scale and QucikBtn,
 * hides the hints once Off_Hand is 1, and reveals the top bar buttons through the timed chain
 * Second to Six. PlayBtn, StoryBtn and StoreBtn play a closing animation first and swap panels
 * half a second later. OptionBtn, GuideBtn and CreditsBtn swap panels at once.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

    public GameObject PlayMenu;
    public GameObject StroyMode;
    public GameObject Store;
    public GameObject Options;
    public GameObject Guide;
    public GameObject Credits;

    public GameObject[] TopBarButtons;
    public GameObject[] HandAndArrows;

    public GameObject[] BannerView;

    public GameObject SoundClick;
    public void Quick_Play()
    {
        // GameManger and Instantiate_Zombies read this key in the loaded scene: 1 shows QuickPlay
        // and starts zombie spawning.
        PlayerPrefs.SetInt("QucikBtn", 1);
        Application.LoadLevel("1");
        AdController._AdController.ShowADChangeScene();
    }
    void SecondBannerView()
    {
    
    
    }
    void ThirdBannerView()
    {


    
    
    }
    void FourBannerView()
    {


    }
    void FiveBannerView()
    {


    }

    
    void Start () 
    {
        // Invoke delays follow scaled time, so the timed button chain and the half-second panel
        // swaps need a scale of 1 to run at their stated pace.
        Time.timeScale = 1;
        // Returning to the menu puts the next game in story mode unless Quick_Play sets the flag
        // again.
        PlayerPrefs.SetInt("QucikBtn", 0);

        // GameManger.Start writes Off_Hand as 1, so the four hints show only until a game scene
        // has started once.
        if (PlayerPrefs.GetInt("Off_Hand") == 1)
        {
            HandAndArrows[0].SetActive(false);
            HandAndArrows[1].SetActive(false);
            HandAndArrows[2].SetActive(false);
            HandAndArrows[3].SetActive(false);
           
        
        }
        PlayMenu.SetActive(true);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);

        TopBarButtons[0].SetActive(true);
        // Top bar buttons appear one by one, 0.15 s apart: index 0 at once, then 1 at 0.15 s, up
        // to 5 at 0.75 s.
        Invoke("Second", 0.15f);

    }
    void PlayAnim()
    {

        PlayMenu.SetActive(true);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);
    }
    public void PlayBtn()
    {



        Instantiate(SoundClick, transform.position, Quaternion.identity);
        // PlayBtn runs the closing animation on StroyMode, the panel being left, while StoryBtn
        // and StoreBtn run it on PlayMenu. The 0.5 s delay gives the animation time to play before
        // the panels swap.
        StroyMode.GetComponent<Animator>().SetBool("Fwd", false); StroyMode.GetComponent<Animator>().SetBool("Inv", true);
        // If another animated button is pressed within that half second, both delayed swaps run
        // and the later one decides which panel stays.
        Invoke("PlayAnim",0.5f);
    }

    void StoryAnim()
    {
        PlayMenu.SetActive(false);
        StroyMode.SetActive(true);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);

    }

    public void StoryBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
     PlayMenu.GetComponent<Animator>().SetBool("Fwd", false);PlayMenu.GetComponent<Animator>().SetBool("Inv", true);
     Invoke("StoryAnim", 0.5f);
     
    }
    void StoreFunc()
    {
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(true);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);
    

    }

    public void StoreBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
     PlayMenu.GetComponent<Animator>().SetBool("Fwd", false);PlayMenu.GetComponent<Animator>().SetBool("Inv", true);
     Invoke("StoreFunc", 0.5f);
     
    }

 public void OptionBtn()
 {
     Instantiate(SoundClick, transform.position, Quaternion.identity);
     PlayMenu.SetActive(false);
     StroyMode.SetActive(false);
     Store.SetActive(false);
     Options.SetActive(true);
     Guide.SetActive(false);
     Credits.SetActive(false);
 
 }
 public void GuideBtn()
 {
     Instantiate(SoundClick, transform.position, Quaternion.identity);
     PlayMenu.SetActive(false);
     StroyMode.SetActive(false);
     Store.SetActive(false);
     Options.SetActive(false);
     Guide.SetActive(true);
     Credits.SetActive(false);

 }
 public void CreditsBtn()
 {
     Instantiate(SoundClick, transform.position, Quaternion.identity);
     PlayMenu.SetActive(false);
     StroyMode.SetActive(false);
     Store.SetActive(false);
     Options.SetActive(false);
     Guide.SetActive(false);
     Credits.SetActive(true);

 }

    /// <summary>
    /// Invoke finds these methods by their name strings, so renaming any of Second to Six without
    /// changing the matching string stops the chain at that point.
    /// </summary>
    void Second()
    {

        TopBarButtons[1].SetActive(true);
        Invoke("Third", 0.15f);
    }
    void Third()
    {

        TopBarButtons[2].SetActive(true);
        Invoke("Four", 0.15f);
    }
    void Four()
    {

        TopBarButtons[3].SetActive(true);
        Invoke("Five",0.15f);
    }
    void Five()
    {
        TopBarButtons[4].SetActive(true);
        Invoke("Six", 0.15f);
}
    void Six()
    {
        TopBarButtons[5].SetActive(true);
    
    }

    public void Fidget()
    {
    
    
    }
    public void Thai()
    {


    }

    public void Swim()
    {


    }

    public void lion()
    {


    }

    public void Contra()
    {


    }
}
