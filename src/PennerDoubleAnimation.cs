/*
 * Computes linear interpolation from begin toward begin plus change.
 */
using UnityEngine;


public class  PennerDoubleAnimation
{
    public static double  Linear ( double time ,   double begin ,   double change ,   double duration )
	{
		// For example, time 1, begin 0, change 10 and duration 4 give 2.5; a duration of 0 gives
		// infinity or NaN.
		return change * time / duration + begin;
	}
}
