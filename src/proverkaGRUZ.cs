/*
 * Two shared static ints; per the tests, either one being nonzero blocks Start_Game and Options.
 */
using UnityEngine;

public class proverkaGRUZ : MonoBehaviour {
	public static int SEASON_OPEN;
	public static int MONEY_ADD;
}
