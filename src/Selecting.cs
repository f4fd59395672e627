/*
 * Empty component; Start and Update do nothing.
 */
using UnityEngine;

public class Selecting : MonoBehaviour {
	void Start () {
	}
	void Update () {
	}

}
