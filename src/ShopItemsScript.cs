/*
 * Keeps, for each character, which of 84 reward items (14 categories by 6 element buttons) are
 * unlocked, and shows or hides the six lock icons of the category on screen. CheckIsUnlock copies
 * one character's saved flags from PlayerPrefs into the static tabel, then sets each icon from
 * tabel and ButtonManager.lockedItems. Each Kupljen entry point fixes a row and a column and hands
 * them to the private Kupljen, which marks the cell in tabel, saves it under the same Kljuc key
 * and hides that column's icon at once. RemoveLocks hides every icon without touching tabel or the
 * saved flags.
 */
using UnityEngine;

/// <summary>
/// The items that a player has unlocked by watching a reward video. tabel has a row for each category
/// (ButtonManager.komadOdece, 0 to 13) and a column for each element button (0 to 5), and holds 1 where the item
/// is unlocked. Each character has its own unlocks, kept in PlayerPrefs.
/// </summary>
public class ShopItemsScript : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares one grid; it holds the flags of whichever character
	/// CheckIsUnlock loaded last, and Kupljen sets its cell here whatever character number it is
	/// given.
	/// </summary>
	public static int[,] tabel = new int[14, 6];

	/// <summary>
	/// The lock icons of the six element buttons.
	/// </summary>
	public GameObject[] katanci;

	/// <summary>
	/// Fills tabel with the unlocks of that character, then shows a lock icon on each element button of the
	/// current category whose item is on ButtonManager.lockedItems and not yet unlocked.
	/// </summary>
	public void CheckIsUnlock(int redBrojLika)
	{
		// Every cell is reloaded, so flags of a previously loaded character never linger in tabel.
		for (int i = 0; i < 14; i++)
		{
			for (int j = 0; j < 6; j++)
			{
				// A key that was never saved reads as 0, which counts as locked; only 1 counts as
				// unlocked.
				tabel[i, j] = PlayerPrefs.GetInt(Kljuc(redBrojLika, i, j), 0);
			}
		}
		// Only the current category's row decides the icons; the other 13 rows are loaded but not
		// shown here.
		int komadOdece = ButtonManager.komadOdece;
		for (int j = 0; j < 6; j++)
		{
			// Clothing categories name their buttons dugmeElemN, make-up categories elemN_m.
			string dugme = komadOdece < 7 ? "dugmeElem" + (j + 1) : "elem" + (j + 1) + "_m";
			// The lookup string joins character, category and button name with no separator, e.g.
			// character 1, category 3, j = 2 gives "13dugmeElem3", and character 2, category 8, j
			// = 0 gives "28elem1_m".
			bool zakljucan = ButtonManager.lockedItems.Contains(redBrojLika + "" + komadOdece + dugme);
			// An icon shows only when the item is on the locked list and its cell is not 1; an
			// item missing from lockedItems never shows a lock, whatever tabel holds.
			this.katanci[j].SetActive(zakljucan && tabel[komadOdece, j] != 1);
		}
	}

	/// <summary>
	/// Background mode: no lock icons.
	/// </summary>
	public void RemoveLocks()
	{
		// A later CheckIsUnlock recomputes the icons from the saved flags and shows them again.
		foreach (GameObject katanac in this.katanci)
		{
			katanac.SetActive(false);
		}
	}

	/// <summary>
	/// The underscores keep the numbers apart, so character 1, row 13 gives "Kupljen1_13_0" while
	/// character 11, row 3 gives "Kupljen11_3_0"; CheckIsUnlock reads with this same key, so both
	/// stay in step.
	/// </summary>
	private static string Kljuc(int redBrojLika, int red, int kolona)
	{
		return "Kupljen" + redBrojLika + "_" + red + "_" + kolona;
	}

	/// <summary>
	/// red must lie in 0 to 13 and kolona in 0 to 5, or indexing tabel throws; kolona also indexes
	/// katanci, which therefore needs six entries.
	/// </summary>
	private void Kupljen(int redBrojLika, int red, int kolona)
	{
		tabel[red, kolona] = 1;
		// Saving at once lets the unlock survive a restart; CheckIsUnlock later reads it back as
		// 1.
		PlayerPrefs.SetInt(Kljuc(redBrojLika, red, kolona), 1);
		// The icon is picked by column alone, so it is the icon of the category now on screen even
		// when red names another category.
		this.katanci[kolona].SetActive(false);
	}

	/// <summary>
	/// Each entry point's digits are its row then its column: Kupljen00 is row 0, column 0; the 84
	/// methods cover the whole 14 by 6 grid.
	/// </summary>
	public void Kupljen00(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 0, 0);
	}

	public void Kupljen01(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 0, 1);
	}

	public void Kupljen02(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 0, 2);
	}

	public void Kupljen03(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 0, 3);
	}

	public void Kupljen04(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 0, 4);
	}

	public void Kupljen05(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 0, 5);
	}

	public void Kupljen10(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 1, 0);
	}

	public void Kupljen11(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 1, 1);
	}

	public void Kupljen12(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 1, 2);
	}

	public void Kupljen13(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 1, 3);
	}

	public void Kupljen14(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 1, 4);
	}

	public void Kupljen15(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 1, 5);
	}

	public void Kupljen20(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 2, 0);
	}

	public void Kupljen21(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 2, 1);
	}

	public void Kupljen22(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 2, 2);
	}

	public void Kupljen23(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 2, 3);
	}

	public void Kupljen24(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 2, 4);
	}

	public void Kupljen25(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 2, 5);
	}

	public void Kupljen30(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 3, 0);
	}

	public void Kupljen31(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 3, 1);
	}

	public void Kupljen32(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 3, 2);
	}

	public void Kupljen33(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 3, 3);
	}

	public void Kupljen34(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 3, 4);
	}

	public void Kupljen35(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 3, 5);
	}

	public void Kupljen40(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 4, 0);
	}

	public void Kupljen41(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 4, 1);
	}

	public void Kupljen42(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 4, 2);
	}

	public void Kupljen43(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 4, 3);
	}

	public void Kupljen44(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 4, 4);
	}

	public void Kupljen45(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 4, 5);
	}

	public void Kupljen50(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 5, 0);
	}

	public void Kupljen51(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 5, 1);
	}

	public void Kupljen52(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 5, 2);
	}

	public void Kupljen53(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 5, 3);
	}

	public void Kupljen54(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 5, 4);
	}

	public void Kupljen55(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 5, 5);
	}

	public void Kupljen60(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 6, 0);
	}

	public void Kupljen61(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 6, 1);
	}

	public void Kupljen62(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 6, 2);
	}

	public void Kupljen63(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 6, 3);
	}

	public void Kupljen64(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 6, 4);
	}

	public void Kupljen65(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 6, 5);
	}

	public void Kupljen70(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 7, 0);
	}

	public void Kupljen71(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 7, 1);
	}

	public void Kupljen72(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 7, 2);
	}

	public void Kupljen73(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 7, 3);
	}

	public void Kupljen74(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 7, 4);
	}

	public void Kupljen75(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 7, 5);
	}

	public void Kupljen80(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 8, 0);
	}

	public void Kupljen81(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 8, 1);
	}

	public void Kupljen82(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 8, 2);
	}

	public void Kupljen83(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 8, 3);
	}

	public void Kupljen84(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 8, 4);
	}

	public void Kupljen85(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 8, 5);
	}

	public void Kupljen90(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 9, 0);
	}

	public void Kupljen91(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 9, 1);
	}

	public void Kupljen92(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 9, 2);
	}

	public void Kupljen93(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 9, 3);
	}

	public void Kupljen94(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 9, 4);
	}

	public void Kupljen95(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 9, 5);
	}

	/// <summary>
	/// From row 10 on the names carry three digits, the first two being the row: Kupljen100 is row
	/// 10, column 0, not row 1.
	/// </summary>
	public void Kupljen100(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 10, 0);
	}

	public void Kupljen101(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 10, 1);
	}

	public void Kupljen102(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 10, 2);
	}

	public void Kupljen103(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 10, 3);
	}

	public void Kupljen104(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 10, 4);
	}

	public void Kupljen105(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 10, 5);
	}

	public void Kupljen110(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 11, 0);
	}

	public void Kupljen111(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 11, 1);
	}

	public void Kupljen112(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 11, 2);
	}

	public void Kupljen113(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 11, 3);
	}

	public void Kupljen114(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 11, 4);
	}

	public void Kupljen115(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 11, 5);
	}

	public void Kupljen120(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 12, 0);
	}

	public void Kupljen121(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 12, 1);
	}

	public void Kupljen122(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 12, 2);
	}

	public void Kupljen123(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 12, 3);
	}

	public void Kupljen124(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 12, 4);
	}

	public void Kupljen125(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 12, 5);
	}

	public void Kupljen130(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 13, 0);
	}

	public void Kupljen131(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 13, 1);
	}

	public void Kupljen132(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 13, 2);
	}

	public void Kupljen133(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 13, 3);
	}

	public void Kupljen134(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 13, 4);
	}

	/// <summary>
	/// The last cell, row 13 and column 5, sits at tabel's upper bounds.
	/// </summary>
	public void Kupljen135(int redBrojLika)
	{
		this.Kupljen(redBrojLika, 13, 5);
	}
}
