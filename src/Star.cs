using UnityEngine;

/// <summary>
/// Each time it is enabled, it grows from the 2×2 scale set on disable to Scale_Index over 0.5 s.
/// </summary>
public class Star : MonoBehaviour
{

    public float Scale_Index;

    private void OnEnable()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", Scale_Index, "y", Scale_Index, "easeType", "easeInOutExpo", "time", 0.5f));
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnDisable()
    {
        transform.localScale = new Vector2(2f, 2f);
    }
}
