/*
 * Shows an integer as a row of digit sprites in world space, turned to match the main camera's
 * rotation. It destroys itself once the first image's alpha drops below 0.05. Init converts the
 * number to sprites and fills images in order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MoveNumbers : MonoBehaviour {
	public Transform camera;
	public Sprite[] whiteNumbers;
	public Sprite[] yellowNumbers;
	public Sprite[] greenNumbers;
	public Sprite[] sprites;
	public Image[] images;
    static Dictionary<string, int> jw;
	private bool init = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(init){
			if(images[0].color.a < 0.05f){
				Destroy(this.gameObject);
			}
			transform.rotation = camera.rotation;
		}
	}
	
	public void Init(Vector3 targetPos, int num, string s){
		sprites = NumberToImages(num, s);
		
		// images needs at least as many entries as the number has digits.
		for (int i=0; i<sprites.Length; i++) {
			images[i].transform.gameObject.SetActive(true);
			images[i].overrideSprite = sprites[i];
		}

		camera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		transform.position = targetPos + new Vector3(0, 0, 0);
		init = true;
	}
	
	/// <summary>
	/// Counts the digits, then fills nums from the last slot backwards. For example, 305 gives n =
	/// 3 and nums 3, 0, 5, while 0 gives no digits at all.
	/// </summary>
	private Sprite[] NumberToImages(int num, string s){
		//求位数
		int n=0;
		int temp = num;
		while(temp != 0){
			temp /= 10;
			n++;
		}

		//提取
		int[] nums = new int[n];
		temp = num;
		for(int i=n; temp!=0; temp/=10){
			nums[i-1] = temp%10;
			i--;
		}
		
		//转换
		Sprite[] images = new Sprite[n];
		for (int i=0; i < nums.Length; i++) {
			images[i] = GetImageByNumber(nums[i], s);
		}
		
		return images;
	}
	
	private Sprite GetImageByNumber(int num, string s){
		Sprite sp;
		// Any unrecognized colour string falls back to the white sprites.
		switch(s){
		case "white": sp = whiteNumbers[num];
			break;
		case "yellow": sp = yellowNumbers[num];
			break;
		case "green": sp = greenNumbers[num];
			break;
		default: sp = whiteNumbers[num];
			break;
		}
		return sp;
	}
}
