/*
 * Declares a component whose Start and Update hooks run no code.
 */
using System;
using UnityEngine;

[Serializable]
public class LineDraw : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
    }
}
