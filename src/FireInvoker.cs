/*
 * Spends one bolt from GameLogic, waits fireDelay, then gathers every collider in a circle around
 * this object on the layers in mask 1024. It plays a hit or miss clip at the camera depending on
 * whether any were found, and starts one coroutine per collider. Each of those coroutines scatters
 * fire prefabs over the collider while fading its sprite, then destroys it and calls
 * UpdateTrainCount.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class FireInvoker : MonoBehaviour
{
    public GameObject firePrefab;

    public AudioClip soundKaboom;
    public AudioClip soundNoTrains;

    public float checkRadius = 0.3f;
    public float fireDelay = 0.2f;

    public float prefabLife = 1f;
    public float prefabInterval = 0.1f;
    public int prefabCount = 20;

    private Transform _transform;

    /// <summary>
    /// True only during the delay; calls made while it is set return without spending a bolt.
    /// </summary>
    private bool isFiring;

    public void Awake()
    {
        _transform = transform;
    }

    public IEnumerator DoFire()
    {
        if (isFiring)
        {
            yield break;
        }

        if (GameLogic.instance.boltCount <= 0)
        {
            yield break;
        }

        GameLogic.instance.UpdateBoltCount(-1);

        isFiring = true;
        
        yield return new WaitForSeconds(fireDelay);

        Vector3 pos = _transform.position;
        Collider2D[] colliders = Physics2D.OverlapCircleAll(pos, checkRadius, 1024);

        if (colliders.Length > 0)
        {
            AudioSource.PlayClipAtPoint(soundKaboom, Camera.main.transform.position);
        }
        else
        {
            AudioSource.PlayClipAtPoint(soundNoTrains, Camera.main.transform.position);
        }

        foreach(var col in colliders)
        {
            StartCoroutine(DestroyObject(col));
        }


        // Cleared once the destruction coroutines start, not when they finish.
        isFiring = false;
    }

    private IEnumerator DestroyObject(Collider2D col)
    {
        // Layer 0 is outside mask 1024, so later fires no longer pick this object up.
        col.gameObject.layer = 0;

        SpriteRenderer sprite = col.GetComponent<SpriteRenderer>();

        Bounds bounds = col.bounds;

        int spawned = 0;

        GameObject go = null;

        // Points inside the bounds may miss the collider's shape, so there are at most
        // prefabCount*5 tries; with 20 prefabs that is 100 tries, stopping early at 20 hits.
        for (int i=0;i < prefabCount * 5 && spawned < prefabCount; i++ )
        {
            Vector2 point = new Vector2(Random.Range(bounds.min.x, bounds.max.x), Random.Range(bounds.min.y, bounds.max.y));

            if (col.OverlapPoint(point))
            {
                go = Instantiate(firePrefab, point, Quaternion.Euler(0, 0, Random.Range(0f, 360f)));
                Destroy(go, prefabLife);

                go.transform.position = point;

                spawned++;
                // Alpha falls linearly with hits; with 20 prefabs it is 0.75 after 5 hits and 0
                // after the last.
                sprite.color = new Color(1, 1, 1, 1 - ((float)spawned / prefabCount));
                
                yield return new WaitForSeconds(prefabInterval);
            }
        }

        Destroy(col.gameObject);
        // Destroy is deferred to the end of the frame, so yielding once means the object is gone
        // before UpdateTrainCount runs.
        yield return null;

        GameLogic.instance.UpdateTrainCount();
    }
}
