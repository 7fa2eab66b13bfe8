/*
 * Asks Unity every frame to destroy this object eight seconds later.
 */
using UnityEngine;

[System.Serializable]
public class DelayedDestroy : MonoBehaviour
{
    public virtual void  Update()
    {
        Destroy(this.gameObject, 8);
    }

}
