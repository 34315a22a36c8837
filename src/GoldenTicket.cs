/*
 * Swaps between a code-entry canvas and the shop canvas. A code equal to codigoGolden, set in
 * Start, makes Player.JogadorPremium 1 and returns to the shop; anything else replaces the text
 * with "error".
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldenTicket : MonoBehaviour
{
	public GameObject goldenCanvas;
	public GameObject shopCanvas;
	public string codigoGolden;
	public Text input;
	public Button enter;
	public Image enterImage;
	// Use this for initialization
	void Start ()
	{
		codigoGolden = "sk8";
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(input.text.Length >= 15)
		{
			input.resizeTextMaxSize = 15;
		}
	}

	public void Sair()
	{
		goldenCanvas.SetActive(false);
		shopCanvas.SetActive(true);
	}

	public void enterCode()
	{
		if(input.text == codigoGolden)
		{
			Player.JogadorPremium = 1;
			shopCanvas.SetActive(true);
			goldenCanvas.SetActive(false);
		}
		else
		{
			input.text = "error";
		}
	}
}
