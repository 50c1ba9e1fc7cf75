// Stand-in for Unity's water effect (a renderer, not rebuilt): the planar reflection that a water
// tile hands itself and the rendering camera to. It prints what it was handed.
using UnityEngine;

public class PlanarReflection : MonoBehaviour {

	public virtual void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		print("PlanarReflection: " + tr.name + " rendered by " + currentCam.name);
	}
}
