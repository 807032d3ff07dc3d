/*
 * Lets the user drag, pinch-scale and twist-rotate the current character with touches. OnEnable
 * picks the target Transform and the collider name a touch must hit, using
 * ButtonManager.redBrojLika and, when isMakeUp is 2, the photo variant. Update records the
 * starting state when touches begin and applies changes relative to that state each frame.
 * Everything resets once no finger is down.
 */
using UnityEngine;

public class PomerajLika : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnEnable()
	{
		if (ButtonManager.redBrojLika == 0 && ButtonManager.isMakeUp != 2)
		{
			this.character = this.scena1;
			this.characterCollider = "Scena1";
		}
		else if (ButtonManager.redBrojLika == 1 && ButtonManager.isMakeUp != 2)
		{
			this.character = this.scena2;
			this.characterCollider = "Scena2";
		}
		else if (ButtonManager.redBrojLika == 2 && ButtonManager.isMakeUp != 2)
		{
			this.character = this.scena3;
			this.characterCollider = "Scena3";
		}
		else if (ButtonManager.redBrojLika == 3 && ButtonManager.isMakeUp != 2)
		{
			this.character = this.scena4;
			this.characterCollider = "Scena4";
		}
		// This block runs after the first chain and wins when isMakeUp is 2. If redBrojLika is
		// outside 0 to 3, character keeps its earlier value.
		if (ButtonManager.isMakeUp == 2)
		{
			if (ButtonManager.redBrojLika == 0)
			{
				this.character = this.scena1Photo;
				this.characterCollider = "Scena1_photo";
			}
			else if (ButtonManager.redBrojLika == 1)
			{
				this.character = this.scena2Photo;
				this.characterCollider = "Scena2_photo";
			}
			else if (ButtonManager.redBrojLika == 2)
			{
				this.character = this.scena3Photo;
				this.characterCollider = "Scena3_photo";
			}
			else if (ButtonManager.redBrojLika == 3)
			{
				this.character = this.scena4Photo;
				this.characterCollider = "Scena4_photo";
			}
		}
		Debug.Log("Character****" + this.characterCollider);
	}

	private void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				if (i == 0)
				{
					// The hit test for the first finger uses Input.mousePosition, and its result
					// in rez also gates the second finger below.
					this.rez = this.RaycastFunct(Input.mousePosition);
					if (this.rez == this.characterCollider)
					{
						this.test.text = "PrviDole";
						this.PozicijaPrviTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
						this.PocetnaPozicijaLika = this.character.position;
						this.PocetniScale = this.character.localScale.x;
						this.JedanDole = true;
					}
				}
				else if (i == 1 && this.rez == this.characterCollider)
				{
					this.test.text = "DrugiDole";
					this.PozicijaDrugiTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(1).position);
					// The starting angle is measured from where finger 0 first touched, not from
					// where it is now.
					this.pocetnaDuzina = this.PozicijaDrugiTouch.x - this.PozicijaPrviTouch.x;
					this.pocetnaVisina = this.PozicijaDrugiTouch.y - this.PozicijaPrviTouch.y;
					this.PocetniUgao = Mathf.Atan2(this.pocetnaVisina, this.pocetnaDuzina) * 180f / Mathf.PI;
					this.PocetnoRastojanje = Vector3.Distance(this.PozicijaPrviTouch, this.PozicijaDrugiTouch);
					this.PocetniScale = this.character.localScale.x;
					this.PocetnaRotacija = this.character.rotation.eulerAngles.z;
					this.JedanDole = false;
					this.DvaDole = true;
				}
			}
		}
		// With no fingers down, both modes and the hit result are cleared, so a new touch must hit
		// the character again.
		if (Input.touchCount == 0)
		{
			this.PocetniScale = this.character.localScale.x;
			this.JedanDole = false;
			this.DvaDole = false;
			this.rez = string.Empty;
		}
		// The character moves by the first finger's world-space offset from its starting point.
		if (this.JedanDole)
		{
			this.character.position = this.PocetnaPozicijaLika + (Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position) - this.PozicijaPrviTouch);
		}
		else if (this.DvaDole && Input.touchCount > 1)
		{
			float rastojanje = Vector3.Distance(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Camera.main.ScreenToWorldPoint(Input.GetTouch(1).position));
			// Scale follows the ratio of current to starting finger distance. For example, a start
			// distance of 2 and start scale of 2 with a current distance of 3 give 3, limited to
			// the range 0.5 to 20.
			float scale = rastojanje * this.PocetniScale / this.PocetnoRastojanje;
			scale = Mathf.Clamp(scale, 0.5f, 20f);
			this.character.localScale = new Vector3(scale, scale, 1f);
			Debug.Log("Unity:Skaliranje");
			Vector3 prviTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector3 drugiTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(1).position);
			Debug.Log("Unity:Pomeranje");
			this.character.position = this.PocetnaPozicijaLika + (prviTouch - this.PozicijaPrviTouch);
			float duzina = drugiTouch.x - prviTouch.x;
			float visina = drugiTouch.y - prviTouch.y;
			Debug.Log("Unity:Rotacija");
			float ugao = Mathf.Atan2(visina, duzina) * 180f / Mathf.PI;
			// Rotation adds the change in the finger-to-finger angle, in degrees from Atan2, to
			// the Z rotation that was recorded when the second finger landed.
			this.character.rotation = Quaternion.Euler(0f, 0f, this.PocetnaRotacija + (ugao - this.PocetniUgao));
		}
	}

	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit raycastHit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out raycastHit, 30f))
		{
			return raycastHit.transform.name;
		}
		return string.Empty;
	}

	private bool JedanDole;

	private bool DvaDole;

	private Transform character;

	public TextMesh test;

	public Transform scena1;

	public Transform scena2;

	public Transform scena3;

	public Transform scena4;

	public Transform scena1Photo;

	public Transform scena2Photo;

	public Transform scena3Photo;

	public Transform scena4Photo;

	private string rez;

	private Vector3 PozicijaPrviTouch;

	private Vector3 PozicijaDrugiTouch;

	private Vector3 PocetnaPozicijaLika;

	private float PocetnoRastojanje;

	private float pocetnaDuzina;

	private float pocetnaVisina;

	private float PocetnaRotacija;

	private float PocetniUgao;

	/// <summary>
	/// Starts at 2. It is overwritten from the character's scale on touch-down and each frame with
	/// no touches.
	/// </summary>
	private float PocetniScale = 2f;

	private string characterCollider = string.Empty;
}
