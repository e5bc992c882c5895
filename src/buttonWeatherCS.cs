/*
 * Switches the weather-changes setting between 1 and 0 in PlayerPrefs and shows it as a localized
 * ON or OFF label; Start reads the saved value and Click flips it.
 */
using UnityEngine;

public class buttonWeatherCS : MonoBehaviour { 
    public Material[] materials;
    public TextMesh teksti;
    private int i=0;
    private string konvertoitu="";

    void Start(){
        //konverttaa language-keyn takaisin tekstiksi ja hakee senkerran lokalisoidun kääntämisen siitä, esim "ENGLISH" tai "SUOMI"
        konvertoitu=""+LocalizationManager.Instance.data[PlayerPrefs.GetInt("Language")]["WEATHER"];
        i=PlayerPrefs.GetInt("WeatherChanges");
        if(i>0){
            teksti.text = konvertoitu+": " + "ON";
        }else{
            teksti.text = konvertoitu+": " + "OFF";
        }
    }

    void Click(){
        // materials[1] is set and then replaced by materials[0] within this same call, so when
        // materials exist, materials[0] is the one left showing.
        if(materials.Length>1){
            GetComponent<Renderer>().material = materials[1];
        }  
        Time.timeScale = 1;
        if (GetComponent<AudioSource>()==true){ 
            GetComponent<AudioSource>().Play();
        }
        if(materials.Length>0){
            GetComponent<Renderer>().material = materials[0];
        }

        // Any saved value above 0 counts as ON, so a stored 2 flips to 0.
        if(i<1){  //jos sää 0, eli vaihto pois
            i = 1;
            teksti.text = konvertoitu+": " + "ON";
            PlayerPrefs.SetInt("WeatherChanges",i);
        }else{
            i = 0;
            teksti.text = konvertoitu+": " + "OFF";
            PlayerPrefs.SetInt("WeatherChanges",i);
        }
    }
}
