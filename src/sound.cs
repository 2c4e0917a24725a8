using System;

[System.SerializableAttribute()]
public class sound : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		audio.volume = (float)@global.sound_volume;
		// Called every frame, but the first call's one-second timer removes the object.
		UnityEngine.Object.Destroy(this.gameObject, 1);
	}
	
	public virtual void Main()
	{
	}
	
}
