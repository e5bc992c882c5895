using UnityEngine;

namespace Seldetec
{
	public static class Buy
	{

		/// <summary>
		/// The name is passed through as given. It is not mapped through Strings.GetAchievementID.
		/// </summary>
		public static void Product(string ProductName){
			
			GooglePlayManager.Instance.UnlockAchievementByName(ProductName);
		
		}
		
	}
}
