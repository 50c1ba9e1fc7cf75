/*
 * An empty MonoBehaviour component with an explicit parameterless constructor.
 */
using System;
using UnityEngine;

[System.Serializable]
public class mainscen_GUI : MonoBehaviour
{
    public mainscen_GUI()
    {
    }
}
