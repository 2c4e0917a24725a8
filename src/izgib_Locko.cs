/*
 * Animates a bend offset shared by several materials by writing a sine-driven vector into their
 * _QOffset property every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class izgib_Locko : MonoBehaviour
{
    public Material[] Mats;
    public Vector2 Offset;
    public float izgib;
    public izgib_Locko()
    {
        Offset = Vector2.zero;
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        float amplitude = 100;
        float previous = izgib;
        izgib = previous + 1;
        // Uses the counter's value before the increment; x swings between -100 and 100 roughly
        // every 628 frames, while y stays at -60.
        Offset = new Vector2(amplitude * Mathf.Sin(previous / 100), -60);
        foreach (Material material in Mats) material.SetVector("_QOffset", Offset);
    }
}
