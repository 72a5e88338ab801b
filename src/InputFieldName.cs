/*
 * Keeps this object's InputField text in step with the "yourname" PlayerPrefs entry, creating a
 * random name and ID on first run and saving every edit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InputFieldName : MonoBehaviour {

	InputField inf;

	void Start () {
		if (!PlayerPrefs.HasKey("yourname")) {
			PlayerPrefs.SetString("yourID", UnityEngine.Random.Range(1000, 9999).ToString());
			PlayerPrefs.SetString("yourname", "Player" + UnityEngine.Random.Range(1, 9999));
		}

		inf = GetComponent<InputField>();
		inf.text = PlayerPrefs.GetString("yourname");

		MonoBehaviour[] list= transform.GetComponentsInChildren<MonoBehaviour>(true);
        for (int i=0; i<list.Length; i++)
        	Debug.Log("#############################################: " + list[i].GetType().Name + ", " + gameObject.name);
	}

	/// <summary>
	/// Reads inf.text rather than s, so it depends on Start having already assigned inf.
	/// </summary>
	public void OnValueChanged (string s)
	{
		PlayerPrefs.SetString("yourname", inf.text);
	}
}
