/*
 * Shakes the camera transform at random offsets while shakeDuration is positive, then snaps it
 * back to the local position recorded when the component was enabled.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour 
{

	public Transform camTransform;


	public float shakeDuration;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;

	Vector3 originalPos;

	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
		
	void OnEnable()
	{
		originalPos = camTransform.localPosition;

        Debug.Log("hi");

	}

	void Update()
	{
        if (shakeDuration > 0)
        {
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

			// With decreaseFactor 1, a duration of 0.5 shakes for about half a second of frames.
			shakeDuration -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shakeDuration = 0f;
			camTransform.localPosition = originalPos;

		}
	}


}
