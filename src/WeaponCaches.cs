/*
 * Runs a shop screen that sells weapons and health upgrades for coins, with all progress kept in
 * PlayerPrefs. Start labels each item as Free, Purchased or its price from saved flags. UI buttons
 * call Btn_Controller to switch between the weapon and health sections, and Update applies that
 * choice every frame from two static flags. PurchaseWeapons and PurchaseHealths take an index
 * string, check the saved purchase flag and the coin balance, deduct the price, record the
 * purchase and show a message that HideAlert clears a second later. FindButtonClickedName then
 * disables the clicked button so it stops responding.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WeaponCaches : MonoBehaviour
{
    /// <summary>
    /// Panel roots switched on and off by the methods below: the five weapon detail panels, the
    /// main menu, the weapon and health shop sections, and the attachment screen that Back closes.
    /// </summary>
    public GameObject ak47panel, mp5panel, sniperpanel, m4panel, shotgunPanel, gos_Menu, gos_WeaponSystem, gos_HealthSystem, AttachmentSystem;

    public Text buyAlert;
    /// <summary>
    /// Static, so the selected section is shared by every instance and lasts for the whole run of
    /// the application. Btn_Controller writes these flags and Update reads them.
    /// </summary>
    public static bool IsHealth, IsWeapon;
    /// <summary>
    /// Last index parsed by PurchaseWeapons or PurchaseHealths; each call overwrites it.
    /// </summary>
    public int WeaponIndex, HealthIndex;

    /// <summary>
    /// Labels matched by index to the price arrays below. Start reads WeaponPrice[i] for each
    /// WeaponText[i] and HealthPrice[i] for each HealthText[i], so each price array must be at
    /// least as long as its label array.
    /// </summary>
    public Text[] HealthText;
    public Text[] WeaponText;

    /// <summary>
    /// Coin cost per item, read by index. WeaponPrice[0] is never read, because weapon 0 is shown
    /// as Free and its purchase case does nothing.
    /// </summary>
    public int[] WeaponPrice, HealthPrice;


    /// <summary>
    /// Runs once when the component starts and builds every label from saved state. A missing
    /// PlayerPrefs key reads as 0, so items that were never bought show their price.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < WeaponText.Length; i++)
        {
            // Weapon 0 is always labelled Free, whatever its saved flag or price.
            if (i == 0)
            {
                WeaponText[i].text = "Free";
            }
            else if (PlayerPrefs.GetInt("isWeapon" + i + "Purchased") == 1)
            {
                WeaponText[i].text = "Purchased";
            }
            else
            {
                WeaponText[i].text = WeaponPrice[i].ToString();
            }
        }
        // Health items have no free slot, so index 0 is priced like the rest.
        for (int i = 0; i < HealthText.Length; i++)
        {
            if (PlayerPrefs.GetInt("isHealth" + i + "Purchased") == 1)
            {
                HealthText[i].text = "Purchased";
            }
            else
            {
                HealthText[i].text = HealthPrice[i].ToString();
            }
        }
    }

    /// <summary>
    /// Applies the section flags every frame. When neither flag is set, the two sections keep
    /// whatever active state they already have.
    /// </summary>
    void Update()
    {
        // IsHealth is checked first, so if both flags are true this frame shows the health
        // section.
        if (IsHealth)
        {
            gos_WeaponSystem.SetActive(false);
            gos_HealthSystem.SetActive(true);
        }
        else if (IsWeapon)
        {
            gos_WeaponSystem.SetActive(true);
            gos_HealthSystem.SetActive(false);
        }

        // Keeps at most one flag true. If both were true, IsWeapon wins here and IsHealth is
        // cleared, so the next frame switches to the weapon section.
        if (IsWeapon)
        {
            IsHealth = false;
        }
        if (IsHealth)
        {
            IsWeapon = false;
        }
    }

    /// <summary>
    /// Takes a fixed name string from UI buttons; any name other than Health, Weapon or Back does
    /// nothing. Health and Weapon only set the flags, and the visible switch happens in the next
    /// Update.
    /// </summary>
    public void Btn_Controller(string btnName)
    {
        if (btnName == "Health")
        {
            IsHealth = true;
            IsWeapon = false;
        }
        if (btnName == "Weapon")
        {
            IsWeapon = true;
            IsHealth = false;
        }
        // Back changes only the attachment screen and the menu, not the section flags, so the
        // chosen section is kept.
        if (btnName == "Back")
        {
            AttachmentSystem.SetActive(false);
            gos_Menu.SetActive(true);
        }
    }

    /// <summary>
    /// Buys the weapon whose index arrives as a string argument. Items 1 through 16 share one flow:
    /// skip if already bought, refuse with a message if coins are short, and otherwise deduct,
    /// record and lock the button.
    /// </summary>
    public void PurchaseWeapons(string btnWeaponIndex)
    {
        GameObject go;
        // Read first because the clicked button is the current selection. It is null if nothing is
        // selected, and FindButtonClickedName handles that case.
        go = EventSystem.current.currentSelectedGameObject;

        // int.Parse throws a FormatException on text that is not an integer, so the argument must
        // be a number such as "7".
        WeaponIndex = int.Parse(btnWeaponIndex);
        Debug.Log("Weapon Index:" + WeaponIndex);

        // Only 0 to 16 have cases. Any other index matches none, and the call does nothing beyond
        // the log.
        switch (WeaponIndex)
        {
            // Weapon 0 is free, so there is nothing to charge or record.
            case 0:
                break;

            case 1:
                // A weapon that is already bought (flag 1) falls through with no message and no
                // charge.
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    // An equal balance is enough. With 300 coins and a price of 300, the buy
                    // succeeds and leaves 0.
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        // Reads TotalCoins again instead of using the value from the check. For
                        // example, 500 coins and a price of 300 store 200.
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        // Gun always ends up holding the index of the most recently bought weapon.
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        WeaponText[WeaponIndex].text = "Purchased";
                        // Invoke calls HideAlert by name after one second of scaled game time to
                        // clear the message. Both success and failure schedule it.
                        Invoke("HideAlert", 1f);
                        // The clicked button is disabled only on success, so a failed purchase can
                        // be retried.
                        FindButtonClickedName(go);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            // Cases 2 to 16 repeat case 1 with their own index. The order of the Gun and flag
            // writes, and of the button lock and alert timer, differs between cases but gives the
            // same stored result, since Invoke only schedules the call.
            case 2:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        Invoke("HideAlert", 1f);
                        FindButtonClickedName(go);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 4:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 5:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 6:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 7:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 8:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 9:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 10:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 11:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 12:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 13:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 14:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 15:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 16:
                if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("Gun", WeaponIndex);
                        PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                        WeaponText[WeaponIndex].text = "Purchased";
                        FindButtonClickedName(go);
                        Invoke("HideAlert", 1f);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                // Last weapon case. A new weapon index needs its own case here, as well as entries
                // in WeaponPrice and WeaponText.
                break;

        }

    }// Weapon Finish



    /// <summary>
    /// Buys one of three health upgrades by string index and then changes the saved Health value.
    /// It uses the same check, charge and lock steps as PurchaseWeapons, but with HealthPrice,
    /// HealthText and per-item isHealth flags. Indices other than 0 to 2 do nothing.
    /// </summary>
    public void PurchaseHealths(string btnHealthIndex)
    {
        GameObject go;
        go = EventSystem.current.currentSelectedGameObject;

        HealthIndex = int.Parse(btnHealthIndex);
        Debug.Log("Health Index:" + HealthIndex);

        switch (HealthIndex)
        {
            // Unlike weapon 0, health item 0 has a price and is bought like the others.
            case 0:
                if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
                        // Sets Health to exactly 10, replacing any earlier value instead of adding
                        // to it.
                        PlayerPrefs.SetInt("Health", 10);
                        HealthText[HealthIndex].text = "Purchased";
                        Invoke("HideAlert", 1f);
                        FindButtonClickedName(go);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 1:
                if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
                        buyAlert.text = "Buy Successfully!";
                        PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
                        // Adds 30 to the saved Health, where a missing key reads as 0. For
                        // example, after item 0, Health goes from 10 to 40.
                        PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 30);
                        HealthText[HealthIndex].text = "Purchased";
                        Invoke("HideAlert", 1f);
                        FindButtonClickedName(go);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;

            case 2:
                if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
                {
                    if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
                    {
                        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
                        buyAlert.text = "Buy Successfully!";
                        // Adds 50. Bought in the order 0, 1, 2, the total is 90; if item 0 is
                        // bought last instead, Health is reset to 10.
                        PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 50);
                        PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
                        HealthText[HealthIndex].text = "Purchased";
                        Invoke("HideAlert", 1f);
                        FindButtonClickedName(go);
                    }
                    else
                    {
                        buyAlert.text = "Not Enough Cash!";
                        Invoke("HideAlert", 1f);
                    }
                }

                break;


        }
    }// Health Finish

    /// <summary>
    /// Target of the delayed Invoke calls. Several quick purchases schedule several calls, and the
    /// first one to run clears whatever message is showing.
    /// </summary>
    void HideAlert()
    {
        buyAlert.text = string.Empty;
    }

    /// <summary>
    /// Locks the clicked button by turning off its Button component, so it no longer reacts to
    /// clicks while the GameObject stays visible.
    /// </summary>
    void FindButtonClickedName(GameObject go)
    {
        // go is null when the purchase did not come from a selected UI object; in that case only a
        // message is logged.
        if (go != null)
        {
            // Looks the object up again by name instead of using go directly. The name must
            // therefore belong to an active object and be unique in the scene, or a different
            // object, or none, is found.
            GameObject.Find(go.name).GetComponent<Button>().enabled = false;
            Debug.Log("Clicked on : " + go.name);
        }
        else
        {
            Debug.Log("currentSelectedGameObject is null");
        }
    }



    /// <summary>
    /// Each of these opens one weapon detail panel, and the matching Back method below closes it.
    /// They only change visibility and touch no saved data.
    /// </summary>
    public void ak47()
    {
        ak47panel.SetActive(true);
    }
    public void mp5()
    {
        mp5panel.SetActive(true);
    }
    public void m4()
    {
        m4panel.SetActive(true);
    }
    public void sniper()
    {
        sniperpanel.SetActive(true);
    }
    public void shotgun()
    {
        shotgunPanel.SetActive(true);
    }



    /// <summary>
    /// Closes the panel that ak47 opened; the methods below do the same for their own panels.
    /// </summary>
    public void Ak47Back()
    {
        ak47panel.SetActive(false);
    }

    public void mp5Back()
    {
        mp5panel.SetActive(false);
    }
    public void m4Back()
    {
        m4panel.SetActive(false);
    }
    public void sniperBack()
    {
        sniperpanel.SetActive(false);
    }
    public void shotgunBack()
    {
        shotgunPanel.SetActive(false);
    }
}
