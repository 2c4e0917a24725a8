/*
 * Keeps the audio volume at the global setting, then destroys the object after one second.
 */
using System;
using UnityEngine;

[Serializable]
public class sound : MonoBehaviour
{
	public virtual void Update()
	{
		audio.volume = @global.sound_volume;
		// Called every frame, but the object goes about one second after its first Update.
		Destroy(gameObject, 1);
	}
	
	public virtual void Main()
	{
	}
	
}
