/*
 * Holds fixed string constants and two lookup methods that turn names into Play Games ID strings.
 * GpReportScoreHelper2 reads the leaderboard constants directly and passes them to
 * SubmitScoreById. ConvertToID maps a "<board>_time" key, the same form that helper builds for
 * PlayerPrefs, onto one of those constants, and GetAchievementID maps an "achievement_..." name
 * onto an achievement ID string. Both methods are chains of string equality checks with no shared
 * state, so they can be called in any order, and a name they do not know yields String.Empty
 * rather than an exception.
 */
using System;

namespace Seldetec
{
	/// <summary>
	/// Everything here is const or static and holds no state; const values are compiled into the
	/// code that reads them, so changing one takes effect only after that code is recompiled.
	/// </summary>
	public static class Strings
	{
		//constant strings

		//leaderboards
		public const string mall = "YOUR_LEADERBOARD_ID_MALL",
		                    suburbia = "YOUR_LEADERBOARD_ID_SUBURBIA",
		                    cemetery = "YOUR_LEADERBOARD_ID_CEMETERY",
		                    highway = "YOUR_LEADERBOARD_ID_HIGHWAY",
		                    square = "YOUR_LEADERBOARD_ID_SQUARE",
		                    oldtown = "YOUR_LEADERBOARD_ID_OLDTOWN",
		                    desert = "YOUR_LEADERBOARD_ID_DESERT",
							arena = "YOUR_LEADERBOARD_ID_ARENA",
		                    airport = "YOUR_LEADERBOARD_ID_AIRPORT",
							fastestlap = "YOUR_LEADERBOARD_ID_FASTESTLAP",
							mostlaps = "YOUR_LEADERBOARD_ID_MOSTLAPS",
							beach  = "YOUR_LEADERBOARD_ID_BEACH",
					        hockey = "YOUR_LEADERBOARD_ID_HOCKEY",
					        finland = "YOUR_LEADERBOARD_ID_FINLAND",
		                    trailerpark = "YOUR_LEADERBOARD_ID_TRAILERPARK",
		                    launchsite = "YOUR_LEADERBOARD_ID_LAUNCHSITE",
		                    moon = "YOUR_LEADERBOARD_ID_MOON",
		                    global = "YOUR_LEADERBOARD_ID_GLOBAL",
						//achievements
						achievement_mall = "YOUR_LEADERBOARD_ID_GLOBAL";

		//convert board name to board id
		public static string ConvertToID (string boardName)
		{
			
			// Starts as String.Empty, so an unknown key, a key without the "_time" suffix such as
			// "mall", or a null boardName returns an empty string; comparing null with == is
			// simply false and throws nothing.
			string id = String.Empty;

			// Each check is a separate if, not else-if, so all 18 comparisons run on every call.
			// The keys are distinct, so at most one matches and order does not matter; if a
			// duplicate key were added, the last matching assignment would stand. Matching is
			// exact and case-sensitive, so "Mall_time" returns empty.
			if (boardName == "mall_time") 
			{
				id = mall;
			}
			if (boardName == "suburbia_time") 
			{
				id = suburbia;
			}
			if (boardName == "cemetery_time") 
			{
				id = cemetery;
			}
			if (boardName == "highway_time") 
			{
				id = highway;
			}
			if (boardName == "square_time") 
			{
				id = square;
			}
			if (boardName == "oldtown_time") 
			{
				id = oldtown;
			}
			if (boardName == "desert_time") 
			{
				id = desert;
			}
			if (boardName == "arena_time") 
			{
				id = arena;
			}
			if (boardName == "airport_time") 
			{
				id = airport;
			}
			// GpReportScoreHelper2 has no branch for fastestlap, mostlaps, launchsite or moon;
			// those four keys are handled here but not there.
			if (boardName == "fastestlap_time") 
			{
				id = fastestlap;
			}
			if (boardName == "mostlaps_time") 
			{
				id = mostlaps;
			}
			if (boardName == "beach_time") 
			{
				id = beach;
			}
			if (boardName == "hockey_time") 
			{
				id = hockey;
			}
			if (boardName == "finland_time") 
			{
				id = finland;
			}
			if (boardName == "trailerpark_time") 
			{
				id = trailerpark;
			}
			if (boardName == "launchsite_time") 
			{
				id = launchsite;
			}
			if (boardName == "moon_time") 
			{
				id = moon;
			}
			// Example: ConvertToID("global_time") fails the 17 earlier checks, sets id to global
			// here and returns it; ConvertToID("global") matches nothing and returns String.Empty.
			if (boardName == "global_time") 
			{
				id = global;
			}

			// The result is either one of the leaderboard constants above or String.Empty, so a
			// caller can test for an empty string to detect an unknown key.
			return id;
		}	

		//convert achievement acievementName to acievement id
		public static string GetAchievementID (string achievementName)
		{
			
			// Same pattern as ConvertToID: it starts empty, so an unknown, misspelled or null name
			// returns String.Empty, and all 84 separate if checks run on every call.
			string achievementId = String.Empty;

			// IDs are written inline here rather than as named constants, so adding an achievement
			// needs only a new branch in this method; the achievement_mall constant above is not
			// read by this method.
			if (achievementName == "achievement_officer_down") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_OFFICER_DOWN";
			}
			// Mall, suburbia, cemetery, highway and square each have noob, pro and survivalist
			// names in this block. Oldtown, desert, arena and airport get the same three tiers
			// near the end, while beach, hockey, finland and trailerpark have only a noob entry.
			if (achievementName == "achievement_mall_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_MALL_NOOB";
			}
			if (achievementName == "achievement_suburbia_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SUBURBIA_NOOB";
			}
			if (achievementName == "achievement_cemetery_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_CEMETERY_NOOB";
			}
			if (achievementName == "achievement_highway_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HIGHWAY_NOOB";
			}
			if (achievementName == "achievement_square_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SQUARE_NOOB";
			}
			if (achievementName == "achievement_mall_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_MALL_PRO";
			}
			if (achievementName == "achievement_suburbia_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SUBURBIA_PRO";
			}
			if (achievementName == "achievement_cemetery_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_CEMETERY_PRO";
			}
			if (achievementName == "achievement_highway_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HIGHWAY_PRO";
			}
			if (achievementName == "achievement_square_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SQUARE_PRO";
			}
			if (achievementName == "achievement_mall_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_MALL_SURVIVALIST";
			}
			if (achievementName == "achievement_suburbia_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SUBURBIA_SURVIVALIST";
			}
			if (achievementName == "achievement_cemetery_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_CEMETERY_SURVIVALIST";
			}
			if (achievementName == "achievement_highway_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HIGHWAY_SURVIVALIST";
			}
			if (achievementName == "achievement_square_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SQUARE_SURVIVALIST";
			}
			// The zombie_splasher names differ only in their numeric suffix; matching is exact, so
			// "achievement_zombie_splasher_100" never matches the 1000 or 10000 entries even
			// though it is a prefix of both.
			if (achievementName == "achievement_zombie_splasher_100") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ZOMBIE_SPLASHER_100";
			}
			if (achievementName == "achievement_zombie_splasher_1000") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ZOMBIE_SPLASHER_1000";
			}
			if (achievementName == "achievement_zombie_splasher_10000") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ZOMBIE_SPLASHER_10000";
			}
			if (achievementName == "achievement_never_forget") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_NEVER_FORGET";
			}
			if (achievementName == "achievement_6__1") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_6__1";
			}
			// This is a different key from the "achievement_zombie_splasher_10000" check three
			// entries earlier: the extra underscore makes it a separate name with its own ID, so
			// both spellings resolve.
			if (achievementName == "achievement_zombie_splasher_10_000") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ZOMBIE_SPLASHER_10_000";
			}
			// As in the entries above, the ID repeats the part of the name after "achievement_" in
			// upper case; for example, "achievement_big_rig" yields "YOUR_ACHIEVEMENT_ID_BIG_RIG".
			if (achievementName == "achievement_muscle") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_MUSCLE";
			}
			if (achievementName == "achievement_hearse") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HEARSE";
			}
			if (achievementName == "achievement_groovebus") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_GROOVEBUS";
			}
			if (achievementName == "achievement_rickshaw") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_RICKSHAW";
			}
			if (achievementName == "achievement_van") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_VAN";
			}
			if (achievementName == "achievement_wagon") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_WAGON";
			}
			if (achievementName == "achievement_rv") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_RV";
			}
			if (achievementName == "achievement_sedan") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SEDAN";
			}
			if (achievementName == "achievement_rally") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_RALLY";
			}
			if (achievementName == "achievement_pickup") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_PICKUP";
			}
			if (achievementName == "achievement_dummy") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_DUMMY";
			}
			if (achievementName == "achievement_truck") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_TRUCK";
			}
			if (achievementName == "achievement_bus") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_BUS";
			}
			if (achievementName == "achievement_trolley") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_TROLLEY";
			}
			if (achievementName == "achievement_classic") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_CLASSIC";
			}
			if (achievementName == "achievement_plane") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_PLANE";
			}
			if (achievementName == "achievement_bulldozer") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_BULLDOZER";
			}
			if (achievementName == "achievement_monster") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_MONSTER";
			}
			if (achievementName == "achievement_police") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_POLICE";
			}
			if (achievementName == "achievement_rgbe") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_RGBE";
			}
			if (achievementName == "achievement_turbo_d") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_TURBO_D";
			}
			if (achievementName == "achievement_super") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SUPER";
			}
			if (achievementName == "achievement_ice_cleaner") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ICE_CLEANER";
			}
			if (achievementName == "achievement_scrap") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SCRAP";
			}
			if (achievementName == "achievement_heavy_van") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HEAVY_VAN";
			}
			if (achievementName == "achievement_coupe") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_COUPE";
			}
			if (achievementName == "achievement_big_rig") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_BIG_RIG";
			}
			if (achievementName == "achievement_mega") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_MEGA";
			}
			if (achievementName == "achievement_suv") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SUV";
			}
			// Plain per-location names start here and run through moon. There is no plain
			// "achievement_mall" entry, so that name returns String.Empty.
			if (achievementName == "achievement_suburbia") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SUBURBIA";
			}
			if (achievementName == "achievement_cemetery") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_CEMETERY";
			}
			if (achievementName == "achievement_highway") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HIGHWAY";
			}
			if (achievementName == "achievement_square") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_SQUARE";
			}
			if (achievementName == "achievement_oldtown") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_OLDTOWN";
			}
			if (achievementName == "achievement_desert") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_DESERT";
			}
			if (achievementName == "achievement_arena") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ARENA";
			}
			if (achievementName == "achievement_airport") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_AIRPORT";
			}
			if (achievementName == "achievement_beach") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_BEACH";
			}
			if (achievementName == "achievement_hockey") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HOCKEY";
			}
			if (achievementName == "achievement_finland") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_FINLAND";
			}
			if (achievementName == "achievement_trailerpark") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_TRAILERPARK";
			}
			if (achievementName == "achievement_launchsite") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_LAUNCHSITE";
			}
			if (achievementName == "achievement_moon") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_MOON";
			}
			// These two sit between the location block and the later tier blocks; because every
			// check is independent, their position has no effect on the result.
			if (achievementName == "achievement_blue_collar_hero") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_BLUE_COLLAR_HERO";
			}
			if (achievementName == "achievement_cleptomaniac") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_CLEPTOMANIAC";
			}
			// This is the second set of tiered names, covering oldtown, desert, arena and airport
			// through noob, pro and survivalist, in that order.
			if (achievementName == "achievement_oldtown_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_OLDTOWN_NOOB";
			}
			if (achievementName == "achievement_desert_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_DESERT_NOOB";
			}
			if (achievementName == "achievement_arena_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ARENA_NOOB";
			}
			if (achievementName == "achievement_airport_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_AIRPORT_NOOB";
			}
			if (achievementName == "achievement_oldtown_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_OLDTOWN_PRO";
			}
			if (achievementName == "achievement_desert_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_DESERT_PRO";
			}
			if (achievementName == "achievement_arena_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ARENA_PRO";
			}
			if (achievementName == "achievement_airport_pro") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_AIRPORT_PRO";
			}
			if (achievementName == "achievement_oldtown_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_OLDTOWN_SURVIVALIST";
			}
			if (achievementName == "achievement_desert_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_DESERT_SURVIVALIST";
			}
			if (achievementName == "achievement_arena_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_ARENA_SURVIVALIST";
			}
			if (achievementName == "achievement_airport_survivalist") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_AIRPORT_SURVIVALIST";
			}
			if (achievementName == "achievement_cheers") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_CHEERS";
			}
			// This is the last block, with the noob tier only for these four locations; their pro
			// or survivalist names fall through to the empty string.
			if (achievementName == "achievement_beach_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_BEACH_NOOB";
			}
			if (achievementName == "achievement_hockey_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_HOCKEY_NOOB";
			}
			if (achievementName == "achievement_finland_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_FINLAND_NOOB";
			}
			if (achievementName == "achievement_trailerpark_noob") 
			{
				achievementId = "YOUR_ACHIEVEMENT_ID_TRAILERPARK_NOOB";
			}
			
			// Example: GetAchievementID("achievement_rv") sets the ID at the rv check, the
			// remaining checks all fail, and that value is returned;
			// GetAchievementID("achievement_RV") returns String.Empty.
			return achievementId;
		}

	}
}
