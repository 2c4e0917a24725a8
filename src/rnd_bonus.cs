/*
 * Randomly hides this bonus whenever its Z position changes.
 */
using UnityEngine;

public class rnd_bonus : MonoBehaviour
{
    public float position_z;
    public int rnd_b = 15;   // Процент выпадения бонуса

    void Start()
    {

    }

    void Update()
    {
        // Integer Random.Range excludes 101, so rolls run 1–100; with rnd_b 15, rolls 16–100 hide
        // it.
        if ( transform.position.z != position_z )
            if ( rnd_b < Random.Range( 1, 101 ) ) gameObject.SetActive( false );

        position_z = transform.position.z;
    }
}
