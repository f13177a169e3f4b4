/*
 * Moves the camera toward a target along x only, easing with SmoothDamp while its own y and z stay
 * fixed. It can also jitter in place for a set time through a coroutine. During a shake,
 * LateUpdate and Shake both write transform.position each frame, so the follow keeps pulling x
 * toward the target while Shake scatters it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraScript : MonoBehaviour {

    public float smoothTime;
    public Transform target;
    private Vector3 velocity = Vector3.zero;

    private void LateUpdate()
    {
        if (target)
        {
            Vector3 newPosition = new Vector3(target.position.x, transform.position.y, transform.position.z);
            transform.position = Vector3.SmoothDamp(transform.position, newPosition, ref velocity, smoothTime);
        }
    }

    public void ScreenShake(float duracao, float forca)
    {
        StartCoroutine(Shake(duracao, forca));
    }

    IEnumerator Shake(float duracao, float forca){

		float elapsed = 0f;

		Vector3 originalCamPos = transform.position;

        // The bounds are fixed when the shake starts: with forca 0.1 and a starting x of 3, each
        // frame's x is drawn from 2.9 to 3.1.
        float minX = originalCamPos.x - forca;
        float maxX = originalCamPos.x + forca;

        float minY = originalCamPos.y - forca;
        float maxY = originalCamPos.y + forca;

		// elapsed is compared before it is increased, so one more frame is shaken after duracao is
		// reached.
		while(elapsed < duracao){

			elapsed += Time.deltaTime;

            float x = Random.Range(minX, maxX);
            float y = Random.Range(minY, maxY);

            transform.position = new Vector3(x,y, originalCamPos.z);

			yield return null;
		
		}

        // y goes back to where the shake began; LateUpdate brings x back to the target.
        transform.position = new Vector3(transform.position.x, originalCamPos.y, originalCamPos.z);

	}

}
