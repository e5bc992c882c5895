/*
 * Shadows toggle: the label reads ON when the current quality level is above 0, and each click
 * switches between quality levels 0 and 1 and updates the label.
 */
using UnityEngine;
//buttonQualityCS///
public class buttonQualityCS : MonoBehaviour 
{
	public Material[] materials;
	public TextMesh teksti;
	int i;
	public string[] names;
    string konvertoitu;


	void Start()
  {
				konvertoitu = string.Empty + LocalizationManager.Instance.data[(PlayerPrefs.GetInt("Language"))]["SHADOWS"];
		
				konvertoitu = konvertoitu.Replace("\\N", "\n");

        names = QualitySettings.names;
        i = QualitySettings.GetQualityLevel();

        if (i > 0)
        {
            teksti.text = konvertoitu + ": ON";
        }
        else
        {
            teksti.text = konvertoitu + ": OFF";
        }

    }
	
	void Click()
    {
        if (materials.Length > 1)
        {
            GetComponent<Renderer>().material = materials[1];
        }


        Time.timeScale = 1.0f;

        if (GetComponent<AudioSource>())
        {
            GetComponent<AudioSource>().Play();
        }

        if (materials.Length > 0)
        {
            GetComponent<Renderer>().material = materials[0];
        }



        // Example: a starting level of 3 reads ON; one click sets 0 and the next sets 1, so level
        // 3 is not restored.
        if (i < 1)
        {
            i = 1;
            teksti.text = konvertoitu + ": ON";
        }
        else
        {
            i = 0;
            teksti.text = konvertoitu + ": OFF";
        }

        // true also applies expensive changes, such as anti-aliasing, immediately.
        QualitySettings.SetQualityLevel(i, true);

    }
}
