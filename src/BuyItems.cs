/*
 * Keeps a per-item purchase flag for four items, stored in PlayerPrefs under "zakljucan" plus the
 * index and mirrored in lockedItems, and shows or hides the katanac object to match. BuyItem,
 * UnlockAllItems and LockAll write both the prefs and the array. CheckForBuy reads only the prefs
 * and decides whether katanac shows for the current ButtonManager selection.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour
{
	private void Start()
	{
		this.lockedItems = new int[4];
		// Stored flags are loaded only when ButtonManager.redBrojLika is 1. Otherwise lockedItems
		// stays all zeros until one of the write methods runs.
		if (ButtonManager.redBrojLika == 1)
		{
			this.Init();
		}
	}

	private void Init()
	{
		for (int i = 0; i < 4; i++)
		{
			this.lockedItems[i] = PlayerPrefs.GetInt("zakljucan" + i, 0);
		}
	}

	public void LockAll()
	{
		for (int i = 0; i < 4; i++)
		{
			PlayerPrefs.SetInt("zakljucan" + i, 0);
			this.lockedItems[i] = 0;
		}
		this.katanac.SetActive(true);
	}

	/// <summary>
	/// itemNum must be 0 to 3, or the array write throws before anything is saved. A flag of 1
	/// means bought, and a bought item hides katanac.
	/// </summary>
	public void BuyItem(int itemNum)
	{
		this.lockedItems[itemNum] = 1;
		PlayerPrefs.SetInt("zakljucan" + itemNum, 1);
		this.katanac.SetActive(false);
		Debug.Log("Otkljucao item" + itemNum);
	}

	public void UnlockAllItems()
	{
		// The array is reallocated here, so the method still works if Start has not run yet.
		this.lockedItems = new int[4];
		for (int i = 0; i < 4; i++)
		{
			this.lockedItems[i] = 1;
			PlayerPrefs.SetInt("zakljucan" + i, 1);
		}
		this.katanac.SetActive(false);
	}

	/// <summary>
	/// katanac shows only when redBrojLika is 1, komadOdece is 12, 1, 2 or 5, and the stored flag
	/// for itemNum is not 1. A missing key reads as 0, so an item never bought shows the lock.
	/// Every other combination hides it.
	/// </summary>
	public void CheckForBuy(int itemNum)
	{
		int komadOdece = ButtonManager.komadOdece;
		if (ButtonManager.redBrojLika == 1)
		{
			if (komadOdece == 12 || komadOdece == 1 || komadOdece == 2 || komadOdece == 5)
			{
				if (PlayerPrefs.GetInt("zakljucan" + itemNum) == 1)
				{
					this.katanac.SetActive(false);
				}
				else
				{
					this.katanac.SetActive(true);
				}
			}
			else
			{
				this.katanac.SetActive(false);
			}
		}
		else
		{
			this.katanac.SetActive(false);
		}
	}

	public GameObject katanac;

	[HideInInspector]
	public int[] lockedItems;
}
