/*
 * Rotates the object about z by minus 45 degrees every periodSec seconds, the coroutine restarting
 * itself after each wait.
 */
using UnityEngine;
using System.Collections;

public class LoadingDotsRotate : MonoBehaviour 
{
	public float periodSec = 0.1f;

	void Awake () 
	{
		StartCoroutine( Rotate45() );
	}
	
	IEnumerator Rotate45()
	{
		this.transform.Rotate( new Vector3( 0, 0, 1 ), -45.0f );
		yield return new WaitForSeconds( periodSec );
		StartCoroutine( Rotate45() );
	}
}
