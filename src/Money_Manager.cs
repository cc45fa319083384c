/*
 * Loads the stored money, shows it, and adds amounts, writing and saving the new total to
 * PlayerPrefs after each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money_Manager : MonoBehaviour
{
    public Text T_Money;
    public int Current_Money;

	// Use this for initialization
	void Start()
    {
        // When the key was never stored, the inspector value of Current_Money is kept.
        Current_Money = PlayerPrefs.GetInt("Current_Money", Current_Money);
        T_Money.text = ("You Have : $" + Current_Money);
    }

    public void Add_Money(int Amount)
    {
        Current_Money += Amount;

        PlayerPrefs.SetInt("Current_Money", Current_Money);
        PlayerPrefs.Save();

        T_Money.text = ("You Have : $" + Current_Money);
    }
}
