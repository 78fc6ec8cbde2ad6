/*
 * Swaps the face texture on a pumpkin's renderer. Start caches the renderer's second material
 * (index 1), and ChangeFace sets that material's main texture to the texture field that matches
 * the requested face type.
 */
using UnityEngine;

public class PumpkinFaceControl : MonoBehaviour {

	public enum FACE_TYPE {
		none ,
		normal ,
		smile ,
		cry,
		devil

	};

	public Renderer pumpkin;

	public Texture noFace;
	public Texture normalFace;
	public Texture smileFace;
	public Texture cryFace;
	public Texture devilFace;

	private Material _mat;

	void Start () {

		_mat = pumpkin.materials[1];

	}
	

	void Update () {

	}

	/// <summary>
	/// Start must have run first, because _mat is only assigned there.
	/// </summary>
	public void ChangeFace(FACE_TYPE type){

		switch(type){
		case FACE_TYPE.none:
			_mat.mainTexture = noFace;
			break;
		case FACE_TYPE.normal:
			_mat.mainTexture = normalFace;
			break;
		case FACE_TYPE.smile:
			_mat.mainTexture = smileFace;
			break;
		case FACE_TYPE.cry:
			_mat.mainTexture = cryFace;
			break;
		case FACE_TYPE.devil:
			_mat.mainTexture = devilFace;
			break;
		}

	}
}
