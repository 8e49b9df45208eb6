using UnityEngine;

/// <summary>
/// Applies the chosen car paint texture.
/// </summary>
public class MaterialsScript : MonoBehaviour {
	// change the material of the player car
	public Texture[] texture;
	public Material mat;

	// Use this for initialization
	void Start () {
		// CarMaterial must be a valid index into texture, or this throws.
		mat.mainTexture = texture[GameConstant.CarMaterial];
	}

	// Update is called once per frame
	void Update () {
	}
}
