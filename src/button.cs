/*
 * Gives press feedback: but0 shrinks this object to 87% scale and but1 restores full size.
 */
using UnityEngine;

public class button : MonoBehaviour {
    public void but0 () {
        gameObject.transform.localScale = new Vector3(0.87f, 0.87f, 0.87f);
    }
    public void but1()
    {
        gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
    }
    private float r(int a, int b)
    {
        return Random.Range(a, b);
    }
}
