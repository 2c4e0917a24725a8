/*
 * When any collider enters this trigger, spawns prefab at this object's position and rotation,
 * then deactivates this object.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class brain : MonoBehaviour
{
    public Transform prefab;
    public virtual void OnTriggerEnter(Collider other)
    {
        Object.Instantiate(prefab, transform.position, transform.rotation);
        gameObject.SetActive(false);
    }
}
