using UnityEngine;
using GooglePlayGames;

namespace Seldetec
{
	public static class Buy
	{

		/// <summary>
		/// The name is passed through as given. UnlockAchievementByName maps it through Strings.GetAchievementID.
		/// </summary>
		public static void Product(string ProductName){
			
			GooglePlayManager.Instance.UnlockAchievementByName(ProductName);
		
		}
		
	}
}
