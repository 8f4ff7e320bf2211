/*
 * Forwards two UI calls as broadcasts: secondCanvas sends HomePage and homeCanvas sends Show.
 */
using UnityEngine;

public class EventController : MonoBehaviour
{
	public event EventStateChange OnSwitchSecCanvas;
	public event EventStateChange OnSwitchHomeCanvas;


	public void secondCanvas()
	{
        EventManager.Send (PCBrowserEventType.HomePage);
	}
	public void homeCanvas()
	{
		EventManager.Send(PCBrowserEventType.Show);
	}
}
