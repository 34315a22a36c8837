/*
 * Shows one randomly chosen quote from a fixed list in the Frases text object when the scene
 * starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Textos : MonoBehaviour {

	public int numeroSorteio;
	public GameObject textTutorial;
	private string[] arrayString = {"My command is this: Love each other as I have loved you\nEste é o meu mandamento: amai-vos uns aos outros, como eu vos amo.\nEste es mi mandamiento: Que os améis los unos á los otros, como yo os he amado.\n\n Jesus", "While you are proclaiming peace with your lips, be careful to have it even more fully in your heart \n \n St. Francis of Assisi", "Where there is charity and wisdom, there is neither fear nor ignorance. \n\n St. Francis of Assisi", "Peace begins with a smile \n\n Mother Teresan", "There are no opponents in swimming, all are professional colleagues in search of overcoming limits"};

	void Start () {


		textTutorial = GameObject.Find("Frases");

		// The int overload of Random.Range excludes its maximum, so with five quotes the index
		// runs from 0 to 4 and stays in bounds.
		textTutorial.GetComponent<Text>().text = arrayString[Random.Range(0,arrayString.Length)];
	
	}
	
	void Update ()
	{
	
	
	}
}
