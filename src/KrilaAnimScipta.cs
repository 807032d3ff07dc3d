/*
 * Animates a sprite by looping the frames found in a Resources folder. The folder defaults to a
 * per-character path picked by ButtonManager.redBrojLika the first time the object is enabled.
 * ChangeWings replaces the folder and restarts the one running loop.
 */
using System.Collections;
using UnityEngine;

public class KrilaAnimScipta : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnEnable()
	{
		// The default is applied only while pathTo is empty, so a folder set earlier through
		// ChangeWings survives disabling and re-enabling.
		if (this.pathTo == string.Empty)
		{
			if (ButtonManager.redBrojLika == 0)
			{
				this.pathTo = "Odeca/Dinah/Cipele/1";
			}
			else if (ButtonManager.redBrojLika == 1)
			{
				this.pathTo = "Odeca/Aria/Cipele/1";
			}
			else if (ButtonManager.redBrojLika == 2)
			{
				this.pathTo = "Odeca/Philip/Cipele/1";
			}
			else if (ButtonManager.redBrojLika == 3)
			{
				this.pathTo = "Odeca/Character4/Cipele/1";
			}
		}
		this.ChangeWings(this.pathTo);
	}

	public void ChangeWings(string path)
	{
		this.pathTo = path;
		// The coroutine is started and stopped by its string name. StopCoroutine with a string
		// stops only coroutines started by name, so restarting never leaves two loops running.
		this.StopCoroutine("WingAnimation");
		this.StartCoroutine("WingAnimation");
	}

	private IEnumerator WingAnimation()
	{
		// The folder must hold at least three sprites, because the loop uses indices 0 to 2. The
		// frames play 0, 1, 2, 1 at 0.1 seconds each, so each loop takes 0.4 seconds.
		Sprite[] wings = Resources.LoadAll<Sprite>(this.pathTo);
		yield return new WaitForSeconds(0.1f);
		while (this.gameObject.activeSelf)
		{
			this.gameObject.GetComponent<SpriteRenderer>().sprite = wings[0];
			yield return new WaitForSeconds(0.1f);
			this.gameObject.GetComponent<SpriteRenderer>().sprite = wings[1];
			yield return new WaitForSeconds(0.1f);
			this.gameObject.GetComponent<SpriteRenderer>().sprite = wings[2];
			yield return new WaitForSeconds(0.1f);
			this.gameObject.GetComponent<SpriteRenderer>().sprite = wings[1];
			yield return new WaitForSeconds(0.1f);
		}
	}

	private string pathTo = string.Empty;
}
