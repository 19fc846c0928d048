/*
 * Turns quick touch gestures into one of four direction flags held in static fields, so any script
 * can read them. A touch counts as a swipe if it ends less than 0.5 seconds after it began and
 * more than 50 pixels from where it started. Within this class, the flags are cleared only when a
 * touch is cancelled.
 */
using UnityEngine;

public class SwipeScripts : MonoBehaviour
{
	
	private Vector2 fingerStartPos = Vector2.zero;
	
	private bool isSwipe = false;
	private float minSwipeDist = 50.0f;
	private float maxSwipeTime = 0.5f;

	public static bool isPlayerSwipeRight;
	public  static bool isPlayerSwipeLeft;
	public  static bool isPlayerSwipeUp;
	public  static bool isPlayerSwipeDown;
	float fingerStartTime;

	private void resetSwipe(){
		isPlayerSwipeRight = false;
		isPlayerSwipeLeft = false;
		isPlayerSwipeUp = false;
		isPlayerSwipeDown = false;
	}
	void Update ()
	{
		if (Input.touchCount > 0)
		{
			// All touches share one start time and position, so each new Began overwrites them.
			foreach (Touch touch in Input.touches)
			{
				switch (touch.phase)
				{	
				case TouchPhase.Began:
					
					isSwipe = true;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					break;
					
				case TouchPhase.Canceled:
					
					isSwipe = false;
					resetSwipe();
					break;
					
				case TouchPhase.Ended:
					
					float gestureTime = Time.time - fingerStartTime;
					float gestureDist = (touch.position - fingerStartPos).magnitude;
					
					if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
					{
						Vector2 direction = touch.position - fingerStartPos;
						Vector2 swipeType = Vector2.zero;
						
						// The larger axis wins; for example, direction (80, -30) gives 80 > 30, so
						// it counts as a right swipe.
						if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
						{

							swipeType = Vector2.right * Mathf.Sign(direction.x);
						}
						else
						{

							swipeType = Vector2.up * Mathf.Sign(direction.y);
						}
						
						// Only one axis of swipeType is ever nonzero, so each swipe sets at most
						// one flag.
						if (swipeType.x != 0.0f)
						{
							if (swipeType.x > 0.0f)
							{
								 isPlayerSwipeRight=true;
						
							}
							else 
							{
								isPlayerSwipeLeft = true;
							}
						}
						
						if (swipeType.y != 0.0f)
						{
							if (swipeType.y > 0.0f)
							{
								 isPlayerSwipeUp=true;
							}
							else 
							{
								isPlayerSwipeDown = true;
								
								
							}
						}
					}
					
					break;
				}
			}
		}
	}
}
