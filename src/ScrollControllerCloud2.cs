using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerCloud2 : MonoBehaviour {

	private DataObjectScript DOS;

	/// <summary>
	/// The Key text holds the entry's field 6 value. It is stored in cloud_name before changing
	/// scene, so the status screen can read it.
	/// </summary>
	public void toCloudStatus ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();

		foreach (Transform district in gameObject.transform) {
			if (district.name == "Key") {
				//child is your child transform
				Text district_value = district.transform.gameObject.GetComponent<Text> ();
				DOS.cloud_name = district_value.text;
				FindObjectOfType<SceneCotrol> ().ToCloudStatus ();
			}
		}
	}
}
