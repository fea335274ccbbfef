/*
 * Handles a click on a cloud row: it copies the row's hidden Key text, which holds field 6 of the
 * ranking record, into DOS.cloud_name and then asks SceneCotrol to show the cloud status view.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerCloud2 : MonoBehaviour {

	private DataObjectScript DOS;

	public void toCloudStatus ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();

		foreach (Transform child in gameObject.transform) {
			if (child.name == "Key") {
				//child is your child transform
				Text key_text = child.transform.gameObject.GetComponent<Text> ();
				DOS.cloud_name = key_text.text;
				FindObjectOfType<SceneCotrol> ().ToCloudStatus ();
			}
		}
	}
}
