/*
 * Places the camera at a fixed position and angle each frame, chosen by the static phase flags in
 * RoteiroGame; in the start and swimming phases the x coordinate follows the object named Cube.
 * SwitchCam flips between two modes. The first four checks run in both modes. When first-person
 * mode is on, its checks run afterwards in the same frame, and their position and rotation are the
 * ones left on the camera.
 */
using UnityEngine;

public class Camera : MonoBehaviour
{
	private bool cameraTv;
	private bool cameraPrimeiraPessoas;
	public GameObject playerTransform;
	public Rigidbody playerRigi;
	Vector3 posicaoDoPlayer;
	private Quaternion rotaçao;
	private Quaternion rotacaoinicial;
	private Quaternion rotateLerp;
	// Use this for initialization
	void Start () 
	{
		playerTransform = GameObject.Find("Cube");
		cameraTv = true;
		cameraPrimeiraPessoas = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		SeguePlayer();
	}

	public void SeguePlayer ()
	{
		// Offsets x by -56 from the player: a player at x 100 puts the camera at x 44, while y and
		// z stay fixed.
		if(RoteiroGame.Saltar == true || RoteiroGame.Largada == true)
		{
			posicaoDoPlayer.Set(playerTransform.transform.position.x - 56 , 9.0f,  267.0f);
			rotacaoinicial = Quaternion.Euler(33.82f, -180.0f, 0);
			transform.position = posicaoDoPlayer;
			transform.rotation = rotacaoinicial;
		}




		if(RoteiroGame.Nadar == true || RoteiroGame.nadarAoContrario == true || RoteiroGame.terminarProva == true)
		{
			// Same view as the start phase, but offset +56 on x instead.
			posicaoDoPlayer.Set(playerTransform.transform.position.x + 56 , 9.0f,  267.0f);
			rotacaoinicial = Quaternion.Euler(33.82f, -180.0f, 0);
			transform.position = posicaoDoPlayer;
			transform.rotation = rotacaoinicial;
		}



		if(RoteiroGame.rodar == true)
		{
			posicaoDoPlayer.Set(-157 , -153.0f,  219.0f);
			rotacaoinicial = Quaternion.Euler(0.0f, -531.87f, 0);
			transform.position = posicaoDoPlayer;
			transform.rotation = rotacaoinicial;
		}
		if(RoteiroGame.esperandoResultado == true)
		{
			posicaoDoPlayer.Set(493 , -114.0f,  19.0f);
			rotaçao = Quaternion.Euler(11.71f, 90.0f, 0);
			rotateLerp = Quaternion.Lerp(rotacaoinicial, rotaçao, 100);
			transform.position = posicaoDoPlayer;
			transform.rotation = rotaçao;	
		}

		if(cameraPrimeiraPessoas == true)
		{
			if(RoteiroGame.Largada == true || RoteiroGame.Saltar == true || RoteiroGame.rodar == true)
			{
				posicaoDoPlayer.Set(playerTransform.transform.position.x , 9.0f,  267.0f);
				rotacaoinicial = Quaternion.Euler(33.82f, -180.0f, 0);
				transform.position = posicaoDoPlayer;
				transform.rotation = rotacaoinicial;
			}
			if(RoteiroGame.Nadar == true || RoteiroGame.nadarAoContrario == true || RoteiroGame.terminarProva == true)
			{
				// This +10 position only stands for terminarProva alone, since the two swimming
				// branches below overwrite it; in that case the rotation keeps whatever value it
				// last had.
				posicaoDoPlayer.Set(playerTransform.transform.position.x + 10 , -121.0f,  17.0f);
				if(RoteiroGame.Nadar)
				{
					rotacaoinicial = Quaternion.Euler(18.7f, -90.0f, 0);
					posicaoDoPlayer.Set(playerTransform.transform.position.x , -121.0f,  17.0f);
				}
				else if(RoteiroGame.nadarAoContrario)
				{
					rotacaoinicial = Quaternion.Euler(18.7f, 90.0f, 0);
					posicaoDoPlayer.Set(playerTransform.transform.position.x + 5, -121.0f,  17.0f);
				}
				transform.position = posicaoDoPlayer;
				transform.rotation = rotacaoinicial;
			}
			if(RoteiroGame.esperandoResultado == true)
			{
				posicaoDoPlayer.Set(493 , -121.0f,  17.0f);
				rotaçao = Quaternion.Euler(18.7f, -90.0f, 0);

				transform.position = posicaoDoPlayer;
				transform.rotation = rotaçao;
			}
		}
	}




	/// <summary>
	/// The two mode flags are always set opposite to each other, so each call swaps the mode.
	/// </summary>
	public void SwitchCam()
	{
		if(cameraTv == true)
		{
			cameraTv = false;
			cameraPrimeiraPessoas = true;
		}
		else if(cameraTv == false)
		{
			cameraTv = true;
			cameraPrimeiraPessoas = false;
		}
	}
}
