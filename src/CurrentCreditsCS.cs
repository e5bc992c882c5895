/*
 * Shows the saved credit total after its localized label on a TextMesh every frame; on start the
 * label is looked up and any total above 999999999 is cut down to it.
 */
using UnityEngine;

public class CurrentCreditsCS : MonoBehaviour {
    
    public TextMesh teksti;
    private int maxMoney = 999999999;
    public string prefix = "CURRENT CREDITS";
    
    string kaannos = "CURRENT CREDITS";

    void Start () {
        kaannos = "" + LocalizationManager.Instance.data[PlayerPrefs.GetInt("Language")][prefix];
        if (PlayerPrefs.GetInt("totalMoney")>maxMoney){PlayerPrefs.SetInt("totalMoney",maxMoney);}   //max capping money
    }

    void Update () {
        teksti.text = kaannos + ": " + PlayerPrefs.GetInt("totalMoney");
    }
}
