using UnityEngine;


/// <summary>
/// These four values match the four swipe directions that SwipeScripts reports.
/// </summary>
public enum PLAYERSTATE
{
	UP,DOWN,LEFT,RIGHT
}
