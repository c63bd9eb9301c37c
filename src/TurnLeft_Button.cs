/*
 * Widget subclass whose only added member is a public RaceUI_NGUI reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnLeft_Button : AbstractWidget
{
	public RaceUI_NGUI gui;
}
