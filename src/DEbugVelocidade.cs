/*
 * Each frame copies the static velocidaTotal of five rival scripts and the player's
 * velocidadeTotal into six UI texts, one per field. Start looks nothing up, so all six objects
 * must be assigned in the Inspector and carry a Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class DEbugVelocidade : MonoBehaviour
{
	public GameObject textoA4;
	public GameObject textoA3;
	public GameObject textoA2;
	public GameObject textoA1;
	public GameObject textoS;
	public GameObject textoVelocidade;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		textoA4.GetComponent<Text>().text = RoteiroAdv.velocidaTotal.ToString();
		textoA3.GetComponent<Text>().text = RoteiroAdvTwo.velocidaTotal.ToString();
		textoA2.GetComponent<Text>().text = RoteiroAdvThree.velocidaTotal.ToString();
		textoA1.GetComponent<Text>().text = RoteiroAdvFour.velocidaTotal.ToString();
		textoS.GetComponent<Text>().text = RoteiroAdvSix.velocidaTotal.ToString();
		textoVelocidade.GetComponent<Text>().text = PlayerGame.velocidadeTotal.ToString();
	}
}
