using UnityEngine;
using Xunit;

public class MenuTests : Kohtaus
{
	[Theory]
	[InlineData(0, "CURRENT CREDITS: 250")]
	[InlineData(5, "NYKYISET KREDIITIT: 250")]
	public void CreditsLabelIsInTheChosenLanguage(int kieli, string odotettu)
	{
		PlayerPrefs.SetInt("Language", kieli);
		PlayerPrefs.SetInt("totalMoney", 250);
		CurrentCreditsCS krediitit = Lisaa<CurrentCreditsCS>();
		krediitit.gameObject.SendMessage("Update");
		Assert.Equal(odotettu, krediitit.teksti.text);
	}
}
