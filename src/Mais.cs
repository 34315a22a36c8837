/*
 * Increments a static counter on Sistemamusculacao whenever Aparelho is called.
 */
using UnityEngine;

public class Mais : MonoBehaviour 
{

	void Start () {
	
	}
	
	void Update () {
	
	}
	public void Aparelho()
	{
		Sistemamusculacao.sequencias++;
	}
}
