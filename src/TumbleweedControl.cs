/*
 * Plays the "Nothing" animation state 30 seconds after start, then again after random gaps of 20
 * to 35 seconds.
 */
using System;
using UnityEngine;

public class TumbleweedControl : MonoBehaviour
{
    private float time;
    private Animator animate;

    void Start()
    {
        animate = GetComponent<Animator>();
        time = 30;
    }
    void Update()
    {
        if (time > 0)
        {
            time -= Time.deltaTime;
        }
        if (time <= 0)
        {
            animate.Play("Nothing");
            time = UnityEngine.Random.Range(20f, 35f);
        }
    }
}
