/*
 * Waits one second after the scene starts, then loads the gameplay scene.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class LoadingScript : MonoBehaviour
{
	//Start
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(1);
		
		print("LoadingScene yield wait End");
		Application.LoadLevel("GamePlayScene");
	}
}
