using UnityEngine;
using GooglePlayGames;

namespace Seldetec {
public class AchievementHaistelija : MonoBehaviour
{


    private string SECRET_ACHIEVEMENT_ID;
    private string[] ACHIEVEMENTS_IDS;
    private string[] nimet;
    int laskuri=0;
    int laskuriOffline=0;

	void Start () {
        SECRET_ACHIEVEMENT_ID = "GPGS_ID_TQ"; //SeldetecPremium
        nimet = new string[43];

        ACHIEVEMENTS_IDS = new string[43];
    
        ACHIEVEMENTS_IDS[0] = "GPGS_ID_UQ";
        ACHIEVEMENTS_IDS[1] = "GPGS_ID_UA";
        ACHIEVEMENTS_IDS[2] = "GPGS_ID_Tw";
        ACHIEVEMENTS_IDS[3] = "GPGS_ID_Tg";
        ACHIEVEMENTS_IDS[4] = "GPGS_ID_Ig";
        ACHIEVEMENTS_IDS[5] = "GPGS_ID_Iw";
        ACHIEVEMENTS_IDS[6] = "GPGS_ID_JA";
        ACHIEVEMENTS_IDS[7] = "GPGS_ID_JQ";
        ACHIEVEMENTS_IDS[8] = "GPGS_ID_Jg";
        ACHIEVEMENTS_IDS[9] = "GPGS_ID_Jw";
        ACHIEVEMENTS_IDS[10] = "GPGS_ID_KA";
        ACHIEVEMENTS_IDS[11] = "GPGS_ID_KQ";
        ACHIEVEMENTS_IDS[12] = "GPGS_ID_Kg";
        ACHIEVEMENTS_IDS[13] = "GPGS_ID_Kw";
        ACHIEVEMENTS_IDS[14] = "GPGS_ID_LA";
        ACHIEVEMENTS_IDS[15] = "GPGS_ID_LQ";
        ACHIEVEMENTS_IDS[16] = "GPGS_ID_Lg";
        ACHIEVEMENTS_IDS[17] = "GPGS_ID_Lw";
        ACHIEVEMENTS_IDS[18] = "GPGS_ID_MA";
        ACHIEVEMENTS_IDS[19] = "GPGS_ID_MQ";
        ACHIEVEMENTS_IDS[20] = "GPGS_ID_Mg";
        ACHIEVEMENTS_IDS[21] = "GPGS_ID_Mw";
        ACHIEVEMENTS_IDS[22] = "GPGS_ID_NA";
        ACHIEVEMENTS_IDS[23] = "GPGS_ID_NQ";
        ACHIEVEMENTS_IDS[24] = "GPGS_ID_Ng";
        ACHIEVEMENTS_IDS[25] = "GPGS_ID_Mw";
        ACHIEVEMENTS_IDS[26] = "GPGS_ID_NA";
        ACHIEVEMENTS_IDS[27] = "GPGS_ID_NQ";
        ACHIEVEMENTS_IDS[28] = "GPGS_ID_Ng";
        ACHIEVEMENTS_IDS[29] = "GPGS_ID_SA";
        ACHIEVEMENTS_IDS[30] = "GPGS_ID_SQ";
        ACHIEVEMENTS_IDS[31] = "GPGS_ID_Sg";
        ACHIEVEMENTS_IDS[32] = "GPGS_ID_Sw";
        ACHIEVEMENTS_IDS[33] = "GPGS_ID_VA";
        ACHIEVEMENTS_IDS[34] = "GPGS_ID_Uw";
        ACHIEVEMENTS_IDS[35] = "GPGS_ID_Vw";
        ACHIEVEMENTS_IDS[36] = "GPGS_ID_Vg";
        ACHIEVEMENTS_IDS[37] = "GPGS_ID_YQ";
        ACHIEVEMENTS_IDS[38] = "GPGS_ID_Yg";
        ACHIEVEMENTS_IDS[39] = "GPGS_ID_Yw";
        ACHIEVEMENTS_IDS[40] = "GPGS_ID_aA";
        ACHIEVEMENTS_IDS[41] = "GPGS_ID_Zg";
        ACHIEVEMENTS_IDS[42] = "GPGS_ID_Zw";
        
        nimet[0] = "MUSCLE";
        nimet[1] = "HEARSE";
        nimet[2] = "GROOVEBUS";
        nimet[3] = "RICKSHAW";
        nimet[4] = "VAN";
        nimet[5] = "WAGON";
        nimet[6] = "RV";
        nimet[7] = "SEDAN";
        nimet[8] = "RALLY";
        nimet[9] = "PICKUP";
        nimet[10] = "DUMMY";
        nimet[11] = "TRUCK";
        nimet[12] = "BUS";
        nimet[13] = "TROLLEY";
        nimet[14] = "CLASSIC";
        nimet[15] = "PLANE";
        nimet[16] = "BULLDOZER";
        nimet[17] = "MONSTER";
        nimet[18] = "POLICE";
        nimet[19] = "RGBE";
        nimet[20] = "TURBO_D";
        nimet[21] = "suburbia";
        nimet[22] = "cemetery";
        nimet[23] = "highway";
        nimet[24] = "square";
        nimet[25] = "oldtown";
        nimet[26] = "desert";
        nimet[27] = "arena";
        nimet[28] = "airport";
        nimet[29] = "SUPER";
        nimet[30] = "beach";
        nimet[31] = "ICE CLEANER";
        nimet[32] = "hockey";
        nimet[33] = "SCRAP";
        nimet[34] = "finland";
        nimet[35] = "HEAVY VAN";
        nimet[36] = "trailerpark";
        nimet[37] = "COUPE";
        nimet[38] = "BIG RIG";
        nimet[39] = "MEGA";
        nimet[40] = "SUV";
        nimet[41] = "launchsite";
        nimet[42] = "moon";
	
        #if UNITY_ANDROID
        if(PlayerPrefs.GetInt("Registered")>0){
            AchievementStatus();
        }
        #endif
    AchievementStatusOffline();
	}
    
    void AchievementStatusOffline()
    {
        Debug.Log("AchievementStatusOffline..");
        laskuriOffline = 0;
        for (int i = 0; i < ACHIEVEMENTS_IDS.Length-1; i++)
        {
            if (PlayerPrefs.GetInt(nimet[i]+"Purchased")>0)
            {         
                laskuriOffline++;
            }
        }
        Debug.Log("laskuriOffline: " + laskuriOffline);
        if (laskuri>=7 || laskuriOffline >=7)
        {
            PlayerPrefs.SetInt("TRUCKPurchased",1);
        }else{
            PlayerPrefs.SetInt("TRUCKPurchased",0);
        }
        if (laskuri>=10 || laskuriOffline >=10)
        {
            PlayerPrefs.SetInt("PLANEPurchased",1);
        }else{
             PlayerPrefs.SetInt("PLANEPurchased",0);
        }
        if (laskuri>=15 || laskuriOffline >=15)
        {
            PlayerPrefs.SetInt("DUMMYPurchased",1);
        }else{
             PlayerPrefs.SetInt("DUMMYPurchased",0);
        }
        
    }

    void SecretAchievementStatus()
    {
        bool ach = GooglePlayManager.Instance.CheckAchievement(SECRET_ACHIEVEMENT_ID);
        if (ach)
        {          
             PlayerPrefs.SetInt("SeldetecPremium",1);
        }
    }

    void AchievementStatus()
    {
        laskuri=0;
        SecretAchievementStatus();
        for (int i = 0; i < ACHIEVEMENTS_IDS.Length-1; i++)
        {
            bool ach = GooglePlayManager.Instance.CheckAchievement(ACHIEVEMENTS_IDS[i]);
            
            if (ach)
            {         
                laskuri++;
                PlayerPrefs.SetInt(nimet[i]+"Purchased",1);
            }
        }
        if (laskuri>=7 || laskuriOffline >=7)
        {
            PlayerPrefs.SetInt("TRUCKPurchased",1);
        }else{
            PlayerPrefs.SetInt("TRUCKPurchased",0);
        }
        if (laskuri>=10 || laskuriOffline >=10)
        {
            PlayerPrefs.SetInt("PLANEPurchased",1);
        }else{
             PlayerPrefs.SetInt("PLANEPurchased",0);
        }
        if (laskuri>=15 || laskuriOffline >=15)
        {
            PlayerPrefs.SetInt("DUMMYPurchased",1);
        }else{
             PlayerPrefs.SetInt("DUMMYPurchased",0);
        }
    }
	
	
}
}
