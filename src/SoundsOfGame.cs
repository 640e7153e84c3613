/*
 * Holds the game's effect clips and plays them one-shot through this object's AudioSource, using
 * static methods that act on the last instance to wake. The mute state is copied from SoundClick
 * only once, in Awake.
 */
using UnityEngine;

public class SoundsOfGame : MonoBehaviour
{
	public SoundsOfGame()
	{
		
	}
	
	public static SoundsOfGame one;
	
	public AudioClip fx1;
	public AudioClip fx2;
	public AudioClip fx3_long;
	
	public AudioClip win;
	public AudioClip lose;
	
	public AudioClip[] positive;
	public AudioClip[] negative;
	
	int counterPositive;
	int counterNegative;
	
	void Awake()
	{
		one = this;
		
		GetComponent<AudioSource>().mute =  SoundClick.Mute;
	}
	
	void Start ()
	{
	}
	
	public static void Play1()
	{
		one.GetComponent<AudioSource>().PlayOneShot(one.fx1);
	}
	
	public static void Play2()
	{
		one.GetComponent<AudioSource>().PlayOneShot(one.fx2);
	}
	
	
	public static void Play3_long()
	{
		one.GetComponent<AudioSource>().PlayOneShot(one.fx3_long);
	}
	
	public static void PlayWin()
	{
		one.GetComponent<AudioSource>().PlayOneShot(one.win);
	}
	
	public static void PlayLose()
	{
		one.GetComponent<AudioSource>().PlayOneShot(one.lose);
	}
	
	public static void PlayPositive()
	{
		// The counter advances before playing, so with three clips the calls play indexes 1, 2, 0,
		// 1 and so on; the array must be non-empty, or the modulo divides by zero.
		one.counterPositive = (one.counterPositive + 1) % one.positive.Length;
		one.GetComponent<AudioSource>().PlayOneShot(one.positive[one.counterPositive]);
	}
	
	public static void PlayNegative()
	{
		one.counterNegative = (one.counterNegative + 1) % one.negative.Length;
		one.GetComponent<AudioSource>().PlayOneShot(one.negative[one.counterNegative]);
	}
}
