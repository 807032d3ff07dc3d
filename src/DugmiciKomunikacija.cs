using UnityEngine;

/// <summary>
/// Receives ButtonClick("scene***button") for each button click and hands the event on to the analytics
/// service through Binder, which forwards it only on the phone.
/// </summary>
public class DugmiciKomunikacija : MonoBehaviour
{
	public void ButtonClick(string dogadjaj)
	{
		Binder.FlurrySingle(dogadjaj);
	}
}
