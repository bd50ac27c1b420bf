/*
 * Tracks the first-time tutorial step in tuto and stores it in the tuTorial field of the saved
 * JSON. Awake restores the step when a save exists, otherwise tuto keeps its Inspector value. The
 * button handlers advance only from the expected step (0 to 1, 2 to 3, 3 to 4), hide the matching
 * hint and button on Char1, Char3 or Char2, report the step to TrackingForm and save.
 */
using UnityEngine;

public class Tutorial1 : MonoBehaviour
{
    public int tuto;

    private Data myData = new Data();

    private static Tutorial1 _tutorial;
    public static Tutorial1 tutorial
    {
        get
        {
            if (_tutorial == null)
            {
                _tutorial = FindObjectOfType<Tutorial1>();
            }
            return _tutorial;
        }
    }

    void Awake()
    {
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
            tuto = myData.tuTorial;
        }
    }

    //Btn on Char1: step 0 -> 1, the transporter starts walking
    public void BtnTutorial1()
    {
        if (tuto == 0)
        {
            tuto = 1;
            TrackingForm.instance.CompleteTutorial("FTUE", "Tutorial1");
            Char1._ch1.tut1.SetActive(false);
            Char1._ch1.btnTutorial1.gameObject.SetActive(false);
            SaveAllTutorial();
        }
    }

    //Btn on Char3: step 2 -> 3, the table starts baking
    //Btn on Char2: step 3 -> 4, the carrier starts walking
    public void BtnTutorial2()
    {
        if (tuto == 2)
        {
            tuto = 3;
            TrackingForm.instance.CompleteTutorial("FTUE", "Tutorial2");
            Char3._ch3.tut2.SetActive(false);
            Char3._ch3.btnTutorial2.gameObject.SetActive(false);
            SaveAllTutorial();
        }
        else if (tuto == 3)
        {
            tuto = 4;
            TrackingForm.instance.CompleteTutorial("FTUE", "Tutorial3");
            Char2._ch2.tut2.SetActive(false);
            Char2._ch2.btnTutorial2.gameObject.SetActive(false);
            SaveAllTutorial();
        }
    }

    /// <summary>
    /// Sets step 5 from any step, without the checks the buttons make.
    /// </summary>
    public void SaveTutorial4()
    {
        tuto = 5;
        SaveAllTutorial();
    }

    public void SaveAllTutorial()
    {
        // Reloads the stored JSON so every other saved field is written back unchanged; without a
        // save, myData's defaults are stored with the step.
        if (PlayerPrefs.HasKey(SaveData.dataSave.keyJson))
        {
            SaveData.dataSave.jsonData = PlayerPrefs.GetString(SaveData.dataSave.keyJson);
            myData = JsonUtility.FromJson<Data>(SaveData.dataSave.jsonData);
        }
        myData.tuTorial = tuto;
        SaveData.dataSave.jsonData = JsonUtility.ToJson(myData);
        // Only sets the string; it reaches disk on a later PlayerPrefs.Save, such as in
        // SaveData.Save, or when Unity saves preferences on quit.
        PlayerPrefs.SetString(SaveData.dataSave.keyJson, SaveData.dataSave.jsonData);
    }
}
