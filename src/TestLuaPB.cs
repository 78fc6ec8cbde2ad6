using torvatra;
using UnityEngine;
using ZyGames.Framework.Common.Serialization;

public class TestLuaPB : MonoBehaviour {
	void Awake() {

	}
	void Start () {
        test();
    }

    private void test() {
    }

	// Update is called once per frame
	void Update () {
	
	}
}
