/*
 * Recycles a track segment. Each frame, once the Zomby transform is more than dlinna_ units away
 * and ahead on z, the segment hides all twenty comb variants. It then jumps forward by three times
 * dlinna_ along z and shows one variant picked at random. Only the position and rnd_ change
 * between frames. All twenty comb fields and Zomby must be assigned, since each one is
 * dereferenced on every recycle.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class gen_lok : MonoBehaviour
{
    public Transform comb_01;
    public Transform comb_02;
    public Transform comb_03;
    public Transform comb_04;
    public Transform comb_05;
    public Transform comb_06;
    public Transform comb_07;
    public Transform comb_08;
    public Transform comb_09;
    public Transform comb_10;
    public Transform comb_11;
    public Transform comb_12;
    public Transform comb_13;
    public Transform comb_14;
    public Transform comb_15;
    public Transform comb_16;
    public Transform comb_17;
    public Transform comb_18;
    public Transform comb_19;
    public Transform comb_20;
    public Transform Zomby;
    /// <summary>
    /// Distance threshold in world units; it also sets the jump length, since each recycle moves
    /// the segment 3 * dlinna_ (135 units at the default 45).
    /// </summary>
    public int dlinna_;
    public int rnd_;
    public gen_lok()
    {
        dlinna_ = 45;
    }
    public virtual void Update()
    {
        // Nothing happens while Zomby is within dlinna_ units; the test is inclusive, so exactly
        // 45 units away still counts as near.
        if (!(Vector3.Distance(Zomby.position, transform.position) <= dlinna_))
        {
            // Distance alone is not enough: the segment only moves once Zomby has passed it on z,
            // so a Zomby far behind leaves it in place.
            if (!(Zomby.position.z <= transform.position.z))
            {
                // Every variant is hidden first, so only the one picked below stays visible,
                // whichever variant was active before.
                comb_01.gameObject.SetActive(false);
                comb_02.gameObject.SetActive(false);
                comb_03.gameObject.SetActive(false);
                comb_04.gameObject.SetActive(false);
                comb_05.gameObject.SetActive(false);
                comb_06.gameObject.SetActive(false);
                comb_07.gameObject.SetActive(false);
                comb_08.gameObject.SetActive(false);
                comb_09.gameObject.SetActive(false);
                comb_10.gameObject.SetActive(false);
                comb_11.gameObject.SetActive(false);
                comb_12.gameObject.SetActive(false);
                comb_13.gameObject.SetActive(false);
                comb_14.gameObject.SetActive(false);
                comb_15.gameObject.SetActive(false);
                comb_16.gameObject.SetActive(false);
                comb_17.gameObject.SetActive(false);
                comb_18.gameObject.SetActive(false);
                comb_19.gameObject.SetActive(false);
                comb_20.gameObject.SetActive(false);
                var curPosition = transform.position;
                // Example: a segment at z = 100 with dlinna_ 45 moves to z = 235; if Zomby is
                // still far ahead after that, the same check repeats next frame and it jumps
                // again.
                curPosition.z = transform.position.z + dlinna_ * 3;
                transform.position = curPosition;
                // The integer overload excludes the upper bound, so this picks a value from 1 to
                // 20.
                rnd_ = Random.Range(1, 21);
                // Exactly one of these twenty checks matches, enabling that variant and its
                // children; the range 1 to 20 reaches every variant.
                if (rnd_ == 1) comb_01.gameObject.SetActiveRecursively(true);
                if (rnd_ == 2) comb_02.gameObject.SetActiveRecursively(true);
                if (rnd_ == 3) comb_03.gameObject.SetActiveRecursively(true);
                if (rnd_ == 4) comb_04.gameObject.SetActiveRecursively(true);
                if (rnd_ == 5) comb_05.gameObject.SetActiveRecursively(true);
                if (rnd_ == 6) comb_06.gameObject.SetActiveRecursively(true);
                if (rnd_ == 7) comb_07.gameObject.SetActiveRecursively(true);
                if (rnd_ == 8) comb_08.gameObject.SetActiveRecursively(true);
                if (rnd_ == 9) comb_09.gameObject.SetActiveRecursively(true);
                if (rnd_ == 10) comb_10.gameObject.SetActiveRecursively(true);
                if (rnd_ == 11) comb_11.gameObject.SetActiveRecursively(true);
                if (rnd_ == 12) comb_12.gameObject.SetActiveRecursively(true);
                if (rnd_ == 13) comb_13.gameObject.SetActiveRecursively(true);
                if (rnd_ == 14) comb_14.gameObject.SetActiveRecursively(true);
                if (rnd_ == 15) comb_15.gameObject.SetActiveRecursively(true);
                if (rnd_ == 16) comb_16.gameObject.SetActiveRecursively(true);
                if (rnd_ == 17) comb_17.gameObject.SetActiveRecursively(true);
                if (rnd_ == 18) comb_18.gameObject.SetActiveRecursively(true);
                if (rnd_ == 19) comb_19.gameObject.SetActiveRecursively(true);
                if (rnd_ == 20) comb_20.gameObject.SetActiveRecursively(true);
            }
        }
    }
}
