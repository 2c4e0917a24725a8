/*
 * While the global magnet flag is set, pulls this object toward hero_ when it is in range;
 * otherwise it snaps back to its local origin.
 */
using System;
using UnityEngine;

[Serializable]
public class magnet : MonoBehaviour
{
    public int speed;
    public int distance_;
    public Transform hero_;
    public magnet()
    {
        speed = 15;
        distance_ = 10;
    }
    public virtual void Update()
    {
        if (@global.magnet_gl)
        {
            // Moves only when closer than distance_ (10 units by default), turning to face hero_
            // and then stepping forward 15 units per second.
            if (!(Vector3.Distance(hero_.position, transform.position) >= distance_))
            {
                transform.LookAt(hero_);
                transform.Translate(0, 0, speed * Time.deltaTime);
            }
        }
        else transform.localPosition = Vector3.zero;
    }
}
