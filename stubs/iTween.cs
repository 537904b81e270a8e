// Stand-in for the iTween plug-in: MoveTo glides an object to a position as frames run.
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from, to;
    float time, elapsed;

    // Replaces a glide in progress, from where the object stands.
    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = position;
        tween.time = time;
        tween.elapsed = 0;
    }

    void Update()
    {
        if (elapsed < time)
        {
            elapsed = System.Math.Min(elapsed + Time.deltaTime, time);
            transform.position = Vector3.Lerp(from, to, elapsed / time);
        }
    }
}
