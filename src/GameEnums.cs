/// <summary>
/// PlayerPrefs keys. Money, Score and LevelsUnlocked are the keys that other scripts also write by
/// hand ("PLAYERMONEY", "CT_TOTALSCORE", "LEVELNO"); the no-ads and truck flags are saved as the
/// strings "true" or "false".
/// </summary>
public static class GameEnums
{
	public const string Money = "PLAYERMONEY";
	public const string Score = "CT_TOTALSCORE";
	public const string LevelsUnlocked = "LEVELNO";
	public const string NoAdsDone = "NOADSDONE";
	public const string Truck1unlocked = "TRUCK1UNLOCKED";
	public const string Truck2unlocked = "TRUCK2UNLOCKED";
	public const string Truck3unlocked = "TRUCK3UNLOCKED";
	public const string Truck4unlocked = "TRUCK4UNLOCKED";
	public const string Truck5unlocked = "TRUCK5UNLOCKED";
}
