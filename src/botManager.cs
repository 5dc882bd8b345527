/*
 * Drives a shop panel for choosing how many soldier bots join the player, and keeps all of its
 * state in PlayerPrefs. Start rebuilds the team1–team3 ownership flags from the boughtbot1–3 keys.
 * It then uses the stored Bots count to mark one owned team as equipped and to show that team's
 * image. Buttons call botControl to buy or equip the 2-, 3- or 5-soldier team, spending TotalCoins
 * only on a first purchase, or call Bot1 to return to the free single soldier. Each status message
 * written to acknowledgment is cleared later by a delayed Invoke of Acknowledgment.
 */
using UnityEngine;
using UnityEngine.UI;

public class botManager : MonoBehaviour
{
    /// <summary>
    /// Status label; each message set here is replaced with a single space by Acknowledgment, 2 or
    /// 5 seconds later.
    /// </summary>
    public Text acknowledgment;
    public GameObject BotMenu;
    public Text freetext;
    /// <summary>
    /// Button labels for the 2-, 3- and 5-soldier teams; the code only writes Equip or Equiped to a
    /// team's label once that team is owned.
    /// </summary>
    public Text twotext;
    public Text threetext;
    public Text fivetext;
    /// <summary>
    /// Only one of these four images is active after any change, marking the current choice: free,
    /// 2, 3 or 5 soldiers.
    /// </summary>
    public GameObject imageFree;
    public GameObject image2bots;
    public GameObject image3bots;
    public GameObject image5bots;
    /// <summary>
    /// Ownership flags that mirror the boughtbot1–3 keys; Start and a purchase set them true, and
    /// nothing shown sets them back to false.
    /// </summary>
    public bool team1;
    public bool team2;
    public bool team3;
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("this is on enable function");
        // GetInt returns 0 for a key never saved, so a new player starts owning no team.
        if (PlayerPrefs.GetInt("boughtbot1") == 1)
        {
            team1 = true;
        }
        if (PlayerPrefs.GetInt("boughtbot2") == 1)
        {
            team2 = true;
        }

        if (PlayerPrefs.GetInt("boughtbot3") == 1)
        {
            team3 = true;
        }
        

        // The stored Bots value picks the equipped label: 2 for team1, 3 for team2, 5 for team3.
        // An unowned team keeps the label set in the scene.
        if (team1 == true && PlayerPrefs.GetInt("Bots") == 2)
        {
            twotext.text = "Equiped";
        }
        else if (team1 == true)
        {
            twotext.text = "Equip";
        }

        if (team2 == true && PlayerPrefs.GetInt("Bots") == 3)
        {
            threetext.text = "Equiped";
        }
        else if (team2 == true)
        {
            threetext.text = "Equip";
        }

        if (team3 == true && PlayerPrefs.GetInt("Bots") == 5)
        {
            fivetext.text = "Equiped";
        }
        else if (team3 == true)
        {
            fivetext.text = "Equip";
        }

        // Any other stored value, including 1 from Bot1 or 0 when unset, leaves all four images as
        // they were set in the scene.
        if (PlayerPrefs.GetInt("Bots") == 2)
        {
            imageFree.SetActive(false);
            image2bots.SetActive(true);
            image3bots.SetActive(false);
            image5bots.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Bots") == 3)
        {
            imageFree.SetActive(false);
            image2bots.SetActive(false);
            image3bots.SetActive(true);
            image5bots.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Bots") == 5)
        {
            imageFree.SetActive(false);
            image2bots.SetActive(false);
            image3bots.SetActive(false);
            image5bots.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Selects the free option at no cost. It stores Bots as 1, shows only imageFree, and sets
    /// every owned team's label back to Equip without changing ownership.
    /// </summary>
    public void Bot1()
    {
        PlayerPrefs.SetInt("Bots", 1);
        Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
        imageFree.SetActive(true);
        image2bots.SetActive(false);
        image3bots.SetActive(false);
        image5bots.SetActive(false);
        // Reads the value just saved, so the text shows "You have  1  Soldiers now".
        acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
        // Invoke finds Acknowledgment by this name string, so renaming that method stops the
        // message from being cleared.
        Invoke("Acknowledgment", 5);
        if (team1 == true)
        {
            twotext.text = "Equip";
        }
        if (team2 == true)
        {
            threetext.text = "Equip";
        }
        if (team3 == true)
        {
            fivetext.text = "Equip";
        }

    }
    /// <summary>
    /// Handles the three team buttons: 1 gives 2 soldiers for 100 coins, 2 gives 3 for 300, and 3
    /// gives 5 for 500. Any other argument does nothing. In each case the other owned teams are
    /// reset to Equip, so only one label reads Equiped.
    /// </summary>
    public void botControl(int numberOfBots)
    {
        switch (numberOfBots)
        {
            case 1:

                // Buying is checked first and needs the team to be unowned, so an owned team is
                // never charged again. Example: with 250 coins and team1 unowned, this branch runs
                // and leaves 150.
                if (PlayerPrefs.GetInt("TotalCoins") >= 100 && team1 == false)
                {
                    PlayerPrefs.SetInt("Bots", 2);
                    twotext.text = "Equiped";
                    acknowledgment.text = "Team Bought";
                    Invoke("Acknowledgment", 2);
                    // Saving the flag keeps the purchase across sessions, because Start reads
                    // boughtbot1 again.
                    PlayerPrefs.SetInt("boughtbot1", 1);
                    team1 = true;
                    if (team2 == true)
                    {
                        threetext.text = "Equip";
                    }
                    if (team3 == true)
                    {
                        fivetext.text = "Equip";
                    }
                    imageFree.SetActive(false);
                    image2bots.SetActive(true);
                    image3bots.SetActive(false);
                    image5bots.SetActive(false);
                    // The price is taken from the coins read at this moment. Exactly 100 coins is
                    // enough and leaves 0.
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 100);
                }
                else if (team1 == true)
                {
                    PlayerPrefs.SetInt("Bots", 2);
                    Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
                    imageFree.SetActive(false);
                    image2bots.SetActive(true);
                    image3bots.SetActive(false);
                    image5bots.SetActive(false);
                    twotext.text = "Equiped";
                    PlayerPrefs.SetInt("boughtbot1", 1);
                    if (team2 == true)
                    {
                        threetext.text = "Equip";
                    }
                    if (team3 == true)
                    {
                        fivetext.text = "Equip";
                    }
                    acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
                    Invoke("Acknowledgment", 5);
                }
                else
                {
                    acknowledgment.text = "Not enough Cash ";
                    Invoke("Acknowledgment", 2);
                }

                break;
            case 2:
                // Same pattern as case 1, but the price is 300 and Bots is stored as 3.
                if (PlayerPrefs.GetInt("TotalCoins") >= 300 && team2 == false)
                {
                    PlayerPrefs.SetInt("Bots", 3);
                    acknowledgment.text = "Team Bought ";
                    Invoke("Acknowledgment", 2);
                    PlayerPrefs.SetInt("boughtbot2", 1);
                    team2 = true;
                    if (team1 == true)
                    {
                        twotext.text = "Equip";
                    }
                    if (team3 == true)
                    {
                        fivetext.text = "Equip";
                    }
                    imageFree.SetActive(false);
                    image2bots.SetActive(false);
                    image3bots.SetActive(true);
                    image5bots.SetActive(false);
                    threetext.text = "Equiped";
                    // Example: 450 coins becomes 150 after this deduction.
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 300);
                }
                else if (team2 == true)
                {
                    PlayerPrefs.SetInt("Bots", 3);
                    Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
                    imageFree.SetActive(false);
                    image2bots.SetActive(false);
                    image3bots.SetActive(true);
                    image5bots.SetActive(false);
                    threetext.text = "Equiped";
                    acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
                    Invoke("Acknowledgment", 5);
                    if (team1 == true)
                    {
                        twotext.text = "Equip";
                    }
                    if (team3 == true)
                    {
                        fivetext.text = "Equip";
                    }
                }
                else
                {
                    acknowledgment.text = "Not enough Cash ";
                    Invoke("Acknowledgment", 2);
                }

                break;
            case 3:
                // Same pattern again, with a price of 500 and Bots stored as 5, so the value
                // written is the soldier count, not the button number.
                if (PlayerPrefs.GetInt("TotalCoins") >= 500 && team3 == false)
                {
                    PlayerPrefs.SetInt("Bots", 5);
                    acknowledgment.text = "Team Bought ";
                    Invoke("Acknowledgment", 2);
                    PlayerPrefs.SetInt("boughtbot3", 1);
                    team3 = true;
                    imageFree.SetActive(false);
                    image2bots.SetActive(false);
                    image3bots.SetActive(false);
                    image5bots.SetActive(true);
                    fivetext.text = "Equiped";
                    if (team1 == true)
                    {
                        twotext.text = "Equip";
                    }
                    if (team2 == true)
                    {
                        threetext.text = "Equip";
                    }
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 500);

                }
                else if (team3 == true)
                {
                    PlayerPrefs.SetInt("Bots", 5);
                    Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
                    imageFree.SetActive(false);
                    image2bots.SetActive(false);
                    image3bots.SetActive(false);
                    image5bots.SetActive(true);
                    acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
                    Invoke("Acknowledgment", 5);
                    fivetext.text = "Equiped";
                    if (team1 == true)
                    {
                        twotext.text = "Equip";
                    }
                    if (team2 == true)
                    {
                        threetext.text = "Equip";
                    }
                }
                else
                {
                    acknowledgment.text = "Not enough Cash ";
                    Invoke("Acknowledgment", 2);
                }
                break;

        }
    }
    /// <summary>
    /// Target of the delayed Invoke calls. Pending calls are not cancelled, so one still queued
    /// from an earlier message can clear a newer message before that message's own delay ends.
    /// </summary>
    void Acknowledgment()
    {
        acknowledgment.text = " ";
    }
}
