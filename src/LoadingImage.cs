/*
 * Empty component whose Start, Update and Main contain no code.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingImage : MonoBehaviour
{
    public LoadingImage()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
