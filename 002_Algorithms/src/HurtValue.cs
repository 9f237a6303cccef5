/*
 * Floating damage number. SetValue writes the integer into the TextMesh, and Update lifts it one
 * unit per second. Awake schedules its destruction after lifeTime, which gives two units of rise
 * by default.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(TextMesh))]
public class HurtValue : MonoBehaviour
{

#region Public Methods

    public void SetValue(int iValue)
    {
        mTextMesh.text = iValue.ToString();
    }

#endregion

#region Protected Methods

    void Awake()
    {
        mTextMesh = GetComponent<TextMesh>();

        // lifeTime is read here, so only values set before Awake, such as in the prefab, take
        // effect.
        Destroy(gameObject, lifeTime);
    }
	
	// Update is called once per frame
	public void Update()
    {
        transform.position += Vector3.up * Time.deltaTime;
	}

#endregion

#region Variables

    public float lifeTime = 2.0f;

#endregion

#region Private Variables

    TextMesh mTextMesh;

#endregion
}
