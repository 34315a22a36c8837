/*
 * Moves a workout screen from tutorial to countdown to training to post-training, using static
 * flags that other scripts also read and set. Start resets the flags and finds the canvases by
 * name. The tutorial button starts a countdown coroutine that ends by setting treino. Each frame,
 * Update shows or hides the canvases to match the flags.
 */
using UnityEngine;
using System.Collections;

public class RoteiroTreinos : MonoBehaviour 
{
	public GameObject canvasTreino;
	public GameObject canvasTutorial;
	public GameObject canvasPosTreino;
	public static bool tutorial;
	public static bool contagem;
	public static bool treino;
	public static bool postreino;
	public GameObject spriteOBJ;
	public SpriteRenderer contagemSprite;
	public Sprite[] arrayContagem;
	public AudioSource clicks;
	public AudioSource bii;


	void Start()
	{
		tutorial=true;
		contagem=false;
		treino=false;
		postreino=false;
		canvasTreino=GameObject.Find("CanvasTreino");
		canvasPosTreino=GameObject.Find("CanvasPosTreino");
		canvasTutorial=GameObject.Find("CanvasTutorial");
		spriteOBJ = GameObject.Find ("Contagem");
		contagemSprite = spriteOBJ.GetComponent<SpriteRenderer>();
	}
	void Update()
	{
		Trainning();
		PosTreino();
	}
	public void BtnPassarContagem()
	{
		canvasTutorial.SetActive(false);
		tutorial=false;
		ContagemMetodo();
	}
	public void BtnVoltar()
	{
		Application.LoadLevel("Menu");
	}
	void ContagemMetodo()
	{
		StartCoroutine (contador ());
		
	}
	IEnumerator contador()
	{
		// arrayContagem needs at least three sprites, which are shown two seconds apart.
		contagemSprite.sprite=arrayContagem[0];
		clicks.Play();
		yield return new WaitForSeconds (2);
		contagemSprite.sprite=arrayContagem[1];
		clicks.Play();
		yield return new WaitForSeconds (2);
		contagemSprite.sprite=arrayContagem[2];
		clicks.Play();
		yield return new WaitForSeconds (2);
		bii.Play();
		// Hiding the countdown object leaves contagemSprite unseen once training starts.
		spriteOBJ.SetActive(false);

		treino=true;
		
		
	}
	void Trainning()
	{
		if(treino==true)
		{
			canvasTreino.SetActive(true);
		}
		else
		{
			canvasTreino.SetActive(false);
		}
	}
	public void PosTreino()
	{
		if(postreino==true)
		{
			canvasPosTreino.SetActive(true);
			// Trainning has already run this frame, so the training canvas is hidden on the next
			// frame.
			treino=false;
		}
		else
		{
			canvasPosTreino.SetActive(false);
		}
	}
}
